using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace WpfCommon.Controls
{
	/// <summary>
	/// The wizard itself: banner, nav list, current page and buttons, all bound to the config it
	/// is given. Next follows the page's NextPage, Prev goes back the way that led to the page.
	/// </summary>
	public partial class CtrlWizard : UserControl, INotifyPropertyChanged
	{
		#region Variables

		private WizardConfig config;
		private WizardSharedData sharedData;
		private WizardPageBase currentPage;

		private Stack<WizardPageBase> wayBack = new Stack<WizardPageBase>();

		#endregion Variables

		#region Constructor

		public CtrlWizard(WizardConfig config)
		{
			this.config = config;
			sharedData = new WizardSharedData();
			InitializeComponent();
			DataContext = this;
		}

		#endregion Constructor

		#region Private Methods

		private void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		private void ShowPage(WizardPageBase page)
		{
			currentPage = page;
			NotifyPropertyChanged("CurrentPage");
			NotifyPropertyChanged("CurrentIndex");
			NotifyPropertyChanged("PageXOfN");

			prevButtonPanel.IsEnabled = wayBack.Count > 0;
			nextButtonPanel.IsEnabled = CurrentIndex < Pages.Count - 1;
			finishButtonPanel.IsEnabled = CurrentIndex == Pages.Count - 1;
			page.UpdateButtons();
		}

		private void CtrlWizard_Loaded(object sender, RoutedEventArgs e)
		{
			if (currentPage == null)
			{
				ShowPage(Pages[0]);
			}
		}

		private void NavButton_Click(object sender, RoutedEventArgs e)
		{
			currentPage.ButtonClick(sender, ref e);
			if (!e.Handled)
			{
				if (sender == btnNext)
				{
					string nextPage = currentPage.NextPage;
					WizardPageBase page = string.IsNullOrEmpty(nextPage)
						? Pages[CurrentIndex + 1]
						: Pages.First(item => item.ShortName == nextPage);
					wayBack.Push(currentPage);
					ShowPage(page);
				}
				else if (sender == btnPrev)
				{
					ShowPage(wayBack.Pop());
				}
				else if (sender == btnReset)
				{
					wayBack.Clear();
					ShowPage(Pages[0]);
				}
			}
		}

		#endregion Private Methods

		#region Public Methods

		/// <summary>
		/// Every binding to the config reads it again, so settings changed after the control was
		/// built are shown.
		/// </summary>
		public void UpdatedConfig()
		{
			Config.NotifyPropertyChanged(string.Empty);
		}

		#endregion Public Methods

		#region Public Members

		public event PropertyChangedEventHandler PropertyChanged;

		public WizardConfig Config
		{
			get
			{
				return config;
			}
		}

		public ObservableCollection<WizardPageBase> Pages
		{
			get
			{
				return config.Pages;
			}
		}

		public WizardSharedData SharedData
		{
			get
			{
				return sharedData;
			}
		}

		public WizardPageBase CurrentPage
		{
			get
			{
				return currentPage;
			}
		}

		public int CurrentIndex
		{
			get
			{
				return Pages.IndexOf(currentPage);
			}
		}

		public string PageXOfN
		{
			get
			{
				return string.Format("Page {0} of {1}", CurrentIndex + 1, Pages.Count);
			}
		}

		public List<string> PageNames
		{
			get
			{
				return Pages.Select(page => page.PageName).ToList();
			}
		}

		/// <summary>
		/// True when there is a page and no two pages share a ShortName.
		/// </summary>
		public bool IsValid
		{
			get
			{
				return Pages.Count > 0 && Pages.Select(page => page.ShortName).Distinct().Count() == Pages.Count;
			}
		}

		#endregion Public Members
	}
}
