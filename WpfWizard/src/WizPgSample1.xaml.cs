/*
 * First sample page, which picks the wizard's next step from a check box rather than from a fixed
 * value.
 */
using WpfCommon;
using System.Windows;
using System.Windows.Controls;
using WpfCommon.Controls;

namespace WpfWizard
{
    /// <summary>
    /// Interaction logic for WizPgSample1.xaml
    /// </summary>
    public partial class WizPgSample1 : WizardPageBase
    {
        public override string NextPage
        {
            get
            {
                // Returns a short name registered in WndWizard: checked skips straight to "page3",
                // unchecked goes to "page2". Assigning NextPage never changes this result.
                return cbNextPage.IsChecked == true ? "page3" : "page2";
            }
            set
            {
                base.NextPage = "";
            }
        }

        public WizPgSample1()
        {
            InitializeComponent();
        }

        public WizPgSample1(string pageName, string shortName, string subtitle)
            :
            base(pageName, shortName, subtitle)
        {
            InitializeComponent();
            DataContext = this;
        }


        protected override void OnVisibleChanged()
        {

        }
    }
}
