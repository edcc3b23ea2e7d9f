/*
 * Draws a warning block. A WARNING label sits in a left column one sixth of the width wide, and
 * the node's children are stacked in the remaining five sixths. Two background rows are added
 * behind the columns, and the method returns the bottom plus the style spacing.
 */
using System;
using TALLEDOR.WRTL;
using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE
{
    public class FOPS_warningproc : FOPS_ELEMENT
    {
        public FOPS_warningproc(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // These are set before the validity check, so they apply even to an invalid node.
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            if (!p_isValid)
                return;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<String>() { "normalproc", "abnormalproc", "opsproc", "emergencyproc" };
            p_ParentElements = new List<String>() { "inform" };
            p_ChildsList = new List<String>() { "unlist", "para", "inform" };
        }




        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {

            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            int Bottom = p_Top;

            // Integer division: a width of 600 gives a 100 label column and a 500 text column, and
            // 601 gives the same, dropping one pixel.
            int posx_txt = (int)(p_Width / 6);
            int dx_txt = (int)(p_Width / 6 * 5);

            // The caller's style is replaced, so the background rows below use Warning.
            i_Style = FOPS_StyleEnum.Warning;

            ROW_Text Row = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StylesManager.Styles[FOPS_StyleEnum.Warning_Label], "WARNING", p_Top + 5, p_Left, posx_txt, 0);
            Row.Height = Row.Height + 10;
            Row.Width = posx_txt;
            if (Row.Bottom > Bottom) Bottom = Row.Bottom;

            // Children start at the label's right edge, not at the original left.
            p_Left = Row.Right;
            int rb_pos = p_Top;

            foreach (XmlNode ChildNode in p_SourceNode.ChildNodes)
            {
                // Each child's returned position, plus 5, becomes the next child's top, and each
                // child is inset 5 on both sides of the text column.
                rb_pos = FOPS_ELEMENT.GetElementFromNode(ChildNode, p_DUContext).Perform(rb_pos + 5, p_Left + 5, dx_txt - 10);
            }
            if (rb_pos > Bottom) Bottom = rb_pos;

            // Background
            ROW_Text Row_left = Recordsets.RecordsetText.FOPS_AddRow(i_Style, "", p_Top, Row.Left, posx_txt, -1);
            // For example, i_Top 100 and Bottom 180 give a height of 85.
            Row_left.Height = Bottom + 5 - i_Top;
            Row_left.Width = posx_txt;

            ROW_Text Row_text = Recordsets.RecordsetText.FOPS_AddRow(i_Style, "", p_Top, p_Left, dx_txt, -1);
            Row_text.Height = Bottom + 5 - i_Top;
            Row_text.Width = dx_txt;


            return Bottom + FOPS_StylesManager.SpaceAfter;
        }
    }


}
