/*
 * Draws a caution box: a narrow label column holding the word CAUTION beside a wide content column
 * where each child node is drawn in order. The method tracks the lowest bottom of the label and
 * the content. It then adds two empty Caution-style rows, one per column, sized to that height as
 * the box backgrounds, and returns just below the box.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_caution : FOPS_ELEMENT
    {
        public FOPS_caution(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "DD";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "normalproc", "description", "abnormalproc", "opsproc", "emergencyproc", "performance" };
            p_ParentElements = new List<string> { "comment", "descbody", "procdesc", "command", "perfbody" };
            p_ChildsList = new List<string> { "para", "unlist" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            int Bottom = p_Top;
            // The columns take one sixth and five sixths of the width by integer division, e.g. a
            // width of 605 gives 100 and 500, so up to 5 pixels are dropped.
            int SWith = p_Width / 6;
            int DWith = p_Width / 6 * 5;
            // The passed style is ignored; the background rows always use Caution.
            i_Style = FOPS_StyleEnum.Caution;
            ROW_Text LabelRow = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StylesManager.Styles[FOPS_StyleEnum.Caution_Label], "CAUTION", p_Top + 5, p_Left, SWith, 0);
            LabelRow.Height = LabelRow.Height + 10;
            LabelRow.Width = SWith;
            if (LabelRow.Bottom > Bottom)
                Bottom = LabelRow.Bottom;
            p_Left = LabelRow.Right;
            int CurTop = p_Top;
            foreach (XmlNode Node in p_SourceNode.ChildNodes)
                CurTop = FOPS_ELEMENT.GetElementFromNode(Node, p_DUContext).Perform(CurTop + 5, p_Left + 5, DWith - 10);
            if (CurTop > Bottom)
                Bottom = CurTop;

            ROW_Text row1 = Recordsets.RecordsetText.FOPS_AddRow(i_Style, "", p_Top, LabelRow.Left, SWith, -1);
            // The height runs from i_Top to 5 below Bottom, e.g. an i_Top of 100 and a Bottom of
            // 180 give 85.
            row1.Height = Bottom + 5 - i_Top;
            row1.Width = SWith;
            ROW_Text row2 = Recordsets.RecordsetText.FOPS_AddRow(i_Style, "", p_Top, p_Left, DWith, -1);
            row2.Height = Bottom + 5 - i_Top;
            row2.Width = DWith;

            return Bottom + FOPS_StylesManager.SpaceAfter;
        }
    }
}
