/*
 * Keeps a static table of picture styles keyed by id, loaded from an XML file of STYLES/STYLE
 * elements, and looks styles up with a fallback to the "default" entry.
 */
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Provide all methods needed to manage layout of RSIMAGE in a document
    /// </summary>
    public class StylesManager_Picture
    {
        #region "Public Members"
        #region "Load and Provide the styles of Pictures"
        public static Dictionary<string, Style_Picture> Styles = new Dictionary<string, Style_Picture>();

        public static Style_Picture GetStyle(string i_StyleID)
        {
            // Unknown ids get the "default" style; if the file held none, the indexer throws
            // KeyNotFoundException.
            if (Styles.ContainsKey(i_StyleID))
            {
                return Styles[i_StyleID];
            }
            else
            {
                return Styles["default"];
            }
        }

        public static void Init(string i_StyleFile)
        {
            // Clearing comes first, so a load that fails partway leaves the table empty or partly
            // filled.
            Styles.Clear();

            XmlDocument l_XmlDocument = new XmlDocument();
            l_XmlDocument.Load(i_StyleFile);

            foreach (XmlNode l_Style in l_XmlDocument.SelectNodes("STYLES/STYLE"))
            {
                Style_Picture l_StylePic = new Style_Picture();
                // Each STYLE needs all six attributes; a missing one makes .Value throw, and a
                // repeated id makes Add throw.
                l_StylePic.Id = l_Style.Attributes["id"].Value;
                l_StylePic.PadLeft = int.Parse(l_Style.Attributes["padleft"].Value);
                l_StylePic.PadTop = int.Parse(l_Style.Attributes["padtop"].Value);
                l_StylePic.Align = l_Style.Attributes["align"].Value;
                l_StylePic.StretchMode = l_Style.Attributes["stretchmode"].Value;
                l_StylePic.BackColor = l_Style.Attributes["backcolor"].Value;
                // A backcolor of "inherit" becomes type "0" with color "255255255"; any other
                // value is kept with type "1".
                l_StylePic.BackGroundType = l_StylePic.BackColor.Equals("inherit") ? "0" : "1";
                l_StylePic.BackColor = l_StylePic.BackGroundType == "0" ? "255255255" : l_StylePic.BackColor;

                Styles.Add(l_StylePic.Id, l_StylePic);
            }
        }
        #endregion
        #endregion

    }
}
