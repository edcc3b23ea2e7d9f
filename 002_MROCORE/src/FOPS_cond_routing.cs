/*
 * Renders a conditional routing as a vertical stack of its child nodes, each converted by
 * GetElementFromNode and performed with the same left and width. The top returned by one child
 * feeds the next, and the last bottom goes back to the caller.
 */
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class FOPS_cond_routing : FOPS_ELEMENT
    {
        public FOPS_cond_routing(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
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
            // The allowed parent is routing, and intro and complementary_actions are the listed
            // children, though Perform itself iterates all child nodes without filtering by this
            // list.
            p_ParentElements = new List<string>() { "routing" };
            p_ChildsList = new List<string>() { "intro", "complementary_actions" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            foreach (XmlNode oNode in p_SourceNode.ChildNodes)
            {
                p_Top = this.GetElementFromNode(oNode).Perform(p_Top, p_Left, p_Width);
            }
            return p_Top;
        }
    }
}
