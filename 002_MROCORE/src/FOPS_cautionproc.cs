/*
 * Draws a caution procedure box the same way as a caution: a CAUTION label in a one-sixth column,
 * child elements in the five-sixths column, then two empty Caution-style rows sized to the taller
 * column. Here the children start level with the label's top and follow each other directly,
 * without a 5-pixel gap between them.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_cautionproc : FOPS_ELEMENT
    {
        public FOPS_cautionproc(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "DD";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "abnormalproc", "opsproc" };
            p_ParentElements = new List<string> { "inform" };
            p_ChildsList = new List<string> { "para", "action", "inform", "action_block" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            int Bottom = p_Top;
            int SWith = p_Width / 6;
            int DWith = p_Width / 6 * 5;
            // This overrides whatever style the caller passed.
            i_Style = FOPS_StyleEnum.Caution;
            ROW_Text LabelRow = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StylesManager.Styles[FOPS_StyleEnum.Caution_Label], "CAUTION", p_Top + 5, p_Left, SWith, 0);
            LabelRow.Height = LabelRow.Height + 10;
            LabelRow.Width = SWith;
            if (LabelRow.Bottom > Bottom)
                Bottom = LabelRow.Bottom;
            p_Left = LabelRow.Right;
            // The label's top is p_Top + 5, so the first child starts at that height.
            int CurTop = LabelRow.Top;
            foreach (XmlNode Node in p_SourceNode.ChildNodes)
                CurTop = FOPS_ELEMENT.GetElementFromNode(Node, p_DUContext).Perform(CurTop, p_Left + 5, DWith - 10);
            // Bottom becomes the greater of the label bottom and the content end, so short content
            // still leaves room for the enlarged label.
            if (CurTop > Bottom)
                Bottom = CurTop;

            ROW_Text row1 = Recordsets.RecordsetText.FOPS_AddRow(i_Style, "", p_Top, LabelRow.Left, SWith, -1);
            row1.Height = Bottom + 5 - i_Top;
            row1.Width = SWith;
            ROW_Text row2 = Recordsets.RecordsetText.FOPS_AddRow(i_Style, "", p_Top, p_Left, DWith, -1);
            row2.Height = Bottom + 5 - i_Top;
            row2.Width = DWith;

            return Bottom + FOPS_StylesManager.SpaceAfter;
        }
    }
}
