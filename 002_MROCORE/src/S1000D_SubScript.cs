using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Maps digits 0 to 9 to their Unicode subscript forms and copies every other character
    /// unchanged.
    /// </summary>
    public class S1000D_SubScript : S1000D_TEXT_ELEMENT
    {
        public S1000D_SubScript(XmlNode i_Node)
        {
            if (i_Node == null) return;
            foreach (char l_Char in i_Node.InnerText)
            {
                p_Text += (l_Char >= '0' && l_Char <= '9') ? ((char)(l_Char - '0' + 0x2080)).ToString() : l_Char.ToString();
            }
        }
    }
}
