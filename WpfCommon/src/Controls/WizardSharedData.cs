using System.Collections.ObjectModel;
using System.Linq;

namespace WpfCommon.Controls
{
	/// <summary>
	/// The named values a wizard shares with its pages.
	/// </summary>
	public class WizardSharedData : ObservableCollection<WizardSharedDataItem>
	{
		#region Public Methods

		/// <summary>
		/// Null when no item has that name.
		/// </summary>
		public WizardSharedDataItem GetItem(string name)
		{
			return this.FirstOrDefault(item => item.Name == name);
		}

		/// <summary>
		/// Adds a new item, or updates the one already there; its UpdateResult tells what Update
		/// did.
		/// </summary>
		public void AddUpdateItem(string name, object value)
		{
			WizardSharedDataItem item = GetItem(name);
			if (item == null)
			{
				Add(new WizardSharedDataItem(name, value));
			}
			else
			{
				item.Update(value);
			}
		}

		public void DeleteItem(string name)
		{
			Remove(GetItem(name));
		}

		#endregion Public Methods
	}
}
