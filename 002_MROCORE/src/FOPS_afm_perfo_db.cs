/*
 * Builds a performance-layout text element that is allowed under a para and shown in text-only
 * mode. The constructor copies the node's text and applies FontStyle 2 to it. Perform positions
 * the element and leaves the drawing to the base class.
 */
using System.Collections.Generic;

using System.Xml;


using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class FOPS_afm_perfo_db : FOPS_ELEMENT
    {
        public FOPS_afm_perfo_db(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
            // Readiness and display mode are set before this check, so an invalid node keeps them
            // but gets no layout, parent or child lists.
            if (p_isValid == false)
                return;
            p_RefLayout = "performance";
            p_XmlMode = "STRING";
            this.p_ParentLayouts = new List<string> { "performance" };
            this.p_ParentElements = new List<string> { "para" };
            this.p_ChildsList =  new List<string> { "#TEXT" };

            if (p_SourceNode.InnerXml != "")
            {
                p_Text = p_SourceNode.InnerText;
                FOPS_Style w_Style = new FOPS_Style();
                w_Style.FontStyle = 2;
                p_Text = FOPS_StylesManager.SetStyleForText(w_Style, p_Text);
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (this.InitDisplay(i_Top, i_Left, i_Width) == false)
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
