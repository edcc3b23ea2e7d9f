/*
 * Draws a task summary table. It has a title, four header cells stacked on the left, and one
 * column per reqPersons/personnel entry holding that person's values in the matching rows. The
 * headers share one width: the widest label plus the default font size. The width that remains is
 * split evenly among the personnel columns. The procedure duration is read once and handed to
 * every S1000D_Personnel. Perform returns the bottom of the last header plus the style spacing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class S1000D_TaskSummary : S1000D_ELEMENT
    {
        public S1000D_TaskSummary(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
                : base(i_Node, i_DMContext, i_ParentApplicability)
        { }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay refuses, nothing is drawn and the caller's top comes back
            // unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            //Title
            p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Table_Title, "Task Summary.", p_Top, p_Left, p_Width, 0).Bottom;
            p_Top += S1000D_StylesManager.SpaceAfter;

            ROW_Text lRow1 = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Cell_Specific, "Manhours", p_Top, p_Left, p_Width);
            // Each header is 10 units taller than its text needs, and the value cells copy this
            // height.
            lRow1.Height += 10;
            int lRowHeaderWidth = lRow1.Width;

            ROW_Text lRow2 = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Cell_Specific, "Minimum Number of Person", lRow1.Bottom, p_Left, p_Width);
            lRow2.Height += 10;
            // Moved up 2 so each header overlaps the row above it by 2 units.
            lRow2.Top -= 2;
            if (lRowHeaderWidth < lRow2.Width)
                lRowHeaderWidth = lRow2.Width;

            ROW_Text lRow3 = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Cell_Specific, "Elapsed Time", lRow2.Bottom, p_Left, p_Width);
            lRow3.Height += 10;
            lRow3.Top -= 2;
            if (lRowHeaderWidth < lRow3.Width)
                lRowHeaderWidth = lRow3.Width;

            ROW_Text lRow4 = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Cell_Specific, "Skills", lRow3.Bottom, p_Left, p_Width);
            lRow4.Height += 10;
            lRow4.Top -= 2;
            if (lRowHeaderWidth < lRow4.Width)
                lRowHeaderWidth = lRow4.Width;

            // For example, label widths of 80, 150, 90 and 60 with font size 10 give headers 160
            // wide.
            lRowHeaderWidth += S1000D_StylesManager.Styles[S1000D_StyleEnum.Default].FontSize;
            lRow1.Width = lRowHeaderWidth;
            lRow2.Width = lRowHeaderWidth;
            lRow3.Width = lRowHeaderWidth;
            lRow4.Width = lRowHeaderWidth;
            // Later columns start right of the headers, within the width that remains.
            p_Left += lRowHeaderWidth;
            p_Width -= lRowHeaderWidth;

            String lProcedureDuration = "";
            XmlNode lTaskDuration = p_SourceNode.SelectSingleNode("productionMaintData/taskDuration");
            // The string is built only when unitOfMeasure exists. For example, procedureDuration
            // "3" and unitOfMeasure "h" give "3 h".
            if (lTaskDuration != null && lTaskDuration.Attributes["unitOfMeasure"] != null)
                lProcedureDuration = lTaskDuration.Attributes["procedureDuration"].Value + " " + lTaskDuration.Attributes["unitOfMeasure"].Value;

            List<S1000D_Personnel> lListPersonnel = new List<S1000D_Personnel>();
            foreach (XmlNode lNode in p_SourceNode.SelectNodes("reqPersons/personnel"))
                lListPersonnel.Add(new S1000D_Personnel(lNode, lProcedureDuration));

            // Integer division, so 500 units shared by 3 personnel give 166 each and 2 units stay
            // unused. With no personnel the loop draws nothing.
            int lRowWidth = lListPersonnel.Count > 0 ? p_Width / lListPersonnel.Count : p_Width;
            // Starts 2 units left so the first column overlaps the header edge.
            int lPositionLeft = p_Left - 2;
            foreach (S1000D_Personnel lPersonnel in lListPersonnel)
            {
                RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Cell_Standard, lPersonnel.ManHours, lRow1.Top, lPositionLeft, lRowWidth);
                // The header's height and the fixed column width are forced onto each cell so that
                // every row lines up.
                RecordsetText.LastRow.Height = lRow1.Height;
                RecordsetText.LastRow.Width = lRowWidth;

                RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Cell_Standard, lPersonnel.MinPers, lRow2.Top, lPositionLeft, lRowWidth);
                RecordsetText.LastRow.Height = lRow2.Height;
                RecordsetText.LastRow.Width = lRowWidth;

                RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Cell_Standard, lPersonnel.ElapsedTime, lRow3.Top, lPositionLeft, lRowWidth);
                RecordsetText.LastRow.Height = lRow3.Height;
                RecordsetText.LastRow.Width = lRowWidth;

                RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Cell_Standard, lPersonnel.Skills, lRow4.Top, lPositionLeft, lRowWidth);
                RecordsetText.LastRow.Height = lRow4.Height;
                RecordsetText.LastRow.Width = lRowWidth;

                lPositionLeft += lRowWidth;
            }

            // Taken from the last header alone, because every value cell in that row has the same
            // height.
            p_Top = lRow4.Bottom + S1000D_StylesManager.SpaceAfter;
            return p_Top;
        }
    }
}
