/*
 * Declares three field-only data holders with no behavior: a symbol-to-connector record with
 * count, value and footprint, a type with three pin names, and a graphic's position, rotation and
 * mirror.
 */
using System.Web;
using System.Windows.Forms;

namespace FTLib
{
    public class SymbolConnectorMapping
    {
        public string symbol;
        public string connector;
        public int count;
        public string value;
        public string footprint;
    }

    public class PinTypeMapping
    {
        public string type;
        public string pin1;
        public string pin2;
        public string pin3;
    }

    public class PlacedGraphic
    {
        public PointD position;
        public FTComponent.ComponentGraphics.Rotation rotation;
        public FTComponent.ComponentGraphics.Mirror mirror;
    }
}
