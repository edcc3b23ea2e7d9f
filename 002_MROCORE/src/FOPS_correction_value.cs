/*
 * Declares a performance-layout text cell for a table entry, displayed as text and perform. The
 * constructor copies the node's text, applies FontStyle 2 and falls back to a single space when
 * the text is empty. Perform defers to the base class.
 */
using System.Collections.Generic;

using System.Xml;


using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class FOPS_correction_value : FOPS_ELEMENT
    {
        public FOPS_correction_value(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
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

            // Checking InnerXml lets through a node whose only content is empty child elements, so
            // its empty InnerText is styled and then replaced by a space.
            if (p_SourceNode.InnerXml != "")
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
