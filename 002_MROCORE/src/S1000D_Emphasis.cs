/*
 * Takes an emphasis node's inner text and has the styles manager mark it as bold.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_Emphasis : S1000D_TEXT_ELEMENT
    {
        public S1000D_Emphasis(XmlNode i_Node,S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;

            p_Text = i_Node.InnerText;

            p_Text = S1000D_StylesManager.SetStyleForText(S1000D_StyleEnum.Bold, p_Text);
        }
    }
}
