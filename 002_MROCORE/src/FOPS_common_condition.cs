/*
 * Declares a performance-layout text cell for a table entry, displayed as text and perform. The
 * constructor takes the node's text, styles it with FontStyle 2 and replaces an empty result with
 * one space. Perform then defers to the base class.
 */
using System.Collections.Generic;

using System.Xml;


using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class FOPS_common_condition : FOPS_ELEMENT
    {
        public FOPS_common_condition(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_AND_PERFORM;
            p_isReady = true;

            // Readiness and display mode are set above this early return, so a node that fails
            // validation still reports them.
            if (p_isValid == false)
                return;
            p_RefLayout = "performance";
            p_XmlMode = "STRING";
            this.p_ParentLayouts = new List<string> { "performance" };
            this.p_ParentElements = new List<string> { "entry" };
            this.p_ChildsList =  new List<string> { "#TEXT" };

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

        /// <summary>
        /// Returns i_Top unchanged when InitDisplay declines, so a skipped cell takes no vertical
        /// space.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (this.InitDisplay(i_Top, i_Left, i_Width) == false)
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
