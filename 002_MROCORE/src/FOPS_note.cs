/*
 * Draws a note as an underlined italic "Note: " label with every child drawn in italic in a column
 * to its right. The label row does not move p_Top, so the first child starts on the label's line.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_note : FOPS_ELEMENT
    {
        public FOPS_note(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // These are set before the validity check, so an invalid node keeps them.
            p_ProcessedBy = "CR";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid) { return; }
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() {  "description", "functionrecoveryproc",
                                                    "normalproc",
                                                    "cdlitem",
                                                    "abnormalproc", "performance",
                                                        "limitation" , "summaryitem", "dispatchitem",
                                                        "opsproc" , "malfunctionassessment" };
            p_ParentElements = new List<string>() { "descbody", "inform",
                                                    "command", "item", "comment",
                                                    "requirement" , "perfbody",
                                                    "limitbody" , "triggering_conditions",
                                                    "procdesc" , "no_remark" , "no_go",
                                                    "functional_notes" , "as_required_by_regulation",
                                                    "malfunctionbody" , "dispatch_redirection", "dispatchitem",
                                                    "remark" , "equ_r" , "entry", "condbody" };
            p_ChildsList = new List<string>() { "para", "numlist", "unlist" , "desc_cond" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            ROW_Text row = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Underlined_italic, "Note: ", p_Top, p_Left, p_Width, 0);
            // Example: p_Left 20, p_Width 500 and a label 40 wide with Right 60 give content at
            // left 70 with width 450.
            int padding = 10;
            // The width is reduced by the label width and the padding, so the
            // content fits to the right of the label.
            p_Width = p_Width - row.Width - padding;
            p_Left = row.Right + padding;
            foreach (XmlNode node in p_SourceNode.ChildNodes)
            {
                // Every child is drawn with Italic, not with the caller's i_Style.
                p_Top = GetElementFromNode(node).Perform(p_Top, p_Left, p_Width, FOPS_StyleEnum.Italic);
            }
            // Returns the bottom of the last child, or the label's top when there are no children.
            return p_Top;
        }
    }
}
