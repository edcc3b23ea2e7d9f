/*
 * Lays out a procedure body by stacking each child below the previous one. Action children are
 * constructed directly and collected, so their borders can be drawn in one call once every action
 * is placed. Other children are resolved through GetElementFromNode. The returned bottom includes
 * the standard space after, which is not written back to p_Top.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_procbody : FOPS_ELEMENT
    {
        public FOPS_procbody(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext) 
        {

            if (!p_isValid) return;
  
            p_ProcessedBy = "CT";
            p_isReady = true;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "abnormalproc", "normalproc", "cdlitem","emergencyproc", "opsproc" };
            p_ParentElements = new List<string> { "abnormalproc", "normalproc", "condition", "procitem", "emergencyproc", "allphase_proc", "flightphase_proc", "opsproc" };

            p_ChildsList = new List<string> { "inform","action", "condition", "ex_conditions", "action_block", "limit","associated_procs", "secondary_failures", "not_avail", "starting_point", "table", "line", "ecam_info","relevant_sub_proc" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // Holds only the actions laid out in this body, in document order; it stays empty when
            // there are none.
            List<FOPS_action> l_ActionsDisplayed = new List<FOPS_action>();
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                if (l_Node.Name == "action")
                {
                    FOPS_action l_actual = new FOPS_action(l_Node, p_DUContext);
                    p_Top = l_actual.Perform(p_Top, p_Left, p_Width);
                    l_ActionsDisplayed.Add(l_actual);
                }
                else
                {
                    FOPS_ELEMENT l_Element = GetElementFromNode(l_Node);
                    p_Top = l_Element.Perform(p_Top, p_Left, p_Width);
                }
            }

            // Called after the loop with every laid-out action and the body's left and width, so
            // each action already has its final position, including actions separated by other
            // children.
            FOPS_action.DrawBorders(l_ActionsDisplayed, p_Left, p_Width);

            return p_Top + FOPS_StylesManager.SpaceAfter;
        }


    }
}
