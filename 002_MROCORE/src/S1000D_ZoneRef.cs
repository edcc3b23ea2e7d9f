using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Reference to a zone: a link that opens the zone in the CIR.
    /// </summary>
    public class S1000D_ZoneRef : S1000D_TEXT_ELEMENT
    {
        public S1000D_ZoneRef(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;

            string l_Zone = GetAttributeValue(i_Node, "zoneNumber");
            p_Text = (l_Zone != "") ? l_Zone : i_Node.InnerText.Trim();
            if ((l_Zone != "") && (i_DMContext != null))
            {
                S1000D_LINK l_Link = new S1000D_LINK(i_DMContext.LinkTable.Count, p_Text, S1000D_LinkTypes.Zone, l_Zone);
                i_DMContext.LinkTable.Add(l_Link);
                p_Text = l_Link.Caption;
            }
        }
    }
}
