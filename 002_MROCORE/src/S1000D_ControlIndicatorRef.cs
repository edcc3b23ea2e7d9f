/*
 * Turns a control or indicator reference node into text by taking its inner text.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_ControlIndicatorRef : S1000D_TEXT_ELEMENT
    {
        public S1000D_ControlIndicatorRef(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;

            p_Text = i_Node.InnerText;
        }
    }
}
