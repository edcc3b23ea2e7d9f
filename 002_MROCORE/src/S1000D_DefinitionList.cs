/*
 * Renders an S1000D definition list as a two-column table with one header row, then one row per
 * definitionListItem holding its term text and definition text. It returns the vertical position
 * below the table.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_DefinitionList : S1000D_ELEMENT
    {
        public S1000D_DefinitionList(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, int i_Level)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            p_Level = i_Level;
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay refuses, nothing is drawn and the caller's top is handed back
            // unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            int Left = p_Top;
            int Top = p_Left;
            List<int> lWidth = new List<int>();
            // Each column gets a fifth of the available width, so a width of 500 gives two
            // 100-unit columns.
            lWidth.Add(p_Width / 5);
            lWidth.Add(p_Width / 5);
            S1000D_SimpleTable lSimpleTable = new S1000D_SimpleTable(Left, Top, lWidth);
            lSimpleTable.AddRow(S1000D_StyleEnum.SimpleTableHeader, new List<string>() { "Abbreviation", "Definition" }, false);
            foreach (XmlNode lNodeDefinitionListItem in p_SourceNode.SelectNodes("definitionListItem"))
            {
                lSimpleTable.AddRow(S1000D_StyleEnum.SimpleTableStandard, new List<string>() { lNodeDefinitionListItem.SelectSingleNode("listItemTerm").InnerText, lNodeDefinitionListItem.SelectSingleNode("listItemDefinition").InnerText }, CheckChangeMark(lNodeDefinitionListItem));

            }
            // The table's Perform result becomes the new top, so the next element starts beneath
            // the table.
            p_Top = lSimpleTable.Perform(null);
            return p_Top;
        }
    }
}
