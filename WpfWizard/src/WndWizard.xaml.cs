/*
 * Builds the sample wizard. Five pages are created with display names, short names used for
 * navigation, and subtitles, then added to Pages in display order and laid out in gridMain by the
 * base class. Settings come from the caller's WizardConfig when one is given, or from fixed
 * defaults otherwise. The banner image path and the shared "SampleData" item are set in both
 * cases, so pages 2 and 3 can read that item through SharedData.
 */
using WpfCommon;
using System.Windows;
using System.Windows.Controls;
using WpfCommon.Controls;

namespace WpfWizard
{
    /// <summary>
    /// Interaction logic for WndWizard.xaml
    /// </summary>
    public partial class WndWizard : WizardWindowBase
    {

        public WndWizard()
        {
            InitializeComponent();
            DataContext = this;
            // No config is passed here, so InitWizard falls back to its built-in defaults.
            InitWizard();
        }

        public WndWizard(WizardConfig config)
        {
            InitializeComponent();
            DataContext = this;
            InitWizard(config);
        }

        protected override void InitWizard(WizardConfig config=null)
        {
            // The isInitialized test keeps a repeated call from adding the pages a second time.
            if (isInitialized != true)
            {
                string sampleData = "Sample data";
                

                // create the pages for the wizard
                WizPgIntro Page0 = new WizPgIntro("Introduction", "page0", string.Empty);
                // These short names are what the pages' NextPage values refer to, so "page2" and
                // "page3" must stay in step with WizPgSample1.
                WizPgSample1 Page1 = new WizPgSample1("Sample Page 1", "page1", "Subtitle text for Sample Page 1");
                WizPgSample2 Page2 = new WizPgSample2("Sample Page 2", "page2", "Subtitle text for Sample Page 2");
                WizPgSample3 Page3 = new WizPgSample3("Sample Page 3", "page3", "Subtitle text for conditional Page 3");
                WizPgFinish Page99 = new WizPgFinish("Last Page!", "page99", "Save your data (and dismiss wizard)");

                // add the pages to the wizard
                Pages.Add(Page0);
                Pages.Add(Page1);
                Pages.Add(Page2);
                Pages.Add(Page3);
                Pages.Add(Page99);

                // Wizard is tested for null only after this call, so the settings below are
                // applied only when configuring produced a wizard.
                base.ConfigureWizard(gridMain);

                // update configurations and shared data
                if (Wizard != null)
                {
                    if (config != null)
                    {
                        // Each display setting is copied one by one from the caller's config; a
                        // field added to WizardConfig is not carried over unless a line for it is
                        // added here.
                        WizConfig.ShowFinishButton = config.ShowFinishButton;
                        WizConfig.ShowCancelButton = config.ShowCancelButton;
                        WizConfig.ShowNextButton = config.ShowNextButton;
                        WizConfig.ShowPrevButton = config.ShowPrevButton;
                        WizConfig.ShowResetButton = config.ShowResetButton;
                        WizConfig.ShowNavPanel = config.ShowNavPanel;
                        WizConfig.ShowPage1OfN = config.ShowPage1OfN;
                        WizConfig.ContentBannerHeight = config.ContentBannerHeight;
                        WizConfig.NavListWidth = config.NavListWidth;
                        WizConfig.BannerTextAlignment = config.BannerTextAlignment;
                        WizConfig.ShowBannerImage = config.ShowBannerImage;
                        WizConfig.BannerImageAlignment = config.BannerImageAlignment;
                        WizConfig.BannerBackgroundColorName = config.BannerBackgroundColorName;
                        WizConfig.BannerBorderColorName = config.BannerBorderColorName;
                        WizConfig.BannerSubtitleColorName = config.BannerSubtitleColorName;
                        WizConfig.BannerTitleColorName = config.BannerTitleColorName;
                    }
                    else
                    {

                        // Defaults: every button and the navigation panel shown, an 80-unit
                        // banner, a 150-unit navigation list, left-aligned banner text and a
                        // right-aligned banner image.
                        WizConfig.ShowFinishButton = true;
                        WizConfig.ShowCancelButton = true;
                        WizConfig.ShowNextButton = true;
                        WizConfig.ShowPrevButton = true;
                        WizConfig.ShowResetButton = true;
                        WizConfig.ShowNavPanel = true;
                        WizConfig.ShowPage1OfN = true;
                        WizConfig.ContentBannerHeight = 80;
                        WizConfig.NavListWidth = 150;
                        WizConfig.BannerTextAlignment = HorizontalAlignment.Left;
                        WizConfig.BannerBackgroundColorName = "LightSteelBlue";
                        WizConfig.BannerBorderColorName = "SteelBlue";
                        WizConfig.BannerSubtitleColorName = "Black";
                        // Colour settings are held as strings; this one is a hex value, while the
                        // others are colour names.
                        WizConfig.BannerTitleColorName = "#FFFFFF";
                        WizConfig.ShowBannerImage = true;
                        WizConfig.BannerImageAlignment = HorizontalAlignment.Right;
                    }

                    // Set outside the branch, so the banner image always comes from this
                    // assembly's resource, and a caller's config cannot change it.
                    WizConfig.BannerImageFilePath = Globals.GetImageResourceName(
                        System.Reflection.Assembly.GetAssembly(GetType()).GetName().Name,
                        "monkeyturkey.jpg");
                    // Called after every setting above is written, so the wizard picks them up
                    // together.
                    Wizard.UpdatedConfig();

                    // Added last. WizPgSample2 and WizPgSample3 look this item up by the
                    // "SampleData" name and fall back to an empty string when it is absent.
                    Wizard.SharedData.Add(new WizardSharedDataItem("SampleData", sampleData));

                }
            }
        }
    }
}
