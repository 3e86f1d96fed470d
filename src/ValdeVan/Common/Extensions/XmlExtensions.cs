using System.Drawing;
using System.Globalization;
using System.Xml;

namespace ValdeVan.Common.Extensions
{
	/// <summary>
	/// Reads and writes typed XML attributes. Numbers use the invariant culture; a colour is
	/// written as "#AARRGGBB", so it keeps its alpha. A missing or unreadable attribute gives the
	/// default.
	/// </summary>
	public static class XmlExtensions
	{
		public static void AddAttribute(this XmlElement element, string name, double value)
		{
			element.SetAttribute(name, value.ToString("R", CultureInfo.InvariantCulture));
		}

		public static void AddAttribute(this XmlElement element, string name, Color value)
		{
			element.SetAttribute(name, "#" + value.ToArgb().ToString("X8", CultureInfo.InvariantCulture));
		}

		public static double GetAttributeAsDouble(this XmlNode node, string name, double defaultValue)
		{
			string text = node?.Attributes?[name]?.Value;
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value)
				? value : defaultValue;
		}

		public static Color GetAttributeAsColor(this XmlNode node, string name, Color defaultValue)
		{
			string text = node?.Attributes?[name]?.Value;
			if (text != null && text.StartsWith("#")
				&& int.TryParse(text.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int argb))
			{
				return Color.FromArgb(argb);
			}
			return defaultValue;
		}
	} // XmlExtensions
} // ValdeVan.Common.Extensions
