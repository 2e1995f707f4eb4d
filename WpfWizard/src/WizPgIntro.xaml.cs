/*
 * Opening wizard page; it loads its markup, hands page name, short name and subtitle to
 * WizardPageBase, and does nothing when its visibility changes.
 */
using WpfCommon;
using System.Windows;
using System.Windows.Controls;
using WpfCommon.Controls;

namespace WpfWizard
{
    /// <summary>
    /// Interaction logic for WizPgIntro.xaml
    /// </summary>
    public partial class WizPgIntro : WizardPageBase
    {

        public WizPgIntro()
        {
            InitializeComponent();
        }

        public WizPgIntro(string pageName, string shortName, string subtitle)
            :
            base(pageName, shortName, subtitle)
        {
            InitializeComponent();
        }


        protected override void OnVisibleChanged()
        {

        }
    }
}
