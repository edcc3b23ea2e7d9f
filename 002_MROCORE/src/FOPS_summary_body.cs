/*
 * Defines summary_body, the container inside a summaryitem or summary_condition that holds
 * actions, informs, status info, limits and nested conditions. Perform draws every child node in
 * document order. Each child's returned top is passed on as the next one's start.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_summary_body : FOPS_ELEMENT
    {
        public FOPS_summary_body(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            if (!p_isValid) return;
            p_RefLayout = "summaryitem";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "summaryitem" };
            // summary_condition also lists summary_body as a child, so the two can nest
            // recursively to any depth.
            p_ParentElements = new List<string>() { "summaryitem", "summary_condition" };
            p_ChildsList = new List<string> { "action", "summary_inform", "summary_status_info", "limit", "summary_condition", "ex_summary_conditions" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // Iteration on xmlnode children (childnodes uses index as reference)
            foreach (XmlNode x_Node in p_SourceNode.ChildNodes)
            {
                // No spacing is added between children here, unlike ex_summary_conditions. Any gap
                // must come from the child elements themselves.
                p_Top = GetElementFromNode(x_Node).Perform(p_Top, p_Left, p_Width);
            }

            return p_Top;
        }

    }
}
