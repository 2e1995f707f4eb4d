/*
 * Base window hosting a CtrlWizard: the constructor creates an empty page collection and a
 * WizardConfig, and a derived class fills Pages and then calls ConfigureWizard with the grid that
 * will host the wizard. ConfigureWizard hands the pages to the config, builds the wizard, takes
 * the first child of each button panel as that button, wires Finish, Cancel and Reset, and adds
 * the wizard to the grid. Finish and Cancel set DialogResult, and Window_Closing removes those
 * handlers.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace WpfCommon.Controls
{
	public abstract class WizardWindowBase : Window
	{
		#region Variables

		protected Button wizBtnFinish;
		protected Button wizBtnCancel;
		protected Button wizBtnReset;
		protected Button wizBtnNext;
		protected Button wizBtnPrevious;

		private ObservableCollection<WizardPageBase> pages;

		private CtrlWizard wizard;
		private WizardConfig wizConfig;

		protected abstract void InitWizard(WizardConfig config = null);

		#endregion Variables

		#region Constructor

		public WizardWindowBase()
		{
			Pages = new ObservableCollection<WizardPageBase>();
			WizConfig = new WizardConfig();
		}

		#endregion Constructor

		#region Protected Methods

		protected bool isInitialized = false;

		/// <summary>
		/// Order matters: WizConfig.Pages must be set before the CtrlWizard is built from the
		/// config, and the button fields must be assigned before SetupEvents subscribes to them.
		/// Each panel's first child is cast to Button, so a panel whose first child is anything
		/// else throws InvalidCastException.
		/// </summary>
		protected virtual void ConfigureWizard(Grid grid)
		{
			WizConfig.Pages = Pages;
			Wizard = new CtrlWizard(WizConfig);

			wizBtnFinish = (Button)Wizard.finishButtonPanel.Children[0];
			wizBtnCancel = (Button)Wizard.cancelButtonPanel.Children[0];
			wizBtnReset = (Button)Wizard.resetButtonPanel.Children[0];
			wizBtnNext = (Button)Wizard.nextButtonPanel.Children[0];
			wizBtnPrevious = (Button)Wizard.prevButtonPanel.Children[0];

			SetupEvents();
			AddToUI(grid);

			isInitialized = true;
		}

		protected virtual void AddToUI(Grid grid)
		{
			// Only pages present now get ParentWiz set; pages added to the collection after this
			// call are left without it.
			foreach (WizardPageBase wp in Wizard.Pages)
			{
				wp.ParentWiz = Wizard;
			}
			grid.Children.Add(Wizard);
		}

		/// <summary>
		/// Next and Previous are fetched in ConfigureWizard but are not subscribed here.
		/// </summary>
		protected virtual void SetupEvents()
		{
			wizBtnFinish.Click += WizFinish_Click;
			wizBtnCancel.Click += WizCancel_Click;
			wizBtnReset.Click += WizReset_Click;
		}

		protected virtual void WizReset_Click(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Setting DialogResult closes a window shown with ShowDialog; WPF throws
		/// InvalidOperationException on a window not shown as a dialog.
		/// </summary>
		protected virtual void WizFinish_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		protected virtual void WizCancel_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		/// <summary>
		/// Nothing in this class attaches this to Closing, so it runs only if hooked up, and it
		/// needs ConfigureWizard to have run first because the button fields are null until then.
		/// </summary>
		protected virtual void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			wizBtnFinish.Click -= WizFinish_Click;
			wizBtnCancel.Click -= WizCancel_Click;
			wizBtnReset.Click -= WizReset_Click;
		}

		#endregion Protected Methods

		#region Public Members

		/// <summary>
		/// Delegates to the wizard, which exists only after ConfigureWizard; reading it earlier
		/// throws NullReferenceException.
		/// </summary>
		public bool IsValid
		{
			get
			{
				return Wizard.IsValid;
			}
		}

		protected ObservableCollection<WizardPageBase> Pages
		{
			get
			{
				return pages;
			}
			set
			{
				pages = value;
			}
		}

		protected CtrlWizard Wizard
		{
			get
			{
				return wizard;
			}
			set
			{
				wizard = value;
			}
		}

		protected WizardConfig WizConfig
		{
			get
			{
				return wizConfig;
			}
			set
			{
				wizConfig = value;
			}
		}

		#endregion Public Members
	}
}
