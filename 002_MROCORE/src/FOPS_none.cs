/*
 * Defines the "none" element, an empty marker inside summary_status_info. It carries a single
 * space as its text, so the base element still has a one-character string to draw.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_none : FOPS_ELEMENT
    {
        public FOPS_none(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // Assigned before the validity check, so it holds for invalid nodes as well.
            p_ProcessedBy = "CR";
            if (!p_isValid) return;
            p_RefLayout = "summaryitem";
            p_XmlMode = "EMPTY";
            p_ParentLayouts = new List<string>() { "summaryitem" };
            p_ParentElements = new List<string>() { "summary_status_info" };
            p_ChildsList = new List<string> { "" };
            // A single space, not an empty string, so the marker still produces text content even
            // though the node has no children.
            p_Text = " ";
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
