/*
 * Maps a bool binding source to a Visibility: true gives ValueIfTrue and false gives ValueIfFalse,
 * which default to Visible and Hidden, so a false value keeps its layout space rather than
 * collapsing.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace WpfCommon.Converters
{
    public class BoolToVisibilityConverter : IValueConverter
	{
		#region Variables

		private Visibility valueIfFalse;
		private Visibility valueIfTrue;

		#endregion Variables

		#region Constructors

		public BoolToVisibilityConverter()
		{
			ValueIfTrue = Visibility.Visible;
			ValueIfFalse = Visibility.Hidden;
		}

		#endregion Constructors

		#region Public Methods

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// The value is cast directly, so a null or non-bool source throws.
			return (bool)value ? ValueIfTrue : ValueIfFalse;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Only the exact ValueIfTrue maps back to true; with the defaults, both Collapsed and
			// Hidden return false.
			return (Visibility)value == ValueIfTrue;
		}
		#endregion Public Methods

		#region Public Members

		public Visibility ValueIfFalse
		{
			get
			{
				return valueIfFalse;
			}
			set
			{
				valueIfFalse = value;
			}
		}

		public Visibility ValueIfTrue
		{
			get
			{
				return valueIfTrue;
			}
			set
			{
				valueIfTrue = value;
			}
		}

		#endregion Public Members
	}
}
