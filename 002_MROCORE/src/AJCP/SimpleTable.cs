using System;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// A table of SimpleRow laid out from a fixed top and left. Column widths are given in percent
    /// of a width, as absolute widths, or as a number of equal columns. A row added with
    /// USING_SPEC takes the column styles set by SetStyles.
    /// </summary>
    public class SimpleTable
    {
        private int m_Top;
        private int m_Left;
        private List<int> m_ColumnWidths = new List<int>();
        private List<StyleEnum> m_ColumnStyles = null;
        private List<SimpleRow> m_Rows = new List<SimpleRow>();

        /// <summary>
        /// Page-split setting kept with the table for the print layout.
        /// </summary>
        public bool isSecable = true;

        public List<SimpleRow> Rows { get { return m_Rows; } }

        public SimpleTable(int i_Top, int i_Left, int i_Width, List<double> i_Percents)
        {
            m_Top = i_Top;
            m_Left = i_Left;
            foreach (double l_Percent in i_Percents)
            {
                m_ColumnWidths.Add((int)Math.Floor(i_Width * l_Percent / 100d));
            }
        }

        public SimpleTable(int i_Top, int i_Left, int i_Width, int i_ColumnsNb)
        {
            m_Top = i_Top;
            m_Left = i_Left;
            for (int i = 0; i < i_ColumnsNb; i++)
            {
                m_ColumnWidths.Add(i_Width / i_ColumnsNb);
            }
        }

        public SimpleTable(int i_Top, int i_Left, List<int> i_Widths)
        {
            m_Top = i_Top;
            m_Left = i_Left;
            m_ColumnWidths.AddRange(i_Widths);
        }

        public void SetStyles(List<StyleEnum> i_Styles)
        {
            m_ColumnStyles = i_Styles;
        }

        public void AddRow(StyleEnum i_Style, List<string> i_Contents)
        {
            AddRow(i_Style, i_Contents.ConvertAll<object>(l_Content => l_Content));
        }

        /// <summary>
        /// One cell a column, in order; contents beyond the last column are left out.
        /// </summary>
        public void AddRow(StyleEnum i_Style, List<object> i_Contents)
        {
            SimpleRow l_Row = new SimpleRow();
            int l_Left = m_Left;
            for (int i = 0; i < i_Contents.Count && i < m_ColumnWidths.Count; i++)
            {
                StyleEnum l_Style = i_Style;
                if (i_Style == StyleEnum.USING_SPEC && m_ColumnStyles != null && i < m_ColumnStyles.Count)
                {
                    l_Style = m_ColumnStyles[i];
                }
                l_Row.Cells.Add(new SimpleCell(l_Style, i_Contents[i], l_Left, m_ColumnWidths[i], TableModeEnum.Body));
                l_Left += m_ColumnWidths[i];
            }
            m_Rows.Add(l_Row);
        }

        /// <summary>
        /// Lays the rows out one below the other and returns the bottom of the last one.
        /// </summary>
        public int Perform(AJCP_DU i_DUContext)
        {
            int l_Top = m_Top;
            foreach (SimpleRow l_Row in m_Rows)
            {
                l_Top = l_Row.Perform(l_Top, i_DUContext);
            }
            return l_Top;
        }
    }
}
