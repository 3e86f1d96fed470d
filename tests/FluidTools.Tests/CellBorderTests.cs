/*
 * Checks that a cell border survives saving to and loading from an XML element, how a default
 * border is stored, and what loading does with missing or unreadable data.
 */
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Xml;
using ValdeVan.FluidTools.Table.Base;
using Xunit;

namespace FluidTools.Tests
{
	public class CellBorderTests
	{
		static XmlElement NewRoot()
		{
			XmlDocument doc = new XmlDocument();
			return (XmlElement)doc.AppendChild(doc.CreateElement("cell"));
		}

		[Theory]
		[InlineData("en-US")]
		[InlineData("de-DE")]
		public void SavedBorderLoadsEqual(string culture)
		{
			CultureInfo previous = Thread.CurrentThread.CurrentCulture;
			// Runs under a comma-decimal culture as well, so the saved thickness must not depend
			// on the current culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
			try
			{
				CellBorder border = new CellBorder(Color.FromArgb(128, 200, 10, 30), 1.25F);
				XmlElement root = NewRoot();
				border.CreateCopy().Save(root, "border");

				// The thickness is written with a dot in both cultures.
				Assert.Equal("1.25", root["border"].GetAttribute("thickness"));
				CellBorder loaded = CellBorder.Load(root, "border");
				Assert.True(border.IsEqualTo(loaded));
				// The alpha channel survives the round trip, not only the RGB values.
				Assert.Equal(128, loaded.Color.A);
				Assert.False(border.IsEqualTo(CellBorder.NoBorder));
			}
			finally
			{
				// Restores the culture even when an assertion fails, so later tests on this thread
				// are not affected.
				Thread.CurrentThread.CurrentCulture = previous;
			}
		}

		[Fact]
		public void DefaultIsSavedWithoutAttributesAndMissingTagLoadsNull()
		{
			XmlElement root = NewRoot();
			new CellBorder(Color.Transparent, 0.6F).Save(root, "border");

			// A border equal to the default writes an element with no attributes at all.
			Assert.Equal(0, root["border"].Attributes.Count);
			Assert.True(CellBorder.Default.IsEqualTo(CellBorder.Load(root, "border")));
			// A missing element loads as null rather than as the default.
			Assert.Null(CellBorder.Load(root, "other"));
		}

		[Fact]
		public void UnreadableAttributesGiveTheDefaults()
		{
			XmlElement root = NewRoot();
			XmlElement node = (XmlElement)root.AppendChild(root.OwnerDocument.CreateElement("border"));
			node.SetAttribute("thickness", "thick");
			node.SetAttribute("color", "red");

			// Attributes that cannot be parsed fall back to the default values instead of
			// throwing.
			Assert.True(CellBorder.Default.IsEqualTo(CellBorder.Load(root, "border")));
		}
	}
}
