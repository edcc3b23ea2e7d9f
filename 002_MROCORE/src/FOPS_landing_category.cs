/*
 * Draws a summary item's landing category as one row. The constructor collapses and trims the
 * node's text, and Perform hands it to the base text path in bold, unless the caller passes a
 * style of its own.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Landing category of a summary item, drawn as one bold row.
    /// </summary>
    public class FOPS_landing_category : FOPS_ELEMENT
    {
        public FOPS_landing_category(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            // PERFORM_ONLY makes a parent's Perform draw this element on its own row instead of
            // merging its text into the parent's buffer.
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid) return;
            p_RefLayout = "summaryitem";
            p_XmlMode = "STRING";
            p_ParentLayouts = new List<string>() { "summaryitem" };
            p_ParentElements = new List<string>() { "summaryitem" };
            p_ChildsList = new List<string> { "#TEXT" };
            p_Text = GetInnerText(i_Node).Trim();
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            // Base Perform sees STRING mode and writes Text; an empty text adds no row and returns
            // i_Top.
            return base.Perform(i_Top, i_Left, i_Width, (i_Style == FOPS_StyleEnum.Default) ? FOPS_StyleEnum.Bold : i_Style);
        }
    }
}
