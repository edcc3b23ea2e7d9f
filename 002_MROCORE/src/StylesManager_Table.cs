/*
 * Loads table styles from an XML file into a static dictionary keyed by id and hands them out by
 * id. The dictionary is shared by all callers, and Init replaces its whole content. Unlike block
 * styles, table styles carry no text alignment.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Provide all methods needed to manage layout of TABLE in a document
    /// </summary>
    public class StylesManager_Table
    {
        #region "Public Members"
        #region "Load and Provide the styles of Tables"
        public static Dictionary<string, Style_Table> Styles = new Dictionary<string, Style_Table>();

        /// <summary>
        /// An unknown id falls back to the "default" style; without one, a table with no padding
        /// and no background.
        /// </summary>
        public static Style_Table GetStyle(string i_StyleID)
        {
            if (Styles.ContainsKey(i_StyleID))
            {
                return Styles[i_StyleID];
            }
            else if (Styles.ContainsKey("default"))
            {
                return Styles["default"];
            }
            // A new object is created on each call, so changing it affects no other caller.
            return new Style_Table { Id = "default", BackColor = "255255255", BackGroundType = "0", PadLeft = 0, PadTop = 0 };
        }

        public static void Init(string i_StyleFile)
        {
            Styles.Clear();

            XmlDocument l_XmlDocument = new XmlDocument();
            l_XmlDocument.Load(i_StyleFile);

            foreach (XmlNode l_Style in l_XmlDocument.SelectNodes("STYLES/STYLE"))
            {
                Style_Table l_StyleTable = new Style_Table();
                // Every STYLE needs id, padleft, padtop and backcolor. A missing attribute throws
                // on .Value, non-integer padding makes int.Parse throw, and a duplicate id makes
                // Add throw.
                l_StyleTable.Id = l_Style.Attributes["id"].Value;
                l_StyleTable.PadLeft = int.Parse(l_Style.Attributes["padleft"].Value);
                l_StyleTable.PadTop = int.Parse(l_Style.Attributes["padtop"].Value);
                l_StyleTable.BackColor = l_Style.Attributes["backcolor"].Value;
                // "inherit" becomes background type "0" with the fixed colour string below. Any
                // other colour means type "1" and is stored as given.
                l_StyleTable.BackGroundType = l_StyleTable.BackColor.Equals("inherit") ? "0" : "1";
                l_StyleTable.BackColor = l_StyleTable.BackGroundType == "0" ? "255255255" : l_StyleTable.BackColor;

                Styles.Add(l_StyleTable.Id, l_StyleTable);
            }
        }
        #endregion
        #endregion
    }
}
