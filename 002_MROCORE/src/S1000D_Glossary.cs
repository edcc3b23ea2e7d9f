/*
 * Draws a glossary as a two-column table: a gray header with Abbreviation and Definition, then one
 * row per definitionListItem with the term on the left and its paragraphs on the right. Each row's
 * cells are sized after the paragraphs are drawn, so both columns match the taller of term and
 * definition.
 */
using System.Collections.Generic;
using System.Xml;
using Android.Widget;
using Android.Graphics;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class S1000D_Glossary : S1000D_ELEMENT
    {
        public S1000D_Glossary(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability) { }

        override public int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            XmlNodeList listItemDefinitionNodes = p_SourceNode.SelectNodes("definitionListItem");
            if (listItemDefinitionNodes.Count == 0)
                return i_Top;

            var areas = new List<TalledorArea>();
            areas.Add(new TalledorArea { Left = p_Left, Width = (p_Width * 20) / 100 });
            // The columns take 20 and 80 percent of the width with integer division. The right
            // column starts 2 units inside the left one, so their borders overlap.
            areas.Add(new TalledorArea { Left = areas[0].Right - 2, Width = (p_Width * 80) / 100 });

            int table_type_style = 39; // Table_Gray

            S1000D_SimpleTable solidTable = new S1000D_SimpleTable(p_Top, p_Left, new List<int>() { areas[0].Width, areas[1].Width });
            solidTable.AddRow((S1000D_StyleEnum)table_type_style, new List<string>() { "Abbreviation", "Definition" }, false);

            p_Top = solidTable.Perform();

            foreach (XmlNode listItemDefinitionNode in listItemDefinitionNodes)
            {
                var textCell1 = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Cell_Standard, listItemDefinitionNode.SelectSingleNode("listItemTerm").InnerText, p_Top, areas[0].Left, areas[0].Width);
                var textCell2 = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Cell_Standard, " ", p_Top, areas[1].Left, areas[1].Width);

                // Taken after both cells are added, so the rows from here on are the ones the
                // paragraphs draw.
                int startRowID = Recordsets.RecordsetText.Rows.Count;

                // Paragraphs start 2 below the row top and are inset by 4 on each side of the
                // definition column.
                int h = p_Top + 2;
                foreach (XmlNode defNode in listItemDefinitionNode.SelectNodes("listItemDefinition/para"))
                    h = new S1000D_Para(defNode, p_DMContext, p_Applicability).Perform(h, areas[1].Left + 4, areas[1].Width - 8);

                // Row height is the larger of paragraph height and term height, plus 4. For
                // example, paragraphs from top 100 to 150 with a 30-high term give 54.
                int desiredHeight = h - p_Top;
                if (desiredHeight < textCell1.Height)
                    desiredHeight = textCell1.Height;
                desiredHeight += 4;

                textCell1.Width = areas[0].Width;
                textCell1.Height = desiredHeight;

                textCell2.Width = areas[1].Width;
                textCell2.Height = desiredHeight;

                // Raising the paragraph rows' ZOrder keeps them drawn above the resized definition
                // cell.
                for (int y = startRowID; y < Recordsets.RecordsetText.Rows.Count; ++y)
                    Recordsets.RecordsetText.Rows[y].ZOrder++;

                // Starting the next row 2 above the cell bottom makes adjacent row borders
                // overlap.
                p_Top = textCell2.Bottom - 2;
            }

            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "  ", p_Top, p_Left, p_Width).Bottom;

            return p_Top;
        }
    }
}
