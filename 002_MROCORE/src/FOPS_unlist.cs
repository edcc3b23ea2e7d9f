/*
 * Lays out a list element. It draws the title first, then walks the child nodes in document order.
 * Paragraphs are drawn at the current margin, and items are indented and marked with a bullet
 * chosen from the bulltype attribute. Each child's Perform returns a new top, which the next child
 * uses, so p_Top carries the running vertical position.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_unlist : FOPS_ELEMENT
    {
        public FOPS_unlist(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // The processing marker, ready flag and perform-only mode are set before the validity
            // check, so even an invalid node keeps them.
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc", "emergencyproc", "approbation", "description", "normalproc", "cdlitem", "abnormalproc", "performance", "limitation", "summaryitem", "opsproc", "dispatchitem", "malfunctionassessment" };
            p_ParentElements = new List<string>() { "command", "procdesc", "item", "reason_for_issue", "descbody", "warningproc", "inform", "other_inhib", "perfo", "entry", "perfbody", "limitbody", "condbody", "warning", "example", "summary_inform", "comment", "note", "applicable_to", "caution", "requirement", "equ_r", "noteproc" };
            p_ChildsList = new List<string>() { "item", "para", "title" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // The title is rendered above all children, and the loop below ignores title nodes, so
            // it is not drawn twice.
            var titleNode = p_SourceNode.SelectSingleNode("title");
            var titleObject = new FOPS_title(titleNode, p_DUContext);
            p_Top = titleObject.Perform(p_Top, p_Left, p_Width);
            // Display Childs

            var indentIncr = p_DUContext.Indent / 2;
            string strBullType = "";

            // A missing or unknown bulltype gives an empty bullet string; for example, "circle"
            // yields no marker.
            string strType = GetAttribute("bulltype", "").ToLower();
            switch (strType)
            {

                case "bullet":
                    strBullType = "•"; break;
                case "ndash":
                    strBullType = "-"; break;
                case "square":
                    strBullType = "▪"; break;
                default:
                    strBullType = ""; break;
            }

            // Only para and item children are drawn. Any other child name falls through the switch
            // and adds no height.
            foreach (XmlNode iNode in p_SourceNode.ChildNodes)
            {

                strType = iNode.Name;
                switch (strType)
                {
                    case "para":
                        {
                            var oP = new FOPS_para(iNode, p_DUContext);
                            p_Top = oP.Perform(p_Top, p_Left, p_Width);
                            break;
                        }

                    case "item":
                        {
                            int lLeft;
                            int lWidth;

                            // Items move right by half the document indent and lose the same
                            // width. For example, Indent 20, left 100 and width 500 give left 110
                            // and width 490.
                            lLeft = p_Left + indentIncr;
                            lWidth = p_Width - indentIncr;

                            var oP = new FOPS_item(iNode, p_DUContext);
                            p_Top = oP.Perform(p_Top, lLeft, lWidth, strBullType);
                            break;
                        }
                }
            }
            // The returned value is the bottom of the last drawn child, or the title's bottom if
            // no child was drawn.
            return p_Top;
        }
    }
}
