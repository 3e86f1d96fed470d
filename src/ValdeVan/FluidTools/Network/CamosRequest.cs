using System;
using System.IO;
using System.Text;
using System.Xml;

namespace ValdeVan.FluidTools.Network
{
	public class CamosRequest
	{
		private const string FUNCTION2CALL = "EDIT";
		private const string CALLERID = "FLD";
		private const string POST_TARGET = "_self";

		public string Url { get; set; } =
			"https://www.zallevia.com/cpp/npc-csl/NpcCsl.do";


		public string HookUrl
		{
			get
			{
				return "localhost";
			}
		}
		public string InterfaceDkiUrlBase { get; set; } =
			"/cat/de_de/";

		public string InterfaceLanguage { get; set; } = "DE";
		public string PricingCountry { get; set; } = "DE";
		public string PricingSalesOrg { get; set; } = "";

		#region Xml Properties

		public string PartNumber { get; set; }
		public string IdentCode1 { get; set; }
		public string IdentCode2 { get; set; }
		public string CallerID { get; } = CALLERID;

		#endregion

		public string CreateRequestXML()
		{
			try
			{
				using (MemoryStream mstream = new MemoryStream())
				{
					// No byte order mark is written, so the returned string starts directly with
					// the XML declaration.
					XmlWriterSettings settings = new XmlWriterSettings()
					{
						Encoding = new UTF8Encoding(false),
						Indent = true,
					};

					using (XmlWriter xmlStream = XmlWriter.Create(mstream, settings))
					{
						xmlStream.WriteStartDocument();
						xmlStream.WriteStartElement("Y25VPC_EXT_CONF_CALL");
						WriteSyInfos(xmlStream);
						WriteSdItem(xmlStream);
						xmlStream.WriteEndDocument();
						xmlStream.Flush();
						// The writer is closed before ToArray so that buffered output reaches the
						// stream; WriteEndDocument has already closed the open root element.
						xmlStream.Close();
					}
					return Encoding.UTF8.GetString(mstream.ToArray());
				}
			}
			catch (Exception)
			{
			}
			// Any exception during writing yields null instead of partial XML.
			return null;
		}

		private void WriteSyInfos(XmlWriter writer)
		{
			writer.WriteStartElement("SY_INFOS");
			WriteElement(writer, "FUNCTION2CALL", FUNCTION2CALL);
			WriteElement(writer, "CALLERID", CallerID);
			WriteElement(writer, "POST_TARGET", POST_TARGET);
			WriteElement(writer, "POST_URL", "http://" + HookUrl);
			WriteElement(writer, "COUNTRY", PricingCountry);
			WriteElement(writer, "LANGUAGE_GUI", InterfaceLanguage);
			writer.WriteEndElement();
		}

		private void WriteSdItem(XmlWriter writer)
		{
			writer.WriteStartElement("SD_ITEM");
			WriteElement(writer, "HEADMATNO", PartNumber);
			WriteElement(writer, "OID", "");
			WriteElement(writer, "ORDERCODE_01", IdentCode1);
			WriteElement(writer, "ORDERCODE_02", IdentCode2);
			writer.WriteEndElement();
		}

		private static void WriteElement(
			XmlWriter writer, string name, string value)
		{
			writer.WriteStartElement(name);
			// Null values become empty elements, and WriteFullEndElement writes an explicit end
			// tag rather than a self-closing one.
			writer.WriteString(value ?? string.Empty);
			writer.WriteFullEndElement();
		}

	} // CamosRequest
} // ValdeVan.FluidTools.Network
