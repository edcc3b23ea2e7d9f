/*
 * Places an item's values in the column areas the caller passes, so the caller sets both position
 * and width of each cell. The legend and the row are written in that order, and the row ends at
 * its tallest cell. The change mark is drawn after.
 */
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// One item of an IPD figure row: its legend when given, then a row in the columns of the
    /// row descriptor (item, part number, nomenclature, applicability, quantity). InfoItemCell is
    /// the item cell, which the catalog sequence number stretches over the items of its group.
    /// </summary>
    public class S1000D_ItemSeqNumber : S1000D_ELEMENT
    {
        private List<TalledorArea> m_Columns;
        private string m_Legend;
        private S1000D_StyleEnum m_LegendStyle;

        /// <summary>
        /// Read once from the partStatus attribute at construction, before any drawing.
        /// </summary>
        public string PartStatus = "";
        /// <summary>
        /// Starts as an empty ROW_Text, so it is not null when Perform returns early for an item
        /// that is not shown.
        /// </summary>
        public ROW_Text InfoItemCell = new ROW_Text();

        public S1000D_ItemSeqNumber(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, List<TalledorArea> i_Columns, string i_Legend, S1000D_StyleEnum i_LegendStyle)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            m_Columns = i_Columns;
            m_Legend = i_Legend;
            m_LegendStyle = i_LegendStyle;
            PartStatus = GetAttributeValue(p_SourceNode, "partStatus");
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            // The legend spans from the first column's left to the last column's right, ignoring
            // i_Left and i_Width; m_Columns needs at least one area.
            int l_Left = m_Columns[0].Left;
            int l_Width = m_Columns[m_Columns.Count - 1].Right - l_Left;
            if (m_Legend != "")
            {
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(m_LegendStyle, m_Legend, p_Top, l_Left, l_Width).Bottom;
            }

            // The item number comes from the parent's item attribute, falling back to this node's
            // itemSeqNumberValue.
            string l_Item = GetAttributeValue(p_SourceNode.ParentNode, "item");
            if (l_Item == "") { l_Item = GetAttributeValue(p_SourceNode, "itemSeqNumberValue"); }
            XmlNode l_PartRef = p_SourceNode.SelectSingleNode("partRef");
            string l_PartNumber = GetAttributeValue(l_PartRef, "partNumberValue");
            List<string> l_Values = new List<string>()
            {
                l_Item,
                (l_PartNumber != "") ? S1000D_LINK.GetPartLink(l_PartNumber, p_DMContext) : "",
                GetInnerText(p_SourceNode.SelectSingleNode("descendant::descrForPart")).Trim(),
                p_Applicability.ApplicText,
                GetInnerText(p_SourceNode.SelectSingleNode("quantityPerNextHigherAssy")).Trim()
            };

            int l_Bottom = p_Top;
            // Stops at the shorter of the columns and the five values. For example, four columns
            // drop the quantity, and extra columns stay empty.
            for (int l_Index = 0; l_Index < m_Columns.Count && l_Index < l_Values.Count; l_Index++)
            {
                ROW_Text l_Cell = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Cell_Standard, l_Values[l_Index], p_Top, m_Columns[l_Index].Left, m_Columns[l_Index].Width);
                l_Cell.Width = m_Columns[l_Index].Width;
                if (l_Index == 0) { InfoItemCell = l_Cell; }
                if (l_Cell.Bottom > l_Bottom) { l_Bottom = l_Cell.Bottom; }
            }
            // Example: cells starting at 100 and ending at 120, 135 and 110 give a new top of 135.
            p_Top = l_Bottom;
            PerformChangeMark();
            return p_Top;
        }
    }
}
