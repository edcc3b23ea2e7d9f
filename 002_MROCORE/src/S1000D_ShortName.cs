/*
 * Exposes a node's InnerText as element text; a null node sets nothing.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_ShortName : S1000D_TEXT_ELEMENT
    {
        public S1000D_ShortName(XmlNode i_Node) {
            if (i_Node == null)
            {
                return;
            }
            p_Text = i_Node.InnerText;
        }
    }
}
