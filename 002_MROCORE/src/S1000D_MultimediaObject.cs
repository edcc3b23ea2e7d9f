using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// One object of a multimedia element: the ICN it shows, taken from the data module's ICN
    /// list or, when the list lacks it, a not-available placeholder that is added to the list.
    /// </summary>
    public class S1000D_MultimediaObject : S1000D_ELEMENT
    {
        private S1000D_ICN m_ICN;
        public S1000D_ICN ICN { get { return m_ICN; } }

        public S1000D_MultimediaObject(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            if (!p_IsApplicableOnCurrentContext) { return; }

            string l_Reference = GetAttributeValue(p_SourceNode, "infoEntityIdent");
            if (p_DMContext.ICNList.ContainsKey(l_Reference))
            {
                m_ICN = p_DMContext.ICNList[l_Reference];
            }
            else
            {
                m_ICN = new S1000D_ICN_NotAvailable(l_Reference);
                p_DMContext.ICNList.Add(l_Reference, m_ICN);
            }
            string l_Type = GetAttributeValue(p_SourceNode, "multimediaType");
            if (m_ICN.Type == "" && l_Type != "") { m_ICN.Type = l_Type.ToUpperInvariant(); }
            foreach (XmlNode l_NodeHotspot in p_SourceNode.SelectNodes("hotspot"))
            {
                S1000D_HOTSPOT l_Hotspot = new S1000D_HOTSPOT(l_NodeHotspot);
                if (!m_ICN.HotspotList.ContainsKey(l_Hotspot.Ident))
                {
                    m_ICN.HotspotList.Add(l_Hotspot.Ident, l_Hotspot);
                }
            }
        }
    }
}
