/*
 * Holds a border's color and thickness, compares two borders with a small tolerance, copies
 * itself, and reads and writes itself as one XML element. Save writes only the attributes that
 * differ from Default, and Load fills any missing attribute from Default, so a border equal to
 * Default round-trips as an empty element. Exceptions are swallowed: IsEqualTo then returns false,
 * Save stops, and Load returns null.
 */
using System;
using System.Xml;
using ValdeVan.Common.Extensions;

namespace ValdeVan.FluidTools.Table.Base
{
    public class CellBorder
    {
        public System.Drawing.Color Color { get; set; }
        /// <summary>
        /// Default's transparent color and 0.6 thickness are the baseline that Save and Load
        /// compare against.
        /// </summary>
        public static readonly CellBorder Default = new CellBorder(System.Drawing.Color.Transparent, 0.6F);
        public static readonly CellBorder NoBorder = new CellBorder(System.Drawing.Color.Transparent, 0F);
        
        public float Thickness { get; set; }

        
        /// <summary>
        /// This gives thickness 0, not Default's 0.6, so Load sets both properties explicitly.
        /// </summary>
        public CellBorder() : this(System.Drawing.Color.Transparent, 0.0F)
        { }

        public CellBorder(System.Drawing.Color color, float thickness)
        {
            Color = color;
            Thickness = thickness;
        }

        protected CellBorder(CellBorder cellBorder) : this(cellBorder.Color, cellBorder.Thickness)
        { }

        #region Methods
        public CellBorder CreateCopy()
        {
            return new CellBorder(this);
        }

        public bool IsEqualTo(CellBorder other)
        {
            try
            {
                if (other == null)
                    return false;

                if (ReferenceEquals(other, this))
                    return true;

                // Comparing by ARGB value makes a named color equal to an unnamed color with the
                // same components.
                if (Color.ToArgb() != other.Color.ToArgb())
                    return false;

                // Thicknesses within 0.001 count as equal: 0.6 and 0.6005 match, but 0.6 and 0.602
                // do not.
                if (Math.Abs(Thickness - other.Thickness) > 0.001)
                    return false;

                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
        #endregion

        #region Serialization
        public void Save(XmlNode node, string sTagName)
        {
            try
            {
                if (node == null || node.OwnerDocument == null)
                    return;

                XmlElement nodeThis = node.OwnerDocument.CreateElement(sTagName);

                // The same tolerance applies here, so a thickness of 0.6004 is not written and
                // reloads as 0.6.
                if (Math.Abs(Thickness - CellBorder.Default.Thickness) > 0.001)
                    nodeThis.AddAttribute(XmlTags.Thickness, Thickness);

                if (Color.ToArgb() != CellBorder.Default.Color.ToArgb())
                    nodeThis.AddAttribute(XmlTags.Color, Color);

                node.AppendChild(nodeThis);
            }
            catch (Exception)
            {
            }
        }

        public static CellBorder Load(XmlNode parentNode, string sTagName)
        {
            try
            {
                // sTagName is used as an XPath relative to parentNode, and a missing element leads
                // to a null result.
                XmlNode nodeThis = parentNode.SelectSingleNode(sTagName);

                if (nodeThis != null)
                {
                    return new CellBorder
                    {
                        Thickness = (float)nodeThis.GetAttributeAsDouble(XmlTags.Thickness, CellBorder.Default.Thickness),
                        Color = nodeThis.GetAttributeAsColor(XmlTags.Color, CellBorder.Default.Color)
                    };
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        private static class XmlTags
        {
            public const string Thickness = "thickness";
            public const string Color   = "color";
        }
        #endregion
    }
}
