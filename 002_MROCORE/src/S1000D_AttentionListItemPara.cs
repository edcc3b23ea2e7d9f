using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Text of one paragraph of an attention list item, with its inline elements.
    /// </summary>
    public class S1000D_AttentionListItemPara : S1000D_TEXT_ELEMENT
    {
        public S1000D_AttentionListItemPara(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;
            p_DMContext = i_DMContext;
            p_Text = S1000D_Para.GetText(i_Node, i_DMContext).Trim();
        }
    }
}
