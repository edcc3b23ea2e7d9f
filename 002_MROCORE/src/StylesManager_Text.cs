/*
 * Loads text styles from an XML file into a static dictionary keyed by id and hands them out by
 * id. The dictionary is shared by all callers. Init clears it first, so reloading replaces
 * everything. Before Init, or for unknown ids without a "default" entry, GetStyle builds a
 * fallback whose font name and size come from MRO_CONTEXT.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Provide all methods needed to manage layout of texts (PARA) in a document
    /// </summary>
    public class StylesManager_Text
    {
        #region "Public Members"
        #region "Load and Provide the styles of Texts"
        public static Dictionary<string, Style_Text> Styles = new Dictionary<string, Style_Text>();

        /// <summary>
        /// An unknown id falls back to the "default" style; without one, a plain black Arial text.
        /// </summary>
        public static Style_Text GetStyle(string i_StyleID)
        {
            if (Styles.ContainsKey(i_StyleID))
            {
                return Styles[i_StyleID];
            }
            else if (Styles.ContainsKey("default"))
            {
                return Styles["default"];
            }
            // A fresh object is built per call. Its font name and size are read from MRO_CONTEXT
            // at the moment of the call.
            return new Style_Text { Id = "default", ForeColor = "000000000", BackColor = "255255255", BackGroundType = "0", FontName = MRO_CONTEXT.DefaultFontName, FontStyle = "1", TextAlign = "2", FontSize = MRO_CONTEXT.ReferenceFontSize };
        }

        public static void Init(string i_StyleFile)
        {
            Styles.Clear();

            XmlDocument l_XmlDocument = new XmlDocument();
            l_XmlDocument.Load(i_StyleFile);

            foreach (XmlNode l_Style in l_XmlDocument.SelectNodes("STYLES/STYLE"))
            {
                Style_Text l_StyleText = new Style_Text();
                // Every STYLE needs id, forecolor, fontname, fontstyle, textalign, fontsize and
                // backcolor. A missing one throws on .Value, a non-integer fontsize makes
                // int.Parse throw, and a repeated id makes Add throw.
                l_StyleText.Id = l_Style.Attributes["id"].Value;
                l_StyleText.ForeColor = l_Style.Attributes["forecolor"].Value;
                l_StyleText.FontName = l_Style.Attributes["fontname"].Value;
                l_StyleText.FontStyle = l_Style.Attributes["fontstyle"].Value;
                l_StyleText.TextAlign = l_Style.Attributes["textalign"].Value;
                l_StyleText.FontSize = int.Parse(l_Style.Attributes["fontsize"].Value);
                l_StyleText.BackColor = l_Style.Attributes["backcolor"].Value;
                // "inherit" gives background type "0" and the fixed colour string below. Any other
                // backcolor gives type "1" and is kept.
                l_StyleText.BackGroundType = l_StyleText.BackColor.Equals("inherit") ? "0" : "1";
                l_StyleText.BackColor = l_StyleText.BackGroundType == "0" ? "255255255" : l_StyleText.BackColor;

                Styles.Add(l_StyleText.Id, l_StyleText);
            }
        }
        #endregion
        #endregion
    }
}
