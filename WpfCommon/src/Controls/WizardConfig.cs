/*
 * Holds the settings a wizard control binds to: whether the navigation panel, banner and each
 * button are shown, sizes, banner colours, alignments, an optional banner image and the page
 * collection. Each stored setting has a setter that assigns the field and calls
 * NotifyPropertyChanged only when the new value differs. Brushes, thicknesses and the banner image
 * are not stored but rebuilt on every read from the stored values, so each setter they depend on
 * also notifies their names. WizardSharedDataItem pairs a name with a value whose Update accepts a
 * replacement only of the exact same runtime type, and it records the outcome.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ObjectExtensions;

namespace WpfCommon.Controls
{
    public class WizardConfig : Notifiable
    {
        #region Variables

        /// <summary>
        /// Defaults: the navigation panel, content banner and all five buttons start visible, while
        /// the banner image and the page counter start hidden.
        /// </summary>
        private bool showNavPanel = true;
        private bool showContentBanner = true;

        private bool showReset = true;
        private bool showPrev = true;
        private bool showNext = true;
        private bool showFinish = true;
        private bool showCancel = true;

        private bool showBannerImage = false;
        private bool showPage1OfN = false;

        /// <summary>
        /// Sizes are in device-independent units: the navigation list starts at 150 wide and the
        /// banner at 40 high.
        /// </summary>
        private double navListWidth = 150;
        private double contentBannerHeight = 40;

        /// <summary>
        /// ColorConverter parses these names only when a brush property is read, so a name it
        /// cannot parse throws at that read, not in the setter.
        /// </summary>
        private string bannerBackgroundColorName = "LightSteelBlue";
        private string bannerBorderColorName = "SteelBlue";
        private string bannerTitleColorName = "Black";
        private string bannerSubtitleColorName = "Black";

        private double bannerBorderThicknessValue = 2;

        /// <summary>
        /// Stays null until a caller assigns a collection; WizardWindowBase assigns its own Pages
        /// here before building the wizard.
        /// </summary>
        private ObservableCollection<WizardPageBase> pages = null;

        private HorizontalAlignment bannerTextAlignment = HorizontalAlignment.Left;
        private HorizontalAlignment bannerImageAlignment = HorizontalAlignment.Right;

        private string bannerImageFilePath = string.Empty;

        #endregion Variables

        #region Constructor

        public WizardConfig() : base(false)
        {
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Parses a colour name or #-prefixed hex text into a Color; ColorConverter throws for text
        /// it cannot parse, and every brush getter calls this afresh.
        /// </summary>
        private Color NameToColor(string name)
        {
            return (Color)ColorConverter.ConvertFromString(name);
        }

        #endregion Private Methods

        #region Public Members

        public bool ShowNavPanel
        {
            get
            {
                return showNavPanel;
            }
            set
            {
                // Every setter in this class follows this pattern: because it compares first,
                // assigning the current value raises no notification and causes no binding
                // refresh.
                if (value != showNavPanel)
                {
                    showNavPanel = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool ShowContentBanner
        {
            get
            {
                return showContentBanner;
            }
            set
            {
                if (value != showContentBanner)
                {
                    showContentBanner = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool ShowResetButton
        {
            get
            {
                return showReset;
            }
            set
            {
                if (value != showReset)
                {
                    showReset = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool ShowPrevButton
        {
            get
            {
                return showPrev;
            }
            set
            {
                if (value != showPrev)
                {
                    showPrev = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool ShowNextButton
        {
            get
            {
                return showNext;
            }
            set
            {
                if (value != showNext)
                {
                    showNext = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool ShowFinishButton
        {
            get
            {
                return showFinish;
            }
            set
            {
                if (value != showFinish)
                {
                    showFinish = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool ShowCancelButton

        {
            get
            {
                return showCancel;
            }
            set
            {
                if (value != showCancel)
                {
                    showCancel = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool ShowPage1OfN
        {
            get
            {
                return showPage1OfN;
            }
            set
            {
                if (value != showPage1OfN)
                {
                    showPage1OfN = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public double NavListWidth
        {
            get
            {
                return navListWidth;
            }
            set
            {
                // For doubles NaN never equals itself, so assigning NaN while NaN is stored still
                // passes this check and notifies again each time.
                if (value != navListWidth)
                {
                    navListWidth = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public double ContentBannerHeight
        {
            get
            {
                return contentBannerHeight;
            }
            set
            {
                if (value != contentBannerHeight)
                {
                    contentBannerHeight = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public ObservableCollection<WizardPageBase> Pages
        {
            get
            {
                return pages;
            }
            set
            {
                // Compares references: assigning the same collection instance is ignored, and
                // adding or removing items raises only the collection's own change events, not a
                // change of this property.
                if (value != pages)
                {
                    pages = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public HorizontalAlignment BannerImageAlignment
        {
            get
            {
                return bannerImageAlignment;
            }
            set
            {
                if (value != bannerImageAlignment)
                {
                    bannerImageAlignment = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public HorizontalAlignment BannerTextAlignment
        {
            get
            {
                return bannerTextAlignment;
            }
            set
            {
                if (value != bannerTextAlignment)
                {
                    bannerTextAlignment = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string BannerImageFilePath
        {
            get
            {
                return bannerImageFilePath;
            }
            set
            {
                if (value != bannerImageFilePath)
                {
                    bannerImageFilePath = value;
                    NotifyPropertyChanged();
                    // BannerImage is computed from this path and from ShowBannerImage, so its
                    // bindings are told to re-read as well; ShowBannerImage's setter does the
                    // same.
                    NotifyPropertyChanged("BannerImage");
                }
            }
        }

        public bool ShowBannerImage
        {
            get
            {
                return showBannerImage;
            }
            set
            {
                if (value != showBannerImage)
                {
                    showBannerImage = value;
                    NotifyPropertyChanged();
                    NotifyPropertyChanged("BannerImage");
                }
            }
        }

        /// <summary>
        /// Builds a new BitmapImage from BannerImageFilePath on every read while ShowBannerImage is
        /// true and returns null otherwise, so a hidden image never touches the path.
        /// </summary>
        public BitmapImage BannerImage
        {
            get
            {
                BitmapImage result = null;
                if (ShowBannerImage)
                {
                    result = new BitmapImage(new Uri(BannerImageFilePath, UriKind.RelativeOrAbsolute));
                }
                return result;
            }
        }

        /// <summary>
        /// Each brush getter creates a new SolidColorBrush from its colour name on every read, and
        /// the name setters notify the brush names so bound elements fetch the fresh brush.
        /// </summary>
        public SolidColorBrush BannerBackgroundBrush
        {
            get
            {
                return new SolidColorBrush(NameToColor(bannerBackgroundColorName));
            }
        }

        public SolidColorBrush BannerBorderBrush
        {
            get
            {
                return new SolidColorBrush(NameToColor(bannerBorderColorName));
            }
        }

        public SolidColorBrush BannerTitleBrush
        {
            get
            {
                return new SolidColorBrush(NameToColor(bannerTitleColorName));
            }
        }

        public SolidColorBrush BannerSubtitleBrush
        {
            get
            {
                return new SolidColorBrush(NameToColor(bannerSubtitleColorName));
            }
        }

        public string BannerBackgroundColorName
        {
            get
            {
                return bannerBackgroundColorName;
            }
            set
            {
                if (value != bannerBackgroundColorName)
                {
                    bannerBackgroundColorName = value;
                    NotifyPropertyChanged();
                    // The brush is built from this name, so bindings to it must be told to re-read.
                    NotifyPropertyChanged("BannerBackgroundBrush");
                }
            }
        }

        public string BannerBorderColorName
        {
            get
            {
                return bannerBorderColorName;
            }
            set
            {
                if (value != bannerBorderColorName)
                {
                    bannerBorderColorName = value;
                    NotifyPropertyChanged();
                    NotifyPropertyChanged("BannerBorderBrush");
                }
            }
        }

        public string BannerTitleColorName
        {
            get
            {
                return bannerTitleColorName;
            }
            set
            {
                if (value != bannerTitleColorName)
                {
                    bannerTitleColorName = value;
                    NotifyPropertyChanged();
                    NotifyPropertyChanged("BannerTitleBrush");
                }
            }
        }

        public string BannerSubtitleColorName
        {
            get
            {
                return bannerSubtitleColorName;
            }
            set
            {
                if (value != bannerSubtitleColorName)
                {
                    bannerSubtitleColorName = value;
                    NotifyPropertyChanged();
                    NotifyPropertyChanged("BannerSubtitleBrush");
                }
            }
        }

        public double BannerBorderThicknessValue
        {
            get
            {
                return bannerBorderThicknessValue;
            }
            set
            {
                if (value != bannerBorderThicknessValue)
                {
                    bannerBorderThicknessValue = value;
                    NotifyPropertyChanged();
                    NotifyPropertyChanged("BannerBorderThickness");
                    // One value feeds both thickness properties, so both are notified along with
                    // this one.
                    NotifyPropertyChanged("NavPanelBorderThickness");
                }
            }
        }

        /// <summary>
        /// Only the bottom edge carries the border: a value of 2 gives Thickness(0, 0, 0, 2), a
        /// line under the banner.
        /// </summary>
        public Thickness BannerBorderThickness
        {
            get
            {
                return new Thickness(0, 0, 0, bannerBorderThicknessValue);
            }
        }

        /// <summary>
        /// The same value goes on the top edge only: 2 gives Thickness(0, 2, 0, 0).
        /// </summary>
        public Thickness NavPanelBorderThickness
        {
            get
            {
                return new Thickness(0, bannerBorderThicknessValue, 0, 0);
            }
        }

        #endregion Public Members
    }

    /// <summary>
    /// A named value plus the result of the last Update call; UpdateResult starts as OriginalData
    /// and each Update overwrites it, so it reflects only the most recent attempt.
    /// </summary>
    public class WizardSharedDataItem
    {
        #region Variables

        public SharedDataUpdateResult UpdateResult { get; private set; }
        public string Name { get; set; }
        public object Value { get; set; }

        #endregion Variables

        #region Constructor

        /// <summary>
        /// Leaves Name and Value null, so Update throws until Value is assigned, because it reads
        /// Value.GetType().
        /// </summary>
        public WizardSharedDataItem()
        {
            UpdateResult = SharedDataUpdateResult.OriginalData;
        }

        public WizardSharedDataItem(string name, object value)
        {
            Name = name;
            Value = value;
            UpdateResult = SharedDataUpdateResult.OriginalData;
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Both the argument and the stored Value must be non-null, since GetType is called on
        /// each; a null on either side throws NullReferenceException instead of recording a result.
        /// </summary>
        public void Update(object value)
        {
            // Runtime types must match exactly, so a derived type or another numeric type fails:
            // with an int 5 stored, Update(5L) records WrongType and keeps 5.
            if (value.GetType() == Value.GetType())
            {
                // The CompareEquals extension decides equality; Value is replaced and Updated
                // recorded only when it reports a difference.
                if (!Value.CompareEquals(value))
                {
                    Value = value;
                    UpdateResult = SharedDataUpdateResult.Updated;
                }
                else
                {
                    UpdateResult = SharedDataUpdateResult.ValuesAreEqual;
                }
            }
            else
            {
                UpdateResult = SharedDataUpdateResult.WrongType;
            }
        }

        #endregion Public Methods
    }
}
