/*
 * Checks the one-line text form of a sort state and the XML that a configurator request builds.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using FTSearchListCtrl;
using ValdeVan.FluidTools.Network;
using Xunit;

namespace FluidTools.Tests
{
	public class StateLineAndRequestTests
	{
		[Fact]
		public void SortStateFlattensToOneLine()
		{
			TCPCommandSort sort = new TCPCommandSort(2, SortOrder.Descending, 15, "abc");
			sort.ColInfo = new Dictionary<int, int[]> { { 1, new[] { 10, 20 } }, { 4, new int[0] } };

			// Column 2, Descending as its enum number 2, then 15 and "abc", then each column key
			// followed by its widths; key 4 with an empty array adds only "4;".
			Assert.Equal("2;2;15;abc;1;10;20;4;", sort.ToString());
		}

		[Fact]
		public void RequestXmlCarriesTheCallAndThePostBackAddress()
		{
			CamosRequest request = new CamosRequest { PartNumber = "123456", IdentCode1 = "DSBC-32" };

			string xml = request.CreateRequestXML();

			Assert.StartsWith("<?xml", xml);
			XElement root = XElement.Parse(xml);
			Assert.Equal("Y25VPC_EXT_CONF_CALL", root.Name.LocalName);
			XElement info = root.Element("SY_INFOS");
			Assert.Equal("EDIT", (string)info.Element("FUNCTION2CALL"));
			Assert.Equal("FLD", (string)info.Element("CALLERID"));
			Assert.Equal("http://" + request.HookUrl, (string)info.Element("POST_URL"));
			Assert.Equal("DE", (string)info.Element("LANGUAGE_GUI"));
			XElement item = root.Element("SD_ITEM");
			Assert.Equal("123456", (string)item.Element("HEADMATNO"));
			Assert.Equal("DSBC-32", (string)item.Element("ORDERCODE_01"));
			// An order code without a value is still written, as an empty element with open and
			// close tags.
			Assert.Contains("<ORDERCODE_02></ORDERCODE_02>", xml);
		}
	}
}
