/*
 * Joins the text of every partRef child into one comma-separated string; a null node leaves p_Text
 * untouched.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_PreferedSparePart : S1000D_TEXT_ELEMENT
    {
        public S1000D_PreferedSparePart(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null)
            {
                return;
            }
            foreach (XmlNode node in i_Node.SelectNodes("partRef"))
            {
                p_Text = p_Text + new S1000D_PartRef(node, i_DMContext).Text + "|";
            }
            p_Text = p_Text.Trim('|').Replace("|", ", ");
        }
    }
}
