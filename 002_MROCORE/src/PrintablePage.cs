using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// One printed page of the text. Rows are taken in document order and moved from the
    /// document's coordinates to the page's: the first row placed sits at the top of the page
    /// area. A table split over pages repeats its header and footer rows on each page. The page
    /// is written as the text recordset (TEXT_TEXT), so the print template shows it.
    /// </summary>
    public class PrintablePage : TalledorRecordset
    {
        /// <summary>
        /// The part of the page already filled: its bottom on the page, the bottom of its last
        /// row in the document, and its row count.
        /// </summary>
        public class Section
        {
            public int Bottom;
            public int OriginalBottom;
            public int Count;
        }

        public override string Name => "TEXT_TEXT";

        public int Index { get { return m_Index; } }
        public int Bottom { get { return m_Area.Bottom; } }
        public Section ContentSection { get { return m_ContentSection; } }
        /// <summary>
        /// True when the page goes on with a table begun on an earlier page.
        /// </summary>
        public bool TableExtension = false;
        public List<ROW_Text> Rows { get { return m_Rows; } }

        private TalledorArea m_Area;
        private int m_Index;
        private int m_Offset;
        private Section m_ContentSection = new Section();
        private List<ROW_Text> m_Rows = new List<ROW_Text>();
        private List<ROW_Text> m_TableFooter = new List<ROW_Text>();
        private int m_TableOffset;
        private int m_TableFooterHeight;

        public PrintablePage(TalledorArea i_Area, int i_TopReference, int i_Index)
        {
            m_Area = i_Area;
            m_Index = i_Index;
            m_Offset = i_Area.Top - i_TopReference;
            m_ContentSection.Bottom = i_Area.Top;
            m_ContentSection.OriginalBottom = i_TopReference;
        }

        /// <summary>
        /// Places the row below what the page holds; false when it would pass the bottom of the
        /// page (a first row always fits).
        /// </summary>
        public bool AddContent(ROW_Text i_Row)
        {
            if (m_ContentSection.Count == 0)
            {
                m_Offset = m_Area.Top - i_Row.Top;
            }
            int l_Top = i_Row.Top + m_Offset;
            if (m_ContentSection.Count > 0 && l_Top + i_Row.Height > m_Area.Bottom)
            {
                return false;
            }
            Place(i_Row, l_Top);
            return true;
        }

        /// <summary>
        /// Puts the table's header rows on the page, unless already there, so that a body row of
        /// the given top and height fits under them with the footer; false when it does not fit.
        /// </summary>
        public bool SetTableHeaderFooter(List<ROW_Text> i_HeaderRows, List<ROW_Text> i_FooterRows, int i_Top, int i_Height)
        {
            if (m_TableFooter.Count == 0 && (i_HeaderRows.Count > 0 || i_FooterRows.Count > 0) && !m_Rows.Exists(r => i_HeaderRows.Contains(r)))
            {
                int l_HeaderTop = i_HeaderRows.Count > 0 ? i_HeaderRows[0].Top : i_Top;
                int l_HeaderBottom = l_HeaderTop;
                foreach (ROW_Text l_Row in i_HeaderRows)
                    l_HeaderBottom = Math.Max(l_HeaderBottom, l_Row.Bottom);
                m_TableFooterHeight = 0;
                foreach (ROW_Text l_Row in i_FooterRows)
                    m_TableFooterHeight = Math.Max(m_TableFooterHeight, l_Row.Bottom - i_FooterRows[0].Top);
                if (m_ContentSection.Bottom + (l_HeaderBottom - l_HeaderTop) + i_Height + m_TableFooterHeight > m_Area.Bottom && m_ContentSection.Count > 0)
                {
                    return false;
                }
                int l_Shift = m_ContentSection.Bottom - l_HeaderTop;
                foreach (ROW_Text l_Row in i_HeaderRows)
                    Place(new ROW_Text(l_Row), l_Row.Top + l_Shift);
                m_TableOffset = m_ContentSection.Bottom - i_Top;
                m_TableFooter = new List<ROW_Text>(i_FooterRows);
                return true;
            }
            return m_ContentSection.Bottom + i_Height + m_TableFooterHeight <= m_Area.Bottom || m_ContentSection.Count == 0;
        }

        /// <summary>
        /// Places a body row of the table under the rows already there; false when it and the
        /// footer would pass the bottom of the page.
        /// </summary>
        public bool TableBodyAddContent(ROW_Text i_Row)
        {
            int l_Top = Math.Max(i_Row.Top + m_TableOffset, m_ContentSection.Count > 0 ? m_ContentSection.Bottom - i_Row.Height : m_Area.Top);
            if (i_Row.Top + m_TableOffset < m_ContentSection.Bottom && m_ContentSection.Count > 0)
            {
                l_Top = i_Row.Top + m_TableOffset;
            }
            if (l_Top + i_Row.Height + m_TableFooterHeight > m_Area.Bottom && m_ContentSection.Count > 0)
            {
                return false;
            }
            Place(i_Row, l_Top);
            return true;
        }

        private void Place(ROW_Text i_Row, int i_Top)
        {
            ROW_Text l_Row = new ROW_Text(i_Row);
            l_Row.Top = i_Top;
            m_Rows.Add(l_Row);
            m_ContentSection.Count++;
            if (l_Row.Bottom > m_ContentSection.Bottom)
            {
                m_ContentSection.Bottom = l_Row.Bottom;
                m_ContentSection.OriginalBottom = i_Row.Bottom;
            }
        }

        public override void Clean()
        {
            m_Rows.Clear();
        }

        public override void Init()
        {
        }

        /// <summary>
        /// Writes the page's rows, and the footer of a table that goes on, as the text recordset.
        /// </summary>
        public override void XMLWrite()
        {
            int l_FooterTop = m_ContentSection.Bottom;
            List<ROW_Text> l_Rows = new List<ROW_Text>(m_Rows);
            if (m_TableFooter.Count > 0)
            {
                int l_Shift = l_FooterTop - m_TableFooter[0].Top;
                foreach (ROW_Text l_Footer in m_TableFooter)
                {
                    ROW_Text l_Row = new ROW_Text(l_Footer);
                    l_Row.Top = l_Footer.Top + l_Shift;
                    l_Rows.Add(l_Row);
                }
            }
            BeginWrite();
            foreach (ROW_Text l_Row in l_Rows)
            {
                l_Row.XMLWrite(p_RSWriter);
            }
            EndWrite();
        }
    }
}
