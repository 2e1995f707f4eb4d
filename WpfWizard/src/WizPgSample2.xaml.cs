/*
 * Second sample page: it reads the shared "SampleData" item, writes a derived "SampleDataChanged"
 * item when Next is clicked, and enables the Next panel only while its check box is ticked.
 */
using WpfCommon;
using System.Windows;
using System.Windows.Controls;
using WpfCommon.Controls;

namespace WpfWizard
{
    /// <summary>
    /// Interaction logic for WizPgSample2.xaml
    /// </summary>
    public partial class WizPgSample2 : WizardPageBase
    {
        
        public string SampleData
        {
            get
            {
                return GetValue("SampleData");
            }
        }
        
        

        public WizPgSample2()
        {
            InitializeComponent();
        }

        public WizPgSample2(string pageName, string shortName, string subtitle)
            :
            base(pageName, shortName, subtitle)
        {
            InitializeComponent();
            DataContext = this;
        }

        public override void ButtonClick(object sender, ref RoutedEventArgs e)
        {
            if (sender is Button)
            {
                Button button = sender as Button;
                switch (button.Name)
                {
                    case "btnNext":
                        // With the "Sample data" value that WndWizard stores, this writes "Sample
                        // data for a different page", which page 3 then displays.
                        SharedData.AddUpdateItem("SampleDataChanged", string.Format("{0} for a different page", SampleData));
                        break;
                }

                // The value is recorded without marking the event handled.
                e.Handled = false;
            }
        }

        protected override void OnVisibleChanged()
        {

        }

        private string GetValue(string name)
        {
            var item = SharedData.GetItem(name);
            // A missing item yields an empty string rather than null; the cast expects the stored
            // value to be a string.
            string value = item == null ? string.Empty : (string)item.Value;
            return value;
        }

        public override void UpdateButtons()
        {
            
            // Next is disabled whenever the box is unchecked, including the null (indeterminate)
            // state.
            ParentWiz.nextButtonPanel.IsEnabled = cbEnableNext.IsChecked == true;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can be raised while the markup is still loading; the IsReady test keeps
            // UpdateButtons, which reaches into ParentWiz, from running before the page is ready.
            if (IsReady)
            {
                UpdateButtons();
            }
        }
    }
}
