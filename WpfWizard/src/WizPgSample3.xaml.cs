/*
 * Third sample page, reached either from page 2 or straight from page 1. It shows the shared
 * "SampleDataChanged" text and removes that item when the user goes back.
 */
using WpfCommon;
using System.Windows;
using System.Windows.Controls;
using WpfCommon.Controls;

namespace WpfWizard
{
    /// <summary>
    /// Interaction logic for WizPgSample3.xaml
    /// </summary>
    public partial class WizPgSample3 : WizardPageBase
    {

        public string SampleData
        {
            get
            {
                return GetValue("SampleData");
            }
        }

        public string SampleDataChanged
        {
            get
            {
                string value = GetValue("SampleDataChanged");
                // Shows a visible message when the item is absent, for example when page 1's check
                // box skipped page 2, so nothing wrote it.
                return string.IsNullOrEmpty(value) ? "SharedData item not present" : value;
            }
        }



        public WizPgSample3()
        {
            InitializeComponent();
        }

        public WizPgSample3(string pageName, string shortName, string subtitle)
            :
            base(pageName, shortName, subtitle)
        {
            InitializeComponent();
            DataContext = this;
        }

        protected override void OnVisibleChanged()
        {
            // ensure that binding is called when the page is shown
            // - this is required if the sharedData item is changed, which
            // changes this binding, and the page is shown
            NotifyPropertyChanged("SampleDataChanged");
        }

        public override void ButtonClick(object sender, ref RoutedEventArgs e)
        {
            if (sender is Button)
            {
                Button button = sender as Button;
                switch (button.Name)
                {
                    case "btnPrev":
                        // Deleting on Prev means a later visit that bypasses page 2 shows the
                        // fallback message rather than text left from this pass.
                        SharedData.DeleteItem("SampleDataChanged");
                        break;
                }

                // The item is removed without marking the event handled.
                e.Handled = false;
            }
        }

        private string GetValue(string name)
        {
            var item = SharedData.GetItem(name);
            // Absent items become empty strings, which SampleDataChanged then swaps for its
            // message.
            string value = item == null ? string.Empty : (string)item.Value;
            return value;
        }
    }
}
