/*
 * Loads block styles from an XML file into a static dictionary keyed by id and hands them out by
 * id. The dictionary is shared by all callers. Until Init has run, GetStyle returns a built-in
 * default.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Provide all methods needed to manage layout of BLOCK in a document
    /// </summary>
    public class StylesManager_Block
    {
        #region "Public Members"
        #region "Load and Provide the styles of Blocks"
        /// <summary>
        /// Init clears and refills this dictionary, so a second Init replaces every earlier style.
        /// </summary>
        public static Dictionary<string, Style_Block> Styles = new Dictionary<string, Style_Block>();

        /// <summary>
        /// An unknown id falls back to the "default" style; without one, a block with no padding
        /// and no background.
        /// </summary>
        public static Style_Block GetStyle(string i_StyleID)
        {
            if (Styles.ContainsKey(i_StyleID))
            {
                return Styles[i_StyleID];
            }
            else if (Styles.ContainsKey("default"))
            {
                return Styles["default"];
            }
            // A new object is created on each call, so changes made to it do not reach later
            // callers.
            return new Style_Block { Id = "default", BackColor = "255255255", BackGroundType = "0", PadLeft = 0, PadTop = 0, TextAlign = "2" };
        }

        public static void Init(string i_StyleFile)
        {
            Styles.Clear();

            XmlDocument l_XmlDocument = new XmlDocument();
            l_XmlDocument.Load(i_StyleFile);

            foreach (XmlNode l_Style in l_XmlDocument.SelectNodes("STYLES/STYLE"))
            {
                Style_Block l_StyleBlock = new Style_Block();
                // Every STYLE needs id, padleft, padtop, textalign and backcolor. A missing
                // attribute throws when .Value is read, a non-integer padding makes int.Parse
                // throw, and a repeated id makes Add throw.
                l_StyleBlock.Id = l_Style.Attributes["id"].Value;
                l_StyleBlock.PadLeft = int.Parse(l_Style.Attributes["padleft"].Value);
                l_StyleBlock.PadTop = int.Parse(l_Style.Attributes["padtop"].Value);
                l_StyleBlock.TextAlign = l_Style.Attributes["textalign"].Value;
                l_StyleBlock.BackColor = l_Style.Attributes["backcolor"].Value;
                // "inherit" gives background type "0" and the fixed colour string below. Any other
                // value gives type "1" and is kept as the colour.
                l_StyleBlock.BackGroundType = l_StyleBlock.BackColor.Equals("inherit") ? "0" : "1";
                l_StyleBlock.BackColor = l_StyleBlock.BackGroundType == "0" ? "255255255" : l_StyleBlock.BackColor;

                Styles.Add(l_StyleBlock.Id, l_StyleBlock);
            }
        }
        #endregion
        #endregion
    }
}
