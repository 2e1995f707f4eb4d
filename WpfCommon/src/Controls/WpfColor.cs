/*
 * A plain holder pairing a colour name with a brush; the two properties are set independently, so
 * nothing keeps the brush matching the name.
 */
using System.Windows.Media;

namespace WpfCommon.Controls
{
	public class WpfColor
	{
		#region Variables

		private string name;
		private SolidColorBrush brush;

		#endregion Variables

		#region Constructor

		public WpfColor()
		{
		}

		#endregion Constructor

		#region Public Members

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public SolidColorBrush Brush
		{
			get
			{
				return brush;
			}
			set
			{
				brush = value;
			}
		}

		#endregion Public Members
	}
}
