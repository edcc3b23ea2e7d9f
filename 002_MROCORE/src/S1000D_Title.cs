using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Text of a title node, with its inline elements; a missing node gives "".
    /// </summary>
    public class S1000D_Title : S1000D_TEXT_ELEMENT
    {
        public S1000D_Title(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;
            p_DMContext = i_DMContext;
            p_Text = S1000D_Para.GetText(i_Node, i_DMContext).Trim();
        }
    }
}
