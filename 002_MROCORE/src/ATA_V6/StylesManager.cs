using System;
using System.Collections.Generic;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Catalogue of the ATA V6 text styles. Shell: holds only the members the core files use,
    /// with a default style for every StyleEnum value; the ATA V6 area completes it.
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
                        m_Styles[l_Style] = new Style();
                    }
                }
                return m_Styles;
            }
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
