using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace FTLib
{
    /// <summary>
    /// The designation formats of the three systems and the auto-enumerate flags. A new one holds
    /// the FTConst defaults.
    /// </summary>
    public class DesignationFormat
    {
        public string fluidic = FTConst.DefaultFluidicFormat;
        public string electric = FTConst.DefaultElectricFormat;
        public string user_defined = FTConst.DefaultUserDefinedFormat;
        public bool auto_enumerate_fluidic = FTConst.DefaultAutoEnumerateFluidic;
        public bool auto_enumerate_electric = FTConst.DefaultAutoEnumerateElectric;
        public bool auto_enumerate_user_defined = FTConst.DefaultAutoEnumerateUserDefined;
        public bool auto_enumerate_free_input = FTConst.DefaultAutoEnumerateFreeInput;
        public bool number_before_component = false;
        public bool common_format = false;

        static readonly string[] identifiers = { "%IN%", "%LC%", "%CM%", "%CT%", "%CN%" };

        /// <summary>
        /// The format for a system, or null for None.
        /// </summary>
        internal string For(FTComponent.DesignatingSystem system)
        {
            if (system == FTComponent.DesignatingSystem.Fluidics) return fluidic;
            if (system == FTComponent.DesignatingSystem.Electric) return electric;
            if (system == FTComponent.DesignatingSystem.UserDefined) return user_defined;
            return null;
        }

        /// <summary>
        /// True when the format is a row of parts only, each matching the part pattern with a
        /// known identifier, and no identifier used twice.
        /// </summary>
        public static bool IsValidFormat(string format)
        {
            if (format == null) return false;
            MatchCollection parts = Regex.Matches(format, @"\[[^\[\]]*?\]");
            if (parts.Count == 0) return false;
            HashSet<string> used = new HashSet<string>();
            string joined = "";
            foreach (Match part in parts)
            {
                joined += part.Value;
                Match m = Regex.Match(part.Value, DsgnCtrl.FormatDesignationUserControl.match_str);
                string id = m.Groups["id"].Value;
                if (!m.Success || System.Array.IndexOf(identifiers, id) < 0 || !used.Add(id)) return false;
            }
            return joined == format;
        }
    }
}
