using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Reference to an access point (panel or door): a link that opens it in the CIR, with the
    /// applicability of the reference.
    /// </summary>
    public class S1000D_AccesPointRef : S1000D_TEXT_ELEMENT
    {
        public S1000D_APPLICABILITY Applicability { get { return p_Applicability; } }

        public S1000D_AccesPointRef(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            p_Applicability = new S1000D_APPLICABILITY();
            if (i_Node == null) return;

            string l_Access = GetAttributeValue(i_Node, "accessPointNumber");
            p_Text = (l_Access != "") ? l_Access : i_Node.InnerText.Trim();
            if (i_DMContext == null) return;
            p_Applicability = new S1000D_ELEMENT(i_Node, i_DMContext, p_Applicability).Applicability;
            if (l_Access != "")
            {
                S1000D_LINK l_Link = new S1000D_LINK(i_DMContext.LinkTable.Count, p_Text, S1000D_LinkTypes.AccessPanel, l_Access);
                i_DMContext.LinkTable.Add(l_Link);
                p_Text = l_Link.Caption;
            }
        }
    }
}
