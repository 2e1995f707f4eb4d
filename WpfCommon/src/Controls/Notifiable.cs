using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WpfCommon.Controls
{
	/// <summary>
	/// Base for objects that bindings watch; every notified change marks the object modified.
	/// </summary>
	public abstract class Notifiable : INotifyPropertyChanged
	{
		#region Variables

		private bool isModified;

		#endregion Variables

		#region Constructor

		/// <summary>
		/// The bool is the starting value of IsModified.
		/// </summary>
		public Notifiable(bool isModified)
		{
			this.isModified = isModified;
		}

		#endregion Constructor

		#region Public Methods

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the caller's name by default; an empty name tells bindings that every property
		/// changed.
		/// </summary>
		public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
		{
			isModified = true;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion Public Methods

		#region Public Members

		public bool IsModified
		{
			get
			{
				return isModified;
			}
		}

		#endregion Public Members
	}
}
