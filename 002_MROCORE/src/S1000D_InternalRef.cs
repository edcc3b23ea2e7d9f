using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Reference to an element of the same data module: a link to its anchor. Without text of its
    /// own it shows the figure or table number, or the target's id.
    /// </summary>
    public class S1000D_InternalRef : S1000D_TEXT_ELEMENT
    {
        public S1000D_InternalRef(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;
            p_DMContext = i_DMContext;

            string l_TargetId = GetAttributeValue(i_Node, "internalRefId");
            p_Text = i_Node.InnerText.Trim();
            if (p_Text == "")
            {
                p_Text = l_TargetId;
                XmlNode l_Target = i_Node.SelectSingleNode("//*[@id='" + l_TargetId + "']");
                if (l_Target != null && (l_Target.Name == "figure" || l_Target.Name == "table"))
                {
                    int l_Number = l_Target.SelectNodes("preceding::" + l_Target.Name).Count + 1;
                    p_Text = ((l_Target.Name == "figure") ? "Figure " : "Table ") + l_Number.ToString();
                }
            }
            if ((l_TargetId != "") && (i_DMContext != null) && i_DMContext.AnchorTable.ContainsKey(l_TargetId))
            {
                S1000D_LINK l_Link = new S1000D_LINK(i_DMContext.LinkTable.Count, p_Text, S1000D_LinkTypes.IntRef, l_TargetId);
                i_DMContext.LinkTable.Add(l_Link);
                p_Text = l_Link.Caption;
            }
        }
    }
}
