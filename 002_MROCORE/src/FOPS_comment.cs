/*
 * Renders a comment element as a vertical stack of its child elements, all drawn in italic. The
 * constructor only runs its setup when the base constructor found the node valid. That setup fills
 * in the processing tags and the lists of allowed parent layouts, parent elements and children.
 * Perform then walks the source node's children in document order. It turns each one into an
 * element through GetElementFromNode and threads the running top coordinate through their Perform
 * calls.
 */
using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE
{
	public class FOPS_comment : FOPS_ELEMENT
	{
        public FOPS_comment(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_ProcessedBy = "CT";
            p_isReady = true;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string> { "normalproc", "functionrecoveryproc", "abnormalproc", "performance", "summaryitem", "emergencyproc", "opsproc", "malfunctionassessment" };
            this.p_ParentElements = new List<string> { "action", "resp_content", "associated_proc", "associated_procs", "ecampage", "secondary_failures", "not_avail", "limit", "ecamlimit", "limitations", "allphase_proc", "flightphase_proc", "deferredproc", "flightphase_sys", "ecaminopsys", "otherinopsys", "status", "redund_loss", "moreinfo", "ecammemo", "fwspage", "workex_item", "ecam_info", "malfunctionassessment", "not_applicable", "complementary_actions", "info_condbody", "dispatchitemref" };
            this.p_ChildsList = new List<string> { "para", "note", "caution", "unlist", "warning", "graphref" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            // The caller's style is overwritten here, so every child of a comment is drawn italic
            // whatever style the parent passed down.
            i_Style = FOPS_StyleEnum.Italic;
            foreach (XmlNode l_Noden in p_SourceNode.ChildNodes)
            {
                FOPS_ELEMENT l_Element = GetElementFromNode(l_Noden);
                p_Top = l_Element.Perform(p_Top, p_Left, p_Width, i_Style);
            }
            // The standard trailing gap is added after the last child, so the next sibling starts
            // below it with spacing.
            return p_Top + FOPS_StylesManager.SpaceAfter;
        }
    }
}
