/*
 * Renders a text-only leaf under performance entries. The constructor captures the node's inner
 * text and wraps it in a style with FontStyle 2 through FOPS_StylesManager, and Perform hands
 * layout to the base element once InitDisplay succeeds.
 */
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class FOPS_abscissa_value : FOPS_ELEMENT
    {
        public FOPS_abscissa_value(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            DisplayMode = FOPS_ElementDisplayModes.TEXT_AND_PERFORM;
            p_isReady = true;
            // Processing tag, display mode and readiness are set before this check, so an invalid
            // node keeps them too. Only valid nodes get the layout, parent and child rules below.
            if (!p_isValid)
                return;

            p_RefLayout = "performance";
            p_XmlMode = "STRING";
            p_ParentLayouts = new List<string>() { "performance" };
            p_ParentElements = new List<string>() { "entry" };
            p_ChildsList = new List<string>() { "#TEXT" };

            if (p_SourceNode.InnerText != "")
            {
                p_Text = p_SourceNode.InnerText;
                FOPS_Style s = new FOPS_Style();
                s.FontStyle = 2;
                p_Text = FOPS_StylesManager.SetStyleForText(s, p_Text);
            }
            // If nothing above set p_Text, a single space replaces the empty string.
            if (p_Text == "")
                p_Text = " ";
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
