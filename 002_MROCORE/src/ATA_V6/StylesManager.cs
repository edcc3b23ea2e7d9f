using System;
using System.Collections.Generic;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Catalogue of the ATA V6 text styles, holding the members the text layout uses,
    /// with the style every StyleEnum value's name tells.
    /// </summary>
    public static class StylesManager
    {
        private static int m_SpaceBefore = 5;
        public static int SpaceBefore
        {
            get { return m_SpaceBefore; }
            set { m_SpaceBefore = value; }
        }

        private static int m_SpaceAfter = 5;
        public static int SpaceAfter
        {
            get { return m_SpaceAfter; }
            set { m_SpaceAfter = value; }
        }

        private static Dictionary<StyleEnum, Style> m_Styles;
        public static Dictionary<StyleEnum, Style> Styles
        {
            get
            {
                if (m_Styles == null)
                {
                    m_Styles = new Dictionary<StyleEnum, Style>();
                    foreach (StyleEnum l_Style in Enum.GetValues(typeof(StyleEnum)))
                    {
                        m_Styles[l_Style] = StyleFromName(l_Style.ToString());
                    }
                }
                return m_Styles;
            }
        }

        /// <summary>
        /// The style a name tells: its Bold, Italic and Underlined parts give the font style
        /// (1 plain, +1 bold, +2 italic, +4 underlined), Centered and RightAligned the alignment.
        /// </summary>
        private static Style StyleFromName(string i_Name)
        {
            Style l_Style = new Style();
            List<string> l_Parts = new List<string>(i_Name.ToUpperInvariant().Split('_'));
            l_Style.FontStyle = 1 + (l_Parts.Contains("BOLD") ? 1 : 0) + (l_Parts.Contains("ITALIC") ? 2 : 0) + (l_Parts.Contains("UNDERLINED") ? 4 : 0);
            if (l_Parts.Contains("CENTERED")) l_Style.HAlign = 0;
            else if (l_Parts.Contains("RIGHTALIGNED")) l_Style.HAlign = 1;
            return l_Style;
        }

        /// <summary>
        /// Frames the text as a styled run: "\e " + FontStyle + "\-\" + Forecolor + "\-\" +
        /// BackColor + "\-\" + offset + "\-\", the text, then "\e". An empty text comes back
        /// unchanged.
        /// </summary>
        public static string SetStyleForText(StyleEnum i_StyleName, string i_Text)
        {
            if (i_Text == "") return i_Text;
            Style l_Style = Styles[i_StyleName];
            string l_Offset = l_Style.Offset == -1 ? "-" : (l_Style.Offset == 1 ? "+" : "0");
            return @"\e " + l_Style.FontStyle.ToString() + @"\-\" + l_Style.Forecolor + @"\-\" + l_Style.BackColor + @"\-\" + l_Offset + @"\-\" + i_Text + @"\e";
        }
    }
}
