using System;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Media;

namespace WpfCommon.Converters
{
	public class StringToColorConverter : IValueConverter
	{
		#region Public Methods

		/// <summary>
		/// Accepts names or hex strings; null or an unknown name throws.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Color result;
			result = (Color)ColorConverter.ConvertFromString((string)value);
			return result;
		}

		/// <summary>
		/// The reflected property list is unused; the result is always Black.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Type type = typeof(Colors);
			PropertyInfo[] all = type.GetProperties(BindingFlags.Static | BindingFlags.Public);
			return Colors.Black;
		}

		#endregion Public Methods
	}
}
