/*
 * Renders a complementary-actions container by turning each child XML node into an element through
 * GetElementFromNode and performing it in document order. Each child starts at the bottom returned
 * by the previous one, so the block grows downward and the final bottom is returned.
 */
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class FOPS_complementary_actions : FOPS_ELEMENT
    {
        public FOPS_complementary_actions(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "malfunctionassessment";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "malfunctionassessment" };
            p_ParentElements = new List<string>() { "cond_routing", "dispatch_assessment" };
            p_ChildsList = new List<string>() { "ext_action", "para", "command", "affectedsystem", "comment" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            // Every child node is dispatched, including any text or comment nodes;
            // GetElementFromNode decides which element each one becomes.
            foreach (XmlNode oNode in p_SourceNode.ChildNodes)
            {
                p_Top = this.GetElementFromNode(oNode).Perform(p_Top, p_Left, p_Width); ;
            }
            return p_Top;
        }
    }
}
