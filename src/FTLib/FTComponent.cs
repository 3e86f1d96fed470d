using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace FTLib
{
    public class FTComponent : FTObject
    {
        public enum DesignatingSystem { None, Fluidics, Electric, UserDefined }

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
            public bool in_use = false;
            public string prefix = "\0";
            public string designation_text;
            public string postfix = "\0";
            public string installation;
            public string location;
            public string circuit;
            public bool inherit_installation = true;
            public bool inherit_location = true;
            public bool inherit_circuit = true;
            public bool suppress_inherited = false;
            public long parent_id = 0;

            public DetailedDesignation Clone()
            {
                return (DetailedDesignation)MemberwiseClone();
            }

            /// <summary>
            /// Fills each [pre%ID%post] part of the format as pre + value + post; a part with no
            /// value is left out. For %CM%, a prefix or postfix other than "\0" replaces pre or post.
            /// </summary>
            public static string FillFormat(string format, string installation, string location, string a4, string a5,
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
            public static DetailedDesignation Parse(string text, FTProject prj, FTCircuit circ, DetailedDesignation template, bool b)
            {
                string format = circ.GetDesignationFormat(prj).For(template.designating_system);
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
                    if (ids[i] == "%IN%") d.installation = g.Value;
                    else if (ids[i] == "%LC%") d.location = g.Value;
                    else if (ids[i] == "%CT%") d.circuit = g.Value;
                    else if (ids[i] == "%CM%") d.designation_text = g.Value;
                }
                return d;
            }
        }

        public List<ComponentAttribute> attributes = new List<ComponentAttribute>();
        public DetailedDesignation detailed_designation = new DetailedDesignation();
        /// <summary>
        /// The host component's id; 0 for none.
        /// </summary>
        public long host_component_id = 0;
        /// <summary>
        /// Kept by FTCircuit.UpdateIdentifications.
        /// </summary>
        internal string identification;

        public FTComponent(ObjectType type) : base(type)
        {
        }

        /// <summary>
        /// The installation handed on to components inheriting from this one.
        /// </summary>
        public string GetInstallation(FTCircuit owner, FTProject prj)
        {
            return detailed_designation.in_use && !detailed_designation.inherit_installation ? detailed_designation.installation : owner.GetInstallation(prj);
        }

        /// <summary>
        /// The circuit name handed on to components inheriting from this one.
        /// </summary>
        public string GetCircuitName(FTCircuit owner, FTProject prj)
        {
            return detailed_designation.in_use && !detailed_designation.inherit_circuit ? detailed_designation.circuit : owner.GetCircuitName(prj);
        }

        /// <summary>
        /// The location handed on to components inheriting from this one.
        /// </summary>
        public string GetLocation(FTCircuit owner, FTProject prj)
        {
            return detailed_designation.in_use && !detailed_designation.inherit_location ? detailed_designation.location : owner.GetLocation(prj);
        }

        /// <summary>
        /// The identification: the designation text, or with a system in use the format filled
        /// from the detailed designation. suppress leaves out the inherited parts; changed says
        /// whether it differs from the kept one.
        /// </summary>
        public string BuildIdentification(bool suppress, FTCircuit circuit, FTCircuit c2, FTProject prj, out bool changed)
        {
            DetailedDesignation d = detailed_designation;
            string format = d.in_use ? circuit.GetDesignationFormat(prj).For(d.designating_system) : null;
            string result = format == null ? d.designation_text : DetailedDesignation.FillFormat(format,
                suppress && d.inherit_installation ? null : d.installation,
                suppress && d.inherit_location ? null : d.location,
                null, null, d.prefix, d.designation_text, d.postfix,
                suppress && d.inherit_circuit ? null : d.circuit,
                null, null, null);
            changed = result != identification;
            return result;
        }

        /// <summary>
        /// The identification kept by the last FTCircuit.UpdateIdentifications.
        /// </summary>
        public string GetIdentification()
        {
            return identification;
        }
    }
}
