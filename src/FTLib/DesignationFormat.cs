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
        public string fluidic = FTConst._f3f5d_;
        public string electric = FTConst._f3f5c_;
        public string _f343e_ = FTConst._f3f5e_;
        public bool _f400_ = FTConst._f3f5f_;
        public bool _f401_ = FTConst._f3f60_;
        public bool _f1b07_ = FTConst._f3f61_;
        public bool _f1b08_ = FTConst._f3f62_;
        public bool _f2574_ = false;
        public bool _f3441_ = false;

        static readonly string[] identifiers = { "%IN%", "%LC%", "%CM%", "%CT%", "%CN%" };

        /// <summary>
        /// The format for a system, or null for None.
        /// </summary>
        internal string For(FTComponent.DesignatingSystem system)
        {
            if (system == FTComponent.DesignatingSystem._e1a9_) return fluidic;
            if (system == FTComponent.DesignatingSystem.Electric) return electric;
            if (system == FTComponent.DesignatingSystem.UserDefined) return _f343e_;
            return null;
        }

        /// <summary>
        /// True when the format is a row of parts only, each matching the part pattern with a
        /// known identifier, and no identifier used twice.
        /// </summary>
        public static bool _f343f_(string format)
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
