using System;
using System.Resources;

namespace FTLib
{
    public static class SharedResources
    {
        static readonly ResourceManager table = new ResourceManager("FTLib.SharedResources", typeof(SharedResources).Assembly);

        /// <summary>
        /// Text starting with "~" is looked up, without the "~", in the English string table.
        /// Unknown keys and any other text come back unchanged.
        /// </summary>
        public static string TransProg(string text)
        {
            if (text != null && text.StartsWith("~", StringComparison.Ordinal))
                return table.GetString(text.Substring(1)) ?? text;
            return text;
        }
    }
}
