/*
 * Lets the user pick wizard settings and launch the sample wizard. The constructor lists every
 * named WPF colour with a brush for it, creates a WizardConfig and binds the window to itself.
 * Each click hands that same Config to a new WndWizard, which is shown modally only if it reports
 * itself valid.
 */
using System.Collections.Generic;
using WpfCommon;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using WpfCommon.Controls;

namespace WpfWizard
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        public WizardConfig Config
        {
            get;
            set;
        }

        public List<WpfColor> WpfColors
        {
            get; set;
        }

        public MainWindow()
        {
            WpfColors = new List<WpfColor>();
            // Each public static property of Colors is a named colour, so its name can go back
            // through ColorConverter to build the brush.
            var properties = typeof(Colors).GetProperties(
                System.Reflection.BindingFlags.Public |
                System.Reflection.BindingFlags.Static);
            foreach(var property in properties)
            {
                WpfColors.Add(new WpfColor
                {
                    Name = property.Name,
                    Brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(property.Name))
                });
            }
            Config = new WizardConfig();
            InitializeComponent();
            // Both properties are plain auto-properties with no change notification, so they are
            // filled before the window binds to itself.
            this.DataContext = this;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            WndWizard wizard = new WndWizard(Config);
            wizard.Owner = this;
            if (wizard.IsValid)
            {
                wizard.ShowDialog();
            }
        }
    }
}
