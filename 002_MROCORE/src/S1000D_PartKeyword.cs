/*
 * Takes the trimmed inner text of a part keyword node; null sets nothing.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_PartKeyword : S1000D_TEXT_ELEMENT
    {
        public S1000D_PartKeyword(XmlNode i_Node)
        {
            if (i_Node == null) return;

            p_Text = i_Node.InnerText.Trim();
        }
    }
}
