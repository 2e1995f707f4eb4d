using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace WpfCommon.Controls
{
	/// <summary>
	/// Base of a wizard page. CtrlWizard shows the pages in the order of its Pages; a page sets
	/// NextPage to leave that order, and sees its buttons through ButtonClick and UpdateButtons.
	/// </summary>
	public abstract class WizardPageBase : UserControl, INotifyPropertyChanged
	{
		#region Variables

		private string pageName = string.Empty;
		private string shortName = string.Empty;
		private string subtitle = string.Empty;
		private string nextPage = string.Empty;

		private CtrlWizard parentWiz;

		#endregion Variables

		#region Constructor

		public WizardPageBase()
		{
			IsVisibleChanged += WizardPageBase_IsVisibleChanged;
		}

		public WizardPageBase(string pageName, string shortName, string subtitle)
			:
			this()
		{
			this.pageName = pageName;
			this.shortName = shortName;
			this.subtitle = subtitle;
		}

		#endregion Constructor

		#region Protected Methods

		protected void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Called each time the page is shown, after its bindings have been read again.
		/// </summary>
		protected abstract void OnVisibleChanged();

		/// <summary>
		/// A page's bindings are first read before the wizard shares any data, so every binding
		/// to the page is read again when it is shown.
		/// </summary>
		private void WizardPageBase_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (IsVisible)
			{
				NotifyPropertyChanged(string.Empty);
				OnVisibleChanged();
			}
		}

		#endregion Protected Methods

		#region Public Methods

		/// <summary>
		/// Runs before the wizard acts on Next, Prev or Reset; setting e.Handled stops the move.
		/// </summary>
		public virtual void ButtonClick(object sender, ref RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Runs after the wizard has enabled its button panels for this page.
		/// </summary>
		public virtual void UpdateButtons()
		{
		}

		#endregion Public Methods

		#region Public Members

		public event PropertyChangedEventHandler PropertyChanged;

		public string PageName
		{
			get
			{
				return pageName;
			}
		}

		public string ShortName
		{
			get
			{
				return shortName;
			}
		}

		public string Subtitle
		{
			get
			{
				return subtitle;
			}
		}

		/// <summary>
		/// The ShortName of the page that Next goes to; empty means the next page in order.
		/// </summary>
		public virtual string NextPage
		{
			get
			{
				return nextPage;
			}
			set
			{
				nextPage = value;
			}
		}

		public CtrlWizard ParentWiz
		{
			get
			{
				return parentWiz;
			}
			set
			{
				parentWiz = value;
			}
		}

		public WizardSharedData SharedData
		{
			get
			{
				return ParentWiz.SharedData;
			}
		}

		public bool IsReady
		{
			get
			{
				return ParentWiz != null;
			}
		}

		#endregion Public Members
	}
}
