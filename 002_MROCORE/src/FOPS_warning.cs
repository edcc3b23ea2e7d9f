/*
 * Draws a warning as two side-by-side columns. The WARNING label fills the left sixth of the
 * width, and the children are stacked in the area to its right. Two empty warning-styled rows are
 * then added, one spanning each column from the top down to whichever column ends lower.
 */
using static MRO.CORE.Recordsets;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_warning : FOPS_ELEMENT
    {
        public FOPS_warning(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "DD";
            p_isReady = true;
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "description", "summaryitem", "abnormalproc", "emergencyproc", "opsproc" };
            p_ParentElements = new List<string>() { "descbody", "command", "comment" };
            p_ChildsList = new List<string>() { "para", "unlist" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            int pnBottomNew;
            int pnBottomMax;
            int plColumnWidth;
            int plColumnStart2;
            pnBottomMax = p_Top;
            // Column widths are in sixths. A width of 600 gives a 100-wide label column and a
            // 500-wide content column; the division happens before the multiplication.
            plColumnWidth = p_Width / 6;
            plColumnStart2 = p_Width / 6 * 5;

            i_Style = FOPS_StyleEnum.Warning;
            ROW_Text poRecord;
            poRecord = RecordsetText.FOPS_AddRow(FOPS_StylesManager.Styles[FOPS_StyleEnum.Warning_Label], "WARNING", p_Top + 5, p_Left, plColumnWidth, 0);
            poRecord.Height = poRecord.Height + 10;
            poRecord.Width = plColumnWidth;

            if (poRecord.Bottom > pnBottomMax)
                pnBottomMax = poRecord.Bottom;
            // Children start at the label's right edge. pnBottomMax tracks the lowest bottom seen
            // so far.
            p_Left = poRecord.Right;

            // Display Childs
            pnBottomNew = p_Top;
            foreach (var oNode in this.p_SourceNode.ChildNodes)
            {
                // Each child starts 5 below the previous bottom, is inset by 5, and is 10 narrower
                // than the content column.
                pnBottomNew = GetElementFromNode((XmlNode)oNode, p_DUContext).Perform(pnBottomNew + 5, p_Left + 5, plColumnStart2 - 10);
            }

            if (pnBottomNew > pnBottomMax)
                pnBottomMax = pnBottomNew;

            poRecord = RecordsetText.FOPS_AddRow(i_Style, "", p_Top, poRecord.Left, plColumnWidth, -1);
            // The height runs from the original i_Top down to 5 below the lowest bottom of the
            // label or the children.
            poRecord.Height = pnBottomMax + 5 - i_Top;
            poRecord.Width = plColumnWidth;

            poRecord = RecordsetText.FOPS_AddRow(i_Style, "", p_Top, p_Left, plColumnStart2, -1);
            poRecord.Height = pnBottomMax + 5 - i_Top;
            poRecord.Width = plColumnStart2;
            // The caller continues below the lowest column plus the style manager's shared
            // spacing.
            return pnBottomMax + FOPS_StylesManager.SpaceAfter;
        }
    }
}
