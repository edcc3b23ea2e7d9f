/*
 * Renders a nested sub-procedure indented by the DU context's Indent. Each child is laid out in
 * order, and borders are then drawn around the action children collected along the way.
 */
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class FOPS_relevant_sub_proc : FOPS_ELEMENT
    {
        public FOPS_relevant_sub_proc(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // The validity check comes first here, so an invalid node gets none of these settings,
            // not even the processing tag or readiness.
            if (!p_isValid)
                return;
            p_ProcessedBy = "CR";
            p_isReady = true;
            p_RefLayout = "opsproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "opsproc" };
            p_ParentElements = new List<string>() { "procbody", "relevant_sub_proc" };
            p_ChildsList = new List<string>() { "inform", "action", "condition", "title", "action_block", "limit", "ex_conditions", "relevant_sub_proc" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            // Left moves in and width shrinks by the same amount, keeping the right edge fixed:
            // left 10, width 200 and Indent 5 give left 15 and width 195, with the right edge at
            // 210 in both cases.
            p_Left += p_DUContext.Indent;
            p_Width -= p_DUContext.Indent;

            List<FOPS_action> collect = new List<FOPS_action>();
            foreach (XmlNode nodec in p_SourceNode.ChildNodes)
            {
                if (nodec.Name == "action")
                {
                    FOPS_action tmp2 = new FOPS_action(nodec, p_DUContext);
                    p_Top = tmp2.Perform(p_Top, p_Left, p_Width);
                    collect.Add(tmp2);
                }
                else
                {
                    FOPS_ELEMENT tmp = GetElementFromNode(nodec);
                    p_Top = tmp.Perform(p_Top, p_Left, p_Width);
                }
            }
            // Borders are drawn once, after every child is placed, using the indented left and
            // width.
            FOPS_action.DrawBorders(collect, p_Left, p_Width);

            return p_Top + FOPS_StylesManager.SpaceAfter;
        }
    }
}
