/*
 * Draws a procedure note: an underlined italic "Note: " label on its own line, then the children
 * below it in italic, indented to the label's right edge. Action children are also kept in a list.
 * After all children are drawn, that list goes to FOPS_action.DrawBorders with the indented left
 * and width.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_noteproc : FOPS_ELEMENT
    {
        public FOPS_noteproc(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // These are set before the validity check, so an invalid node keeps them.
            p_ProcessedBy = "CR";
            p_isReady = true;
            if (!p_isValid) { return; }
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() {
                                                        "abnormalproc",
                                                        "emergencyproc",
                                                        "normalproc",
                                                        "opsproc"
                                                  };

            p_ParentElements = new List<string>() {
                                                        "inform"
                                                  };

            p_ChildsList = new List<string>() {
                                                        "numlist",
                                                        "para",
                                                        "inform",
                                                        "action",
                                                        "limit",
                                                        "condition",
                                                        "unlist"
                                                  };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            // Unlike in FOPS_note, p_Top moves to the label's Bottom, so the content starts under
            // the label.
            p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Underlined_italic, "Note: ", p_Top, p_Left, p_Width, 0).Bottom;
            // The last row's right edge becomes the new left, and the width shrinks by the same
            // shift. For example, p_Left 20, p_Width 500 and a Right of 70 give left 70 and width
            // 450, keeping the right edge at 520.
            int padding = Recordsets.RecordsetText.LastRow.Right;
            p_Width -= padding - p_Left;
            p_Left = padding;

            List<FOPS_action> actions = new List<FOPS_action>();
            foreach (XmlNode node in p_SourceNode.ChildNodes)
            {
                if (node.Name == "action")
                {
                    // The action is built here instead of through GetElementFromNode, so the same
                    // object can be collected for DrawBorders.
                    FOPS_action action = new FOPS_action(node, p_DUContext);
                    p_Top = action.Perform(p_Top, p_Left, p_Width, FOPS_StyleEnum.Italic);
                    actions.Add(action);
                }
                else p_Top = GetElementFromNode(node).Perform(p_Top, p_Left, p_Width, FOPS_StyleEnum.Italic);
            }
            // This runs after the loop, so it gets every action. With no actions, it receives an
            // empty list.
            FOPS_action.DrawBorders(actions, p_Left, p_Width);
            return p_Top;
        }
    }
}
