/*
 * Text elements built from single nodes. Superscript text has its digits mapped to Unicode
 * superscript characters, and supersedure text is chosen from a numeric code. For supersedure,
 * symbol and verbatim text, a null node sets nothing; symbol and verbatim text simply take the
 * InnerText.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_SuperScript : S1000D_TEXT_ELEMENT
    {
        public S1000D_SuperScript(XmlNode i_Node) {
            // Digits 0 and 4 to 9 sit at a fixed offset from ASCII in the superscript block; for
            // example '4' (0x34) + 0x2040 = 0x2074. The digits 1, 2 and 3 are in Latin-1 instead
            // and are replaced below.
            int l_Ascii_Dif = 0X2040;
            string l_Text = i_Node.InnerText;
            for (int i = 0; i < l_Text.Length; i++)
            {
                if (l_Text[i]>='0' && l_Text[i]<='9'){
                    char l_Char = (char)(l_Text[i] + l_Ascii_Dif);
                    // '2' maps to 0x00B2 and '3' to 0x00B3 through their offset from '2'.
                    if (l_Text[i] == '1') { l_Char = '\u00B9'; }
                    else if (l_Text[i] == '2' || l_Text[i] == '3') { l_Char = (char)(l_Text[i] - '2' + 0x00B2); }
                    p_Text += l_Char.ToString();
                }else{
                    // Characters other than digits are copied unchanged.
                    p_Text += l_Text[i].ToString();
                }
            }
        }

    }
    public class S1000D_Supersedure : S1000D_TEXT_ELEMENT
    {
        private int m_Type;
        public int Type { 
            get { 
                return m_Type;
            }
        }

        public S1000D_Supersedure(XmlNode i_Node) {
            if (i_Node == null)
            {
                return;
            }

            // The InnerText must equal "1", "2" or "3" exactly. Both 2 and 3 give Type 2, and any
            // other value leaves Type at 0 and the text unset.
            switch (i_Node.InnerText)
            {
                case "1":
                    m_Type = 1;
                    p_Text = "THIS DATA MODULE IS NO LONGER APPLICABLE STARTING ON";
                    break;
                case "2":
                    m_Type = 2;
                    p_Text = "THIS PART HAS BEEN SUPERSEDED ON";
                    break;
                case "3":
                    m_Type = 2;
                    p_Text = "THIS DATA MODULE IS NOT APPLICABLE TO ANY MSN STARTING ON";
                    break;
                default:
                    break;
            }
        }
    }
    public class S1000D_Symbol : S1000D_TEXT_ELEMENT
    {
        public S1000D_Symbol(XmlNode i_Node, S1000D_DM i_DMContext) {
            if (i_Node == null)
            {
                return;
            }
            p_Text = i_Node.InnerText;
        }
    }
    public class S1000D_VerbatimText : S1000D_TEXT_ELEMENT
    {
        public S1000D_VerbatimText(XmlNode i_Node, S1000D_DM i_DMContext) {
            if (i_Node == null)
            {
                return;
            }

            p_Text = i_Node.InnerText;
        }
    }
}
