using System;
using System.Linq;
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
			return (Color)ColorConverter.ConvertFromString((string)value);
		}

		/// <summary>
		/// Gives the name of the first Colors property with that colour, else the colour's own
		/// #AARRGGBB text; Convert accepts either.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Color color = (Color)value;
			PropertyInfo named = typeof(Colors).GetProperties(BindingFlags.Static | BindingFlags.Public).FirstOrDefault(property => (Color)property.GetValue(null, null) == color);
			return named != null ? named.Name : color.ToString();
		}

		#endregion Public Methods
	}
}
