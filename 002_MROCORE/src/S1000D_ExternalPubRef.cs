/*
 * Builds an external publication reference's text from its code and title joined by a space, or
 * from the node's whole inner text when both are empty.
 */
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Reference to a publication outside the data modules: its code and title.
    /// </summary>
    public class S1000D_ExternalPubRef : S1000D_TEXT_ELEMENT
    {
        public S1000D_ExternalPubRef(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;
            p_DMContext = i_DMContext;

            string l_Code = GetInnerText(i_Node.SelectSingleNode("externalPubRefIdent/externalPubCode")).Trim();
            string l_Title = GetInnerText(i_Node.SelectSingleNode("externalPubRefIdent/externalPubTitle")).Trim();
            p_Text = (l_Code + " " + l_Title).Trim();
            if (p_Text == "") { p_Text = i_Node.InnerText.Trim(); }
        }

        public override string ToString()
        {
            return p_Text;
        }
    }
}
