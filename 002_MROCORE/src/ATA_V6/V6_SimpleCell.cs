/*
 * Wraps lists of strings or elements as cell content, and lays out a sub-table of text items as
 * stacked rows. SimpleCell_SubTable collects items through Add, then Perform appends one row per
 * item to the shared text recordset and sets each new row to the given width.
 */
using System.Collections.Generic;

namespace MRO.CORE.ATA_V6
{
    public class SimpleCell_ContentListString
    {
        private List<string> m_ContentList;
        public List<string> ContentList { get { return m_ContentList; } }

        public SimpleCell_ContentListString(List<string> i_ContentList)
        {
            // Keeps the caller's list reference, so later changes to that list show through
            // ContentList.
            m_ContentList = i_ContentList;
        }
    }

    public class SimpleCell_ContentListElement
    {
        private List<ATA_ELEMENT> m_ContentList;
        public List<ATA_ELEMENT> ContentList { get { return m_ContentList; } }

        public SimpleCell_ContentListElement(List<ATA_ELEMENT> i_ContentList)
        {
            m_ContentList = i_ContentList;
        }
    }

    public class SimpleCell_SubTable : ATA_ELEMENT
    {
        private List<string> m_List = new List<string>();

        public SimpleCell_SubTable() : base(null, null) { }

        public void Add(string l_Item)
        {
            m_List.Add(l_Item);
        }

        /// <summary>
        /// Returns the bottom of the last row added, or i_Top unchanged when there are no items.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (m_List.Count == 0)
                return i_Top;

            // The row count before adding marks where this table's rows start, so only they get
            // widened below.
            int l_RowIndex = Recordsets.RecordsetText.Rows.Count;

            p_Top = ATA_ELEMENT.AddRow(StyleEnum.Default, m_List[0], i_Top + 5, i_Left, i_Width, 0).Bottom;

            // Each later item sits 5 below the previous bottom and uses the top-only cell style.
            for (int i = 1; i < m_List.Count; i++)
                p_Top = ATA_ELEMENT.AddRow(StyleEnum.Cell_TopOnly, m_List[i], p_Top + 5, i_Left, i_Width, 0).Bottom;

            for (int i = l_RowIndex; i < Recordsets.RecordsetText.Rows.Count; i++)
                Recordsets.RecordsetText.Rows[i].Width = i_Width;

            return p_Top;
        }
    }
}
