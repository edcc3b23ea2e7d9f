/*
 * Defines the alt_text element, which sits under phase_of_flight in the summaryitem layout and
 * holds only text. The constructor copies the node's text into p_Text, and Perform hands drawing
 * to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_alt_text : FOPS_ELEMENT
    {
        public FOPS_alt_text(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // Set before the validity check, so even an invalid node is marked as processed by
            // "CR".
            p_ProcessedBy = "CR";
            if (!p_isValid) return;
            p_RefLayout = "summaryitem";
            p_XmlMode = "STRING";
            p_ParentLayouts = new List<string>() { "summaryitem" };
            p_ParentElements = new List<string>() { "phase_of_flight" };
            p_ChildsList = new List<string> { "#TEXT" };
            // InnerText joins the text of all descendant nodes, so any inline markup inside the
            // node is flattened into one string.
            p_Text = p_SourceNode.InnerText;
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // If InitDisplay refuses the element, the caller's top position comes back unchanged
            // and nothing is drawn.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
