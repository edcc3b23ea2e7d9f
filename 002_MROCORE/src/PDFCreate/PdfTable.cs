/*
 * Turns a run of positioned text rows into a PDF flow table. The constructor gathers the rows
 * belonging to the table from a start index and moves CurrentIndex past them. It then groups the
 * cell rows by Top into Structure with row and column spans, and fills each cell's flow text.
 * CreateTab converts Structure into a PdfFlowTableContent. The publication category picks the
 * gathering and span rules, and WhithoutSpanMode carries the gathering result into span building,
 * so gathering must run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xfinium.Pdf.FlowDocument;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf.Graphics.FormattedContent;

namespace MRO.CORE.PDFCreate
{
    public class PdfTable
    {
        /// <summary>
        /// After RebuildTable this is the first row not taken into the table, or the list's count
        /// if every remaining row was taken.
        /// </summary>
        public int CurrentIndex;
        /// <summary>
        /// RebuildTable appends rows here and does not clear earlier ones.
        /// </summary>
        public List<PdfRow> Structure = new List<PdfRow>();
        /// <summary>
        /// Set only by the last branch of GetRowTab and never reset, so later rebuilds of the same
        /// instance keep it.
        /// </summary>
        private bool WhithoutSpanMode;

        public PdfTable(int index, List<ROW_Text> Rows)
        {
            CurrentIndex = index;
            RebuildTable(Rows);
        }

        public void RebuildTable(List<ROW_Text> Rows)
        {
            // Order matters: GetRowTab moves CurrentIndex and may set WhithoutSpanMode, which
            // Build_PseudoTab reads, and RebuildCellText fills the cells Build_PseudoTab creates.
            var RowtextTab = GetRowTab(ref CurrentIndex, Rows);
            Build_PseudoTab(RowtextTab);
            RebuildCellText(RowtextTab);
        }

        /// <summary>
        /// Header rows go to HeaderRows with a light gray background and the rest go to Rows; every
        /// cell is centered, has margins of 10 and a gray border, and holds the flow text from
        /// RebuildCellText.
        /// </summary>
        public PdfFlowContent CreateTab()
        {
            // An empty Structure gives 0 columns and so a null result.
            var ColNumber = GetNbCol(Structure);
            if (ColNumber < 1)
                return null;

            PdfFlowTableContent TabContent = new PdfFlowTableContent(ColNumber);
            TabContent.Border = new PdfPen(PdfRgbColor.Gray, 1);
            TabContent.OuterMargins = new PdfFlowContentMargins(10);

            foreach (var TabRow in Structure)
            {
                if (TabRow.IsHeader)
                {
                    PdfFlowTableRow TableRow = TabContent.HeaderRows.Add();
                    TableRow.Background = new PdfBrush();
                    TableRow.Background.Color = PdfRgbColor.LightGray;
                    foreach (var TabCell in TabRow.Cells)
                    {
                        PdfFlowTableCompositeCell TableCell = new PdfFlowTableCompositeCell();
                        // Header spans are cast as stored, while body rows below turn a span of 0
                        // into 1.
                        TableCell.ColSpan = (uint)TabCell.ColSpan;
                        TableCell.RowSpan = (uint)TabCell.RowSpan;
                        TableCell.HorizontalAlign = PdfGraphicAlign.Center;
                        TableCell.VerticalAlign = PdfGraphicAlign.Center;
                        TableCell.InnerMargins = new PdfFlowContentMargins(10);

                        foreach (var Texte in TabCell.FlowTextContent)
                        {
                            TableCell.Content.Add(Texte);
                        }

                        TableCell.Borders = new PdfFlowContentBorders(new PdfPen(PdfRgbColor.Gray, 1));
                        TableRow.Cells.Add(TableCell);
                    }
                }
                else
                {
                    PdfFlowTableRow TableRow = TabContent.Rows.Add();
                    foreach (var TabCell in TabRow.Cells)
                    {
                        PdfFlowTableCompositeCell TableCell = new PdfFlowTableCompositeCell();
                        // A size-derived span can be 0, for example a zero Height divided by the
                        // row minimum; it is raised to 1.
                        TableCell.ColSpan = (uint)(TabCell.ColSpan == 0 ? 1 : TabCell.ColSpan);
                        TableCell.RowSpan = (uint)(TabCell.RowSpan == 0 ? 1 : TabCell.RowSpan);
                        TableCell.HorizontalAlign = PdfGraphicAlign.Center;
                        TableCell.VerticalAlign = PdfGraphicAlign.Center;
                        TableCell.InnerMargins = new PdfFlowContentMargins(10);

                        foreach (var TextContent in TabCell.FlowTextContent)
                        {
                            TableCell.Content.Add(TextContent);
                        }

                        TableCell.Borders = new PdfFlowContentBorders(new PdfPen(PdfRgbColor.Gray, 1)); 
                        TableRow.Cells.Add(TableCell);
                    }

                }
            }

            return TabContent;
        }

        /// <summary>
        /// A blank caption means the cell's text lives in other gathered rows inside its bounds,
        /// which GetText turns into one flow text per row. Otherwise the cell's own caption becomes
        /// one paragraph of blocks. Header cells get light gray on both blocks and flow text.
        /// </summary>
        private void RebuildCellText(List<ROW_Text> RowtextTab)
        {
            foreach (var TabRow in Structure)
            {
                foreach (var TabCell in TabRow.Cells)
                {
                    #region -- s1000d --
                    if (TabCell.Caption.Trim() == "")
                    {
                        var TextTables = GetText(TabCell, TabRow, RowtextTab);
                        foreach (var TextTable in TextTables)
                        {
                            PdfFlowTextContent CellText = new PdfFlowTextContent(TextTable);
                            if (TabRow.IsHeader)
                                CellText.Background = new PdfBrush(PdfRgbColor.LightGray);

                            TabCell.FlowTextContent.Add(CellText);
                        }

                        // Skips the caption parsing below, which would otherwise add another flow
                        // text for the blank caption.
                        continue;
                    }
                    #endregion


                    PdfFormattedContent FC = new PdfFormattedContent();
                    PdfFormattedParagraph FP = new PdfFormattedParagraph();

                    var Tbs = Parsing.GetTextBlocks(TabCell);
                    foreach (var Tb in Tbs)
                    {
                        if (TabRow.IsHeader)
                        {
                            Tb.BackgroundColor = new PdfBrush(PdfRgbColor.LightGray);
                        }
                        FP.Blocks.Add(Tb);
                    }

                    FC.Paragraphs.Add(FP);

                    PdfFlowTextContent NewText = new PdfFlowTextContent(FC);
                    if (TabRow.IsHeader)
                        NewText.Background = new PdfBrush(PdfRgbColor.LightGray);

                    TabCell.FlowTextContent.Add(NewText);
                }
            }
        }

        /// <summary>
        /// Rows with FontStyle of 8 or more become cells, one PdfRow per distinct Top in
        /// first-appearance order. A branch chosen by category and WhithoutSpanMode then sets the
        /// header flags and spans. Width is the smallest cell width in the whole table, and each
        /// row's CurrentCellHeight is its smallest cell height; both are the units for size-derived
        /// spans.
        /// </summary>
        private void Build_PseudoTab(List<ROW_Text> Rows)
        {
            #region -- Header backup --

            // Copied so the removal leaves the caller's list intact for RebuildCellText, which
            // searches it for text.
            List<ROW_Text> TempRowTab = new List<ROW_Text>(Rows);
            TempRowTab.RemoveAll(row => row.FontStyle < 8);
            var groupedByLine = TempRowTab.GroupBy(rowtext => { return rowtext.Top; });       //<-- backup header

            int Width = 0;
            foreach (var group in groupedByLine)
            {
                PdfRow TableRow = new PdfRow();
                foreach (var row in group)
                {
                    PdfCell TableCell = new PdfCell(row);
                    // Running minimum where 0 means unset, so a zero-width cell holds the minimum
                    // only until the next cell replaces it.
                    if (Width > TableCell.Width || Width == 0)
                    {
                        Width = TableCell.Width;
                    }

                    if (TableRow.CurrentCellHeight > TableCell.Height || TableRow.CurrentCellHeight == 0)
                    {
                        TableRow.CurrentCellHeight = TableCell.Height;
                    }
                    TableRow.Cells.Add(TableCell);
                }
                Structure.Add(TableRow);
            }
            #endregion

            #region -- s1000d & FM --
            // FM marks headers by the Style string; the other branches compare FontStyle.
            if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.FM)
            {
                var ColNumber = GetNbCol(Structure);
                foreach (var TabRow in Structure)
                {
                    foreach (var TableCell in TabRow.Cells)
                    {
                        if (TableCell.Style == "head_p")
                        {
                            TabRow.IsHeader = true;
                        }

                        // Example: RowSpanRange 1 gives RowSpan 2; with no range, Height 60 over a
                        // row minimum of 20 gives 3, and 50 over 20 truncates to 2.
                        TableCell.RowSpan = (TableCell.RowSpanRange > -1) ?
                                            (TableCell.RowSpanRange + 1) :
                                            (int)(TableCell.Height / TabRow.CurrentCellHeight);
                        // Likewise, Width 300 over the table's smallest width 100 gives ColSpan 3.
                        TableCell.ColSpan = (TableCell.ColSpanRange > -1) ?
                                            (TableCell.ColSpanRange + 1) :
                                            (int)(TableCell.Width / Width);

                        
                        //<-- special case
                        if (TabRow.Cells.Count == ColNumber) // easy way tcolspec
                        {
                            // A row with as many cells as the widest row is a full grid row, so
                            // all its cells get ColSpan 1 and a RowSpan of 0 becomes 1. Because
                            // this runs for each cell, it overwrites the span just computed for
                            // the current cell.
                            foreach (var TabCell in TabRow.Cells)
                            {
                                TabCell.ColSpan = 1;
                                TabCell.RowSpan = (TabCell.RowSpan == 0) ? 1 : TabCell.RowSpan;
                            }
                            continue;
                        }
                        else if (TabRow.Cells.Count == 1) // span all
                        {
                            // A lone cell spans every column, for example 4 when the widest row
                            // has 4 cells; its RowSpan stays as computed.
                            TableCell.ColSpan = ColNumber;
                            continue;
                        }
                        else
                        {
                            continue;
                        }                        
                    }
                }                
            }
            #endregion

            #region -- cds & aps --
            else if(!WhithoutSpanMode)
            {
                // Only explicit ranges count here; a cell without one spans 1, so Width and
                // CurrentCellHeight are unused.
                foreach (var TabRow in Structure)
                {
                    foreach (var TableCell in TabRow.Cells)
                    {
                        if (TableCell.FontStyle == (int)Parsing.PublicationStyles.head_p)
                        {
                            TabRow.IsHeader = true;
                        }

                        TableCell.RowSpan = (TableCell.RowSpanRange > -1) ? (TableCell.RowSpanRange + 1) : 1;
                        TableCell.ColSpan = (TableCell.ColSpanRange > -1) ? (TableCell.ColSpanRange + 1) : 1;                      
                    }
                }
            }
            #endregion

            #region -- push2test & df --
            else if (WhithoutSpanMode)
            {
                // Same span rules as the FM branch, but headers are found by FontStyle.
                var ColNumber = GetNbCol(Structure);
                foreach (var TabRow in Structure)
                {
                    foreach (var TableCell in TabRow.Cells)
                    {
                        if (TableCell.FontStyle == (int)Parsing.PublicationStyles.head_p)
                        {
                            TabRow.IsHeader = true;
                        }

                        TableCell.RowSpan = (TableCell.RowSpanRange > -1) ? 
                                            (TableCell.RowSpanRange + 1) : 
                                            (int)(TableCell.Height / TabRow.CurrentCellHeight);
                        TableCell.ColSpan = (TableCell.ColSpanRange > -1) ?
                                            (TableCell.ColSpanRange + 1) :
                                            (int)(TableCell.Width / Width);

                        //<-- special case
                        if (TabRow.Cells.Count == ColNumber) // easy way tcolspec
                        {
                            foreach (var TabCell in TabRow.Cells)
                            {
                                TabCell.ColSpan = 1;
                                TabCell.RowSpan = (TabCell.RowSpan == 0) ? 1 : TabCell.RowSpan;
                            }
                            continue;
                        }
                        else if (TabRow.Cells.Count == 1) // span all
                        {
                            TableCell.ColSpan = ColNumber;
                            continue;
                        }
                        else
                        {
                            continue;
                        }

                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// A row that qualifies as a cell is taken and becomes the parent for what follows. Any
        /// other row is taken only while GetInTab places it inside the latest parent, and the first
        /// failure ends the table. index advances once per row taken. Cell rows are those with
        /// FontStyle above 8, or, in the S1000D branch, those with ColSpanRange above -1.
        /// </summary>
        private List<ROW_Text> GetRowTab(ref int index, List<ROW_Text> Rows)
        {
            var RowtextTab = new List<ROW_Text>();

            if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.FM)//<-- fm
            {
                // Until the first cell row appears, containment is tested against a default
                // ROW_Text with ZOrder 100.
                ROW_Text r = new ROW_Text();
                int ZOrder = 100;
                for (int i = index; i < Rows.Count; i++)
                {
                    if (Rows[i].FontStyle > 8)
                    {
                        RowtextTab.Add(Rows[i]);
                        r = Rows[i];
                        ZOrder = Rows[i].ZOrder;
                    }
                    else
                    {
                        if (!GetInTab(r, Rows[i], ZOrder))
                            break;

                        RowtextTab.Add(Rows[i]);
                    }
                    index++;
                }
            }
            else if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D && Rows[index].ColSpanRange > -1)//<-- s1000d
            {
                // Reached only when the row at index carries a column range, so index must lie
                // inside Rows here. An S1000D table whose first row lacks a range falls to the
                // last branch.
                ROW_Text r = new ROW_Text();
                int ZOrder = 100;
                for (int i = index; i < Rows.Count; i++)
                {
                    if (Rows[i].ColSpanRange > -1)
                    {
                        RowtextTab.Add(Rows[i]);
                        r = Rows[i];
                        ZOrder = Rows[i].ZOrder;
                    }
                    else
                    {
                        if (!GetInTab(r, Rows[i], ZOrder))
                            break;

                        RowtextTab.Add(Rows[i]);
                    }
                    index++;
                }
            }
            else //<-- df -- push2test
            {
                // Every other case ends here and switches Build_PseudoTab to size-derived spans.
                WhithoutSpanMode = true;
                ROW_Text r = new ROW_Text();
                int ZOrder = 100;
                for (int i = index; i < Rows.Count; i++)
                {
                    if (Rows[i].FontStyle > 8)
                    {
                        RowtextTab.Add(Rows[i]);
                        r = Rows[i];
                        ZOrder = Rows[i].ZOrder;
                    }
                    else
                    {
                        if (!GetInTab(r, Rows[i], ZOrder))
                            break;

                        RowtextTab.Add(Rows[i]);
                    }
                    index++;
                }
            }

            return RowtextTab;
        }

        /// <summary>
        /// True when RowTest lies within RowParent's edges, bounds included. For S1000D, a row
        /// outside them still counts when its ZOrder exceeds the latest cell row's, for example 12
        /// against 10.
        /// </summary>
        private bool GetInTab(ROW_Text RowParent, ROW_Text RowTest, int zorder)
        {
            if (RowTest.Top >= RowParent.Top &&
                RowTest.Left >= RowParent.Left &&
                RowTest.Bottom <= RowParent.Bottom &&
                RowTest.Right <= RowParent.Right)
            {
                return true;
            }
            else if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D &&
                RowTest.ZOrder > zorder)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same inclusive bounds test as GetInTab, without the ZOrder rule.
        /// </summary>
        private bool GetInCell(ROW_Text RowParent, ROW_Text RowTest)
        {
            if (RowTest.Top >= RowParent.Top &&
                RowTest.Left >= RowParent.Left &&
                RowTest.Bottom <= RowParent.Bottom &&
                RowTest.Right <= RowParent.Right)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Largest cell count of any row, or 0 for an empty list; rows with 2, 4 and 3 cells give
        /// 4.
        /// </summary>
        private int GetNbCol(List<PdfRow> structure)
        {
            int nbcol = 0;
            foreach (var row in structure)
            {
                if (nbcol < row.Cells.Count)
                {
                    nbcol = row.Cells.Count;
                }
            }

            return nbcol;
        }

        /// <summary>
        /// Returns one formatted content for each gathered row, or row pair, lying inside the cell,
        /// each a single paragraph with SpacingAfter 3.
        /// </summary>
        private List<PdfFormattedContent> GetText(PdfCell cell, PdfRow tablerow, List<ROW_Text> Rows)
        {
            var PdfFCTab = new List<PdfFormattedContent>();
            for (int i = 0; i < Rows.Count; i++)
            {
                PdfFormattedContent FC = new PdfFormattedContent();
                PdfFormattedParagraph FP = new PdfFormattedParagraph();

                ROW_Text rowtext = null;
                ROW_Text subrowtext = null;

                if (GetInCell(cell, Rows[i]))
                {
                    //<-- bullet
                    if (i + 1 < Rows.Count && Rows[i].Top == Rows[i + 1].Top && Rows[i + 1].Caption.Trim() != "" && GetInCell(cell, Rows[i + 1]))
                    {
                        // Two adjacent rows on the same Top inside the cell are read as bullet and
                        // text, with the first as the bullet unless its caption is longer. "1."
                        // next to "Check valve" pairs up. With "Remove the cover" next to "a", the
                        // first row stands alone and "a" is handled on the next pass.
                        subrowtext = Rows[i];
                        rowtext = Rows[i + 1];
                        if (subrowtext.Caption.Length > rowtext.Caption.Length)
                        {
                            subrowtext = null;
                            rowtext = Rows[i];
                        }
                    }
                    else
                    {
                        rowtext = Rows[i];
                    }

                    var Tbs = Parsing.GetTextBlocks(rowtext);
                    foreach (var Tb in Tbs)
                    {
                        if (tablerow.IsHeader)
                        {
                            Tb.BackgroundColor = new PdfBrush(PdfRgbColor.LightGray);
                        }
                        FP.Blocks.Add(Tb);
                    }

                    if (subrowtext != null)
                    {
                        var subTbs = Parsing.GetTextBlocks(subrowtext);
                        foreach (var subTb in subTbs)
                        {
                            if (tablerow.IsHeader)
                            {
                                subTb.BackgroundColor = new PdfBrush(PdfRgbColor.LightGray);
                            }
                            // Bullet holds one block, so when the bullet caption yields several,
                            // the last one wins.
                            FP.Bullet = subTb;
                        }
                        // Skips the row already used as the pair's text.
                        i++;
                    }

                    FP.SpacingAfter = 3;

                    FC.Paragraphs.Add(FP);
                    PdfFCTab.Add(FC);
                }
            }

            return PdfFCTab;
        }
    }
}
