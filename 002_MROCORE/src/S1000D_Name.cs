/*
 * Holds the trimmed inner text of a name node; a null node sets nothing.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_Name : S1000D_TEXT_ELEMENT
    {
        public S1000D_Name(XmlNode i_Node)
        {
            if (i_Node == null) return;

            p_Text = i_Node.InnerText.Trim();
        }
    }
}
