using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace FTLib
{
    public class FTComponent : FTObject
    {
        public enum DesignatingSystem { None, _e1a9_, Electric, UserDefined }

        public class ComponentAttribute
        {
            public string name;
        }

        public class ComponentGraphics
        {
            public enum Rotation { R0, R90, R180, R270 }
            public enum Mirror { None, Horizontal, Vertical }
        }

        /// <summary>
        /// The parts a component's identification is built from. Prefix and postfix "\0" mark
        /// them as inherited from the format.
        /// </summary>
        public class DetailedDesignation
        {
            public DesignatingSystem designating_system = DesignatingSystem.None;
            public bool _f3939_ = false;
            public string _f3933_ = "\0";
            public string _f3934_;
            public string _f3935_ = "\0";
            public string _f126f_;
            public string _f1270_;
            public string _f1271_;
            public bool _f3936_ = true;
            public bool _f3937_ = true;
            public bool _f3938_ = true;
            public bool _f31da_ = false;
            public long _f14b7_ = 0;

            public DetailedDesignation Clone()
            {
                return (DetailedDesignation)MemberwiseClone();
            }

            /// <summary>
            /// Fills each [pre%ID%post] part of the format as pre + value + post; a part with no
            /// value is left out. For %CM%, a prefix or postfix other than "\0" replaces pre or post.
            /// </summary>
            public static string _f393c_(string format, string installation, string location, string a4, string a5,
                string prefix, string component, string postfix, string circuit, string connector, string number, string extra)
            {
                return Regex.Replace(format, DsgnCtrl.FormatDesignationUserControl.match_str, part =>
                {
                    string pre = part.Groups["pre"].Value;
                    string post = part.Groups["post"].Value;
                    string value = null;
                    switch (part.Groups["id"].Value)
                    {
                        case "%IN%": value = installation; break;
                        case "%LC%": value = location; break;
                        case "%CT%": value = circuit; break;
                        case "%CN%": value = connector; break;
                        case "%CM%":
                            value = component;
                            if (prefix != "\0") pre = prefix;
                            if (postfix != "\0") post = postfix;
                            break;
                    }
                    return string.IsNullOrEmpty(value) ? "" : pre + value + post;
                });
            }

            /// <summary>
            /// Reads text by the format in force for template's system, every part optional and in
            /// order. Returns a clone of template with the parts found set, or null when the system
            /// is None or the text does not fit.
            /// </summary>
            public static DetailedDesignation _f3946_(string text, FTProject prj, FTCircuit circ, DetailedDesignation template, bool b)
            {
                string format = circ._f2e7c_(prj).For(template.designating_system);
                if (format == null) return null;
                string pattern = "";
                List<string> ids = new List<string>();
                foreach (Match part in Regex.Matches(format, DsgnCtrl.FormatDesignationUserControl.match_str))
                {
                    // A part with no pre or post text to find it by is tried last, so that text
                    // without separators goes to the parts after it, such as the component.
                    string pre = part.Groups["pre"].Value, post = part.Groups["post"].Value;
                    pattern += "(?:" + Regex.Escape(pre) + "(?<p" + ids.Count + ">.+?)"
                        + Regex.Escape(post) + (pre + post == "" ? ")??" : ")?");
                    ids.Add(part.Groups["id"].Value);
                }
                Match m = Regex.Match(text, "^" + pattern + "$");
                if (!m.Success) return null;
                DetailedDesignation d = template.Clone();
                for (int i = 0; i < ids.Count; i++)
                {
                    Group g = m.Groups["p" + i];
                    if (!g.Success) continue;
                    if (ids[i] == "%IN%") d._f126f_ = g.Value;
                    else if (ids[i] == "%LC%") d._f1270_ = g.Value;
                    else if (ids[i] == "%CT%") d._f1271_ = g.Value;
                    else if (ids[i] == "%CM%") d._f3934_ = g.Value;
                }
                return d;
            }
        }

        public List<ComponentAttribute> attributes = new List<ComponentAttribute>();
        public DetailedDesignation _f344d_ = new DetailedDesignation();
        /// <summary>
        /// The host component's id; 0 for none.
        /// </summary>
        public long _f9c8_ = 0;
        /// <summary>
        /// Kept by FTCircuit._f318c_.
        /// </summary>
        internal string identification;

        public FTComponent(ObjectType type) : base(type)
        {
        }

        /// <summary>
        /// The installation handed on to components inheriting from this one.
        /// </summary>
        public string _f3458_(FTCircuit owner, FTProject prj)
        {
            return _f344d_._f3939_ && !_f344d_._f3936_ ? _f344d_._f126f_ : owner._f2e83_(prj);
        }

        /// <summary>
        /// The circuit name handed on to components inheriting from this one.
        /// </summary>
        public string _f3459_(FTCircuit owner, FTProject prj)
        {
            return _f344d_._f3939_ && !_f344d_._f3938_ ? _f344d_._f1271_ : owner._f2e84_(prj);
        }

        /// <summary>
        /// The location handed on to components inheriting from this one.
        /// </summary>
        public string _f345a_(FTCircuit owner, FTProject prj)
        {
            return _f344d_._f3939_ && !_f344d_._f3937_ ? _f344d_._f1270_ : owner._f2e85_(prj);
        }

        /// <summary>
        /// The identification: the designation text, or with a system in use the format filled
        /// from the detailed designation. suppress leaves out the inherited parts; changed says
        /// whether it differs from the kept one.
        /// </summary>
        public string _f345b_(bool suppress, FTCircuit circuit, FTCircuit c2, FTProject prj, out bool changed)
        {
            DetailedDesignation d = _f344d_;
            string format = d._f3939_ ? circuit._f2e7c_(prj).For(d.designating_system) : null;
            string result = format == null ? d._f3934_ : DetailedDesignation._f393c_(format,
                suppress && d._f3936_ ? null : d._f126f_,
                suppress && d._f3937_ ? null : d._f1270_,
                null, null, d._f3933_, d._f3934_, d._f3935_,
                suppress && d._f3938_ ? null : d._f1271_,
                null, null, null);
            changed = result != identification;
            return result;
        }

        /// <summary>
        /// The identification kept by the last FTCircuit._f318c_.
        /// </summary>
        public string _f345e_()
        {
            return identification;
        }
    }
}
