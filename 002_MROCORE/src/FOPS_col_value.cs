/*
 * Declares a performance-layout text cell that is placed in a table entry and shown as text and
 * perform. The constructor copies the node's text with FontStyle 2 applied. Perform hands drawing
 * to the base class when InitDisplay accepts the position.
 */
using System.Collections.Generic;

using System.Xml;


using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class FOPS_col_value : FOPS_ELEMENT
    {
        public FOPS_col_value(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_AND_PERFORM;
            p_isReady = true;

            if (p_isValid == false)
                return;
            p_RefLayout = "performance";
            p_XmlMode = "STRING";
            this.p_ParentLayouts = new List<string> { "performance" };
            this.p_ParentElements = new List<string> { "entry" };
            this.p_ChildsList =  new List<string> { "#TEXT" };

            // Because the test is on InnerText, a node with only empty child elements skips
            // styling and falls through to the single-space text below.
            if (p_SourceNode.InnerText != "")
            {
                p_Text = p_SourceNode.InnerText;
                FOPS_Style w_Style = new FOPS_Style();
                w_Style.FontStyle = 2;
                p_Text = FOPS_StylesManager.SetStyleForText(w_Style, p_Text);
            }
            if (p_Text == "")
                p_Text = " ";
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (this.InitDisplay(i_Top, i_Left, i_Width) == false)
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
