/*
 * Static helpers for WPF code: walking the visual tree up to an ancestor or down to a descendant
 * of a given type, building brushes and converting colours, forcing a binding to refresh its
 * target, registering class-wide routed event handlers looked up by name, loading XAML text into
 * an object, and building pack URIs and bitmap images from paths. Each method stands alone and
 * none calls another.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;

namespace WpfCommon
{
	public static class Globals
	{
		#region Public Methods

		/// <summary>
		/// Starts from the parent, so the child itself is never returned; yields the nearest
		/// ancestor of type T, or null once the root is passed.
		/// </summary>
		public static T FindParent<T>(DependencyObject child)
			where T : DependencyObject
		{
			DependencyObject parentObject = VisualTreeHelper.GetParent(child);

			if (parentObject == null) return null;

			T parent = parentObject as T;
			if (parent != null)
			{
				return parent;
			}
			else
			{
				return FindParent<T>(parentObject);
			}
		}

		/// <summary>
		/// Depth-first: each child is tested and then searched fully before its next sibling, so a
		/// deep match under the first child wins over a direct T as the second child. Returns null
		/// when nothing matches.
		/// </summary>
		public static T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
		{
			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
			{
				DependencyObject child = VisualTreeHelper.GetChild(obj, i);
				if (child != null && child is T)
				{
					return (T)child;
				}
				else
				{
					child = FindVisualChild<T>(child);
					if (child != null)
					{
						return (T)child;
					}
				}
			}
			return null;
		}

		public static SolidColorBrush BrushFromOctetString(string color)
		{
			BrushConverter bc = new BrushConverter();
			// Accepts whatever BrushConverter parses, such as #FF0000 or a colour name; the cast
			// throws if the result is not a SolidColorBrush.
			SolidColorBrush brush = (SolidColorBrush)bc.ConvertFromString(color);
			return brush;
		}

		public static System.Drawing.Color ConvertToDrawingColor(System.Windows.Media.Color color)
		{
			return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
		}

		public static void ReBind(FrameworkElement ctrl, DependencyProperty dp)
		{
			BindingExpression binding = ctrl.GetBindingExpression(dp);
			// GetBindingExpression returns null when dp has no binding, in which case this line
			// throws; otherwise UpdateTarget re-reads the source into the property.
			binding.UpdateTarget();
		}

		public delegate void RoutedEventAction(object sender,
										RoutedEventArgs e);

		public static void AddRoutedEventHandler(Type classType, string eventName, RoutedEventAction method)
		{
			RoutedEvent[] eventsGroup = EventManager.GetRoutedEvents();
			// Case-insensitive substring match that takes the first hit in the registered order,
			// so "click" picks any event whose name contains it; no match silently registers
			// nothing.
			RoutedEvent eventClass = eventsGroup.Where(item => item.Name.ToUpper().Contains(eventName.ToUpper())).FirstOrDefault();
			if (eventClass != null)
			{
				// Class handlers apply to every instance of classType for the rest of the
				// application's run, as EventManager offers no way to remove them.
				EventManager.RegisterClassHandler(classType, eventClass, new RoutedEventHandler(method));
			}
		}

		public static void AddRoutedEventHandlerExact(Type classType, string eventName, RoutedEventAction method)
		{
			RoutedEvent[] eventsGroup = EventManager.GetRoutedEvents();
			// Matches on the name alone, and several owner types can register events with the same
			// name, so the first one listed is taken.
			RoutedEvent eventClass = eventsGroup.Where(item => item.Name == eventName).FirstOrDefault();
			if (eventClass != null)
			{
				EventManager.RegisterClassHandler(classType, eventClass, new RoutedEventHandler(method));
			}
		}

		public static object GetXamlObject(string text)
		{
			object obj = null;

			using (StringReader reader = new StringReader(text))
			using (XmlReader xml = XmlReader.Create(reader))
			{
				// XamlReader throws on malformed markup; the object built for the root element is
				// returned.
				obj = XamlReader.Load(xml);
			}

			return obj;
		}

		public static string GetImageResourceName(string psAssemblyName, string psResourceName)
		{
			//example usage:
			//  myImage.Source = GetImageResourceName("MyAssemblyName", "Images/cashRegister.png");
			//or
			//  myImage.Source = new BitmapImage(new Uri(GetImageResourceName("MyAssemblyName", "cashRegister.png"), UriKind.RelativeOrAbsolute));

			string resourceName = string.Format("pack://application:,,,/{0};component/{1}", psAssemblyName, psResourceName);
			return resourceName;
		}

		public static ImageSource GetImageSource(string path)
		{
			// The path may be relative or absolute; text the Uri constructor cannot parse makes it
			// throw.
			BitmapImage img = new BitmapImage(new Uri(path, UriKind.RelativeOrAbsolute));
			return img;
		}

		#endregion Public Methods
	}
}
