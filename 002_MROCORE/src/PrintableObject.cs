/*
 * Lays out positioned text rows and tables onto a growing list of printed pages. Each object's
 * Dispatch adds its rows to the page at io_PageIndex and advances that index by reference when it
 * breaks or overflows, so the caller threads one index through all objects in order. CreatePage
 * fills in any missing pages first. The comparer gives that order: top to bottom, taller first,
 * then left to right. Tables keep header and footer rows apart so they are set again on each page
 * the body spills onto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public abstract class PrintableObject
    {
        public abstract int Top { get; }
        public abstract int Left { get; }
        public abstract int Bottom { get; }

        public abstract void Dispatch(List<PrintablePage> i_OutputPagesList, TalledorArea i_FirstPageArea, TalledorArea i_PairPagesArea, TalledorArea i_ImpairPagesArea, ref int io_PageIndex);

        /// <summary>
        /// Appends pages until index i_PageIndex exists and leaves existing pages alone. Page 0
        /// uses the first-page area, even indices the pair area and odd ones the impair area. For
        /// example, with 1 page and index 3, pages 1 (impair), 2 (pair) and 3 (impair) are added,
        /// all with the same top reference.
        /// </summary>
        protected void CreatePage(List<PrintablePage> i_OutputPagesList, TalledorArea i_FirstPageArea, TalledorArea i_PairPagesArea, TalledorArea i_ImpairPagesArea, int i_TopReference, int i_PageIndex)
        {
            if (i_OutputPagesList.Count <= i_PageIndex)
            {
                for (int l_I = i_OutputPagesList.Count; l_I <= i_PageIndex; l_I++)
                {
                    if (l_I == 0)
                        i_OutputPagesList.Add(new PrintablePage(i_FirstPageArea, i_TopReference, l_I));
                    else if (l_I % 2 == 0)
                        i_OutputPagesList.Add(new PrintablePage(i_PairPagesArea, i_TopReference, l_I));
                    else
                        i_OutputPagesList.Add(new PrintablePage(i_ImpairPagesArea, i_TopReference, l_I));
                }
            }
        }
    }

    public class PrintableObjectComparer : IComparer<PrintableObject>
    {
        /// <summary>
        /// Orders by Top ascending, then by Bottom descending so the taller of two objects starting
        /// together comes first, then by Left ascending.
        /// </summary>
        public int Compare(PrintableObject i_Obj1, PrintableObject i_Obj2)
        {
            if (i_Obj1.Top > i_Obj2.Top)
                return 1;
            else if (i_Obj1.Top < i_Obj2.Top)
                return -1;
            else
            {
                if (i_Obj1.Bottom < i_Obj2.Bottom)
                    return 1;
                else if (i_Obj1.Bottom > i_Obj2.Bottom)
                    return -1;
                else
                {
                    if (i_Obj1.Left > i_Obj2.Left)
                        return 1;
                    else if (i_Obj1.Left < i_Obj2.Left)
                        return -1;
                    else
                        return 0;
                }
            }
        }
    }

    public class PrintableText : PrintableObject
    {
        public override int Top { get { return m_Row.Top; } }
        public override int Left { get { return m_Row.Left; } }
        public override int Bottom { get { return m_Row.Bottom; } }

        private ROW_Text m_Row;

        public PrintableText(ROW_Text i_Row)
        {
            m_Row = i_Row;
        }

        /// <summary>
        /// PageBreak is tested before SectionBreak; either one only opens the next page and returns
        /// without adding the row's content.
        /// </summary>
        public override void Dispatch(List<PrintablePage> i_OutputPagesList, TalledorArea i_FirstPageArea, TalledorArea i_PairPagesArea, TalledorArea i_ImpairPagesArea, ref int io_PageIndex)
        {
            CreatePage(i_OutputPagesList, i_FirstPageArea, i_PairPagesArea, i_ImpairPagesArea, m_Row.Top, io_PageIndex);

            if (m_Row.PageBreak)
            {
                io_PageIndex++;
                CreatePage(i_OutputPagesList, i_FirstPageArea, i_PairPagesArea, i_ImpairPagesArea, m_Row.Top, io_PageIndex);
                return;
            }
            if (m_Row.SectionBreak != "")
            {
                // The template is switched before the new page is created.
                PrintablePagesManager.ActiveTemplate = m_Row.SectionBreak;

                io_PageIndex++;
                CreatePage(i_OutputPagesList, i_FirstPageArea, i_PairPagesArea, i_ImpairPagesArea, m_Row.Top, io_PageIndex);
                return;
            }
            // When the page refuses the row, the index moves on, and the recursive call creates
            // that page and tries again, repeating until a page accepts it.
            if (!i_OutputPagesList[io_PageIndex].AddContent(m_Row))    // Page over flow
            {
                io_PageIndex++;
                Dispatch(i_OutputPagesList, i_FirstPageArea, i_PairPagesArea, i_ImpairPagesArea, ref io_PageIndex);
            }
        }
    }

    public class PrintableTable : PrintableObject
    {
        public override int Top { get { return m_Top; } }
        public override int Left { get { return m_Left; } }
        public override int Bottom { get { return m_Bottom; } }
        public string TableId { get { return m_TableId; } }
        public List<ROW_Text> HeaderRows { get { return m_HeaderRows; } }
        public List<ROW_Text> BodyRows { get { return m_BodyRows; } }
        public List<ROW_Text> FooterRows { get { return m_FooterRows; } }

        /// <summary>
        /// Bounds start at extremes so the first counted cell sets them all.
        /// </summary>
        private int m_Top = int.MaxValue;
        private int m_Left = int.MaxValue;
        private int m_Bottom = 0;

        private string m_TableId = "";
        private List<ROW_Text> m_HeaderRows = new List<ROW_Text>();
        private List<ROW_Text> m_BodyRows = new List<ROW_Text>();
        private List<ROW_Text> m_FooterRows = new List<ROW_Text>();

        public void AddCell(ROW_Text i_Row)
        {
            // TableId comes from the first cell added, and later cells do not change it.
            if (m_TableId == "")
                m_TableId = i_Row.TableId;

            // Rows with either of these BackColor values still go into their section but leave
            // Top, Left and Bottom unchanged.
            if (i_Row.BackColor != "046125225" && i_Row.BackColor != "000152070")    // do not take into account background notes color
            {
                if (i_Row.Top < m_Top) m_Top = i_Row.Top;
                if (i_Row.Left < m_Left) m_Left = i_Row.Left;
                if (m_Bottom < i_Row.Bottom) m_Bottom = i_Row.Bottom;
            }

            switch (i_Row.TableMode)
            {
                case TableModeEnum.Header: HeaderRows.Add(i_Row); break;
                case TableModeEnum.Footer: FooterRows.Add(i_Row); break;
                default: BodyRows.Add(i_Row); break;
            }
        }

        /// <summary>
        /// Tries each strategy in turn: the whole table on the current page, then body-only tables
        /// row by row as plain text, then header/footer-only tables on a fresh page. Otherwise it
        /// places body rows one at a time, with the header and footer set on each page.
        /// </summary>
        public override void Dispatch(List<PrintablePage> i_OutputPagesList, TalledorArea i_FirstPageArea, TalledorArea i_PairPagesArea, TalledorArea i_ImpairPagesArea, ref int io_PageIndex)
        {
            if (m_BodyRows.Count == 0 && m_HeaderRows.Count == 0 && m_FooterRows.Count == 0)
                return;

            CreatePage(i_OutputPagesList, i_FirstPageArea, i_PairPagesArea, i_ImpairPagesArea, m_Top, io_PageIndex);

            // Predicted bottom of the table if placed here: the content bottom, plus the source
            // gap between the first row and the section's original bottom when the page already
            // has content, plus the table height. For example, Bottom 500, OriginalBottom 480,
            // first row Top 490 and a table from 490 to 690 give 500 + 10 + 200 = 710.
            int OverflowAnchor = i_OutputPagesList[io_PageIndex].ContentSection.Bottom;
            if (i_OutputPagesList[io_PageIndex].ContentSection.Count > 0)
                if (m_HeaderRows.Count > 0)
                    OverflowAnchor += m_HeaderRows[0].Top - i_OutputPagesList[io_PageIndex].ContentSection.OriginalBottom;
                else if (m_BodyRows.Count > 0)
                    OverflowAnchor += m_BodyRows[0].Top - i_OutputPagesList[io_PageIndex].ContentSection.OriginalBottom;
                else
                    OverflowAnchor += m_FooterRows[0].Top - i_OutputPagesList[io_PageIndex].ContentSection.OriginalBottom;

            OverflowAnchor += m_Bottom - m_Top;

            if (OverflowAnchor <= i_OutputPagesList[io_PageIndex].Bottom)
            {
                foreach (ROW_Text l_Cell in m_HeaderRows)
                    i_OutputPagesList[io_PageIndex].AddContent(l_Cell);
                foreach (ROW_Text l_Cell in m_BodyRows)
                    i_OutputPagesList[io_PageIndex].AddContent(l_Cell);
                foreach (ROW_Text l_Cell in m_FooterRows)
                    i_OutputPagesList[io_PageIndex].AddContent(l_Cell);
                return;
            }

            // Without a header or footer, each body row is dispatched as free text, so rows can
            // break across pages anywhere.
            if (m_BodyRows.Count > 0 && m_HeaderRows.Count == 0 && m_FooterRows.Count == 0)
            {
                foreach (ROW_Text l_Cell in m_BodyRows)
                    (new PrintableText(l_Cell)).Dispatch(i_OutputPagesList, i_FirstPageArea, i_PairPagesArea, i_ImpairPagesArea, ref io_PageIndex);
                return;
            }

            // A table with only header or footer rows that does not fit moves whole to the next
            // page, with a zero body height.
            if (m_BodyRows.Count == 0)
            {
                io_PageIndex++;
                CreatePage(i_OutputPagesList, i_FirstPageArea, i_PairPagesArea, i_ImpairPagesArea, m_Top, io_PageIndex);
                i_OutputPagesList[io_PageIndex].SetTableHeaderFooter(m_HeaderRows, m_FooterRows, m_Top, 0);
                return;
            }
            // Here, we have at least one row in the Table Body
            foreach (ROW_Text l_Cell in m_BodyRows)
            {
                // The header and footer are set for each row against its top and height. If the
                // current page cannot hold them with the row, the next page is created and tried
                // once more, and a warning is logged if that also fails.
                if (!i_OutputPagesList[io_PageIndex].SetTableHeaderFooter(m_HeaderRows, m_FooterRows, l_Cell.Top, l_Cell.Height))
                {
                    io_PageIndex++;
                    CreatePage(i_OutputPagesList, i_FirstPageArea, i_PairPagesArea, i_ImpairPagesArea, l_Cell.Top, io_PageIndex);
                    if (!i_OutputPagesList[io_PageIndex].SetTableHeaderFooter(m_HeaderRows, m_FooterRows, l_Cell.Top, l_Cell.Height))
                        WTrace.WARNING("PrintablePageManager::Dispatch", "Table Header Overflow");
                }

                // On body overflow, the next page is flagged as a table extension and gets the
                // header and footer again before the row is retried once; a second failure is only
                // logged.
                if (!i_OutputPagesList[io_PageIndex].TableBodyAddContent(l_Cell))
                {
                    io_PageIndex++;
                    CreatePage(i_OutputPagesList, i_FirstPageArea, i_PairPagesArea, i_ImpairPagesArea, l_Cell.Top, io_PageIndex);
                    i_OutputPagesList[io_PageIndex].TableExtension = true;
                    i_OutputPagesList[io_PageIndex].SetTableHeaderFooter(m_HeaderRows, m_FooterRows, l_Cell.Top, l_Cell.Height);
                    if (!i_OutputPagesList[io_PageIndex].TableBodyAddContent(l_Cell))
                        WTrace.WARNING("PrintablePageManager::Dispatch", "Table Body Overflow");
                }
            }
        }
    }
}
