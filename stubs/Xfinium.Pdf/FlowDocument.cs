// Stand-in for Xfinium.Pdf (not served): the flow document. Content (formatted text, tables of text or of
// other content) is laid out top to bottom inside the page margins; a new page is started when the next piece
// does not fit, PageCreated is raised, then the page's header and footer are drawn. The pages are a
// PdfFixedDocument, written through PdfSharpCore.
using System;
using System.Collections.Generic;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf.Graphics.FormattedContent;

namespace Xfinium.Pdf.FlowDocument
{
    /// <summary>
    /// Image content in this stub measures as zero height and draws nothing, so an image added to
    /// the flow takes no space on the page; in Xfinium.Pdf, PdfFlowImageContent lays out and draws
    /// its image.
    /// </summary>
    public class PdfFlowContentMargins
    {
        public PdfFlowContentMargins() { }

        public PdfFlowContentMargins(double i_All)
        {
            Top = i_All;
            Bottom = i_All;
            Left = i_All;
            Right = i_All;
        }

        public double Top { get; set; }
        public double Bottom { get; set; }
        public double Left { get; set; }
        public double Right { get; set; }
    }

    public class PdfFlowContentBorders
    {
        public PdfFlowContentBorders() { }

        public PdfFlowContentBorders(PdfPen i_All)
        {
            Top = i_All;
            Bottom = i_All;
            Left = i_All;
            Right = i_All;
        }

        public PdfPen Top { get; set; }
        public PdfPen Bottom { get; set; }
        public PdfPen Left { get; set; }
        public PdfPen Right { get; set; }

        internal void Draw(PdfGraphics i_Graphics, double i_X, double i_Y, double i_Width, double i_Height)
        {
            if (Top != null) i_Graphics.DrawLine(Top, i_X, i_Y, i_X + i_Width, i_Y);
            if (Bottom != null) i_Graphics.DrawLine(Bottom, i_X, i_Y + i_Height, i_X + i_Width, i_Y + i_Height);
            if (Left != null) i_Graphics.DrawLine(Left, i_X, i_Y, i_X, i_Y + i_Height);
            if (Right != null) i_Graphics.DrawLine(Right, i_X + i_Width, i_Y, i_X + i_Width, i_Y + i_Height);
        }
    }

    /// <summary>A piece of flow content: it gives its height for a width and draws itself in a box.</summary>
    public abstract class PdfFlowContent
    {
        public PdfFlowContentMargins OuterMargins { get; set; } = new PdfFlowContentMargins();

        internal abstract double Measure(double i_Width);
        internal abstract void Draw(PdfGraphics i_Graphics, double i_X, double i_Y, double i_Width);
    }

    public class PdfFlowTextContent : PdfFlowContent
    {
        private readonly PdfFormattedContent m_Content;

        public PdfFlowTextContent(PdfFormattedContent i_Content)
        {
            m_Content = i_Content;
        }

        public PdfBrush Background { get; set; } = new PdfBrush(null);

        internal override double Measure(double i_Width)
        {
            m_Content.Wrap(Math.Max(1, i_Width - OuterMargins.Left - OuterMargins.Right));
            return m_Content.Height + OuterMargins.Top + OuterMargins.Bottom;
        }

        internal override void Draw(PdfGraphics i_Graphics, double i_X, double i_Y, double i_Width)
        {
            double l_Width = Math.Max(1, i_Width - OuterMargins.Left - OuterMargins.Right);
            m_Content.Wrap(l_Width);
            if (Background != null && Background.Color != null)
                i_Graphics.DrawRectangle(Background, i_X + OuterMargins.Left, i_Y + OuterMargins.Top, l_Width, m_Content.Height);
            i_Graphics.DrawFormattedContent(m_Content, i_X + OuterMargins.Left, i_Y + OuterMargins.Top, l_Width, m_Content.Height);
        }
    }

    public class PdfFlowImageContent : PdfFlowContent
    {
        internal override double Measure(double i_Width) { return 0; }
        internal override void Draw(PdfGraphics i_Graphics, double i_X, double i_Y, double i_Width) { }
    }

    public abstract class PdfFlowTableCell
    {
        public PdfFlowContentBorders Borders { get; set; }
        public PdfFlowContentMargins InnerMargins { get; set; } = new PdfFlowContentMargins();
        public PdfGraphicAlign HorizontalAlign { get; set; }
        public PdfGraphicAlign VerticalAlign { get; set; }
        public uint ColSpan { get; set; } = 1;
        public uint RowSpan { get; set; } = 1;

        internal abstract double MeasureContent(double i_Width);
        internal abstract void DrawContent(PdfGraphics i_Graphics, double i_X, double i_Y, double i_Width, double i_Height);

        internal double Measure(double i_Width)
        {
            return MeasureContent(Math.Max(1, i_Width - InnerMargins.Left - InnerMargins.Right)) + InnerMargins.Top + InnerMargins.Bottom;
        }

        internal void Draw(PdfGraphics i_Graphics, PdfBrush i_Background, double i_X, double i_Y, double i_Width, double i_Height)
        {
            if (i_Background != null && i_Background.Color != null)
                i_Graphics.DrawRectangle(i_Background, i_X, i_Y, i_Width, i_Height);
            double l_Width = Math.Max(1, i_Width - InnerMargins.Left - InnerMargins.Right);
            double l_Needed = MeasureContent(l_Width);
            double l_Free = i_Height - InnerMargins.Top - InnerMargins.Bottom - l_Needed;
            double l_Top = i_Y + InnerMargins.Top;
            if (VerticalAlign == PdfGraphicAlign.Center && l_Free > 0) l_Top += l_Free / 2;
            else if (VerticalAlign == PdfGraphicAlign.Far && l_Free > 0) l_Top += l_Free;
            DrawContent(i_Graphics, i_X + InnerMargins.Left, l_Top, l_Width, l_Needed);
            if (Borders != null)
                Borders.Draw(i_Graphics, i_X, i_Y, i_Width, i_Height);
        }

        internal PdfStringHorizontalAlign TextAlign()
        {
            return HorizontalAlign == PdfGraphicAlign.Center ? PdfStringHorizontalAlign.Center :
                   HorizontalAlign == PdfGraphicAlign.Far ? PdfStringHorizontalAlign.Right : PdfStringHorizontalAlign.Left;
        }
    }

    public class PdfFlowTableStringCell : PdfFlowTableCell
    {
        public PdfFlowTableStringCell() { }

        public string Content { get; set; } = "";
        public PdfFont Font { get; set; } = new PdfStandardFont(PdfStandardFontFace.Helvetica, 10);

        private PdfFormattedContent Text()
        {
            PdfFormattedParagraph l_Paragraph = new PdfFormattedParagraph() { HorizontalAlign = TextAlign() };
            l_Paragraph.Blocks.Add(new PdfFormattedTextBlock(Content ?? "", Font) { TextColor = new PdfBrush() });
            PdfFormattedContent l_Text = new PdfFormattedContent();
            l_Text.Paragraphs.Add(l_Paragraph);
            return l_Text;
        }

        internal override double MeasureContent(double i_Width)
        {
            PdfFormattedContent l_Text = Text();
            l_Text.Wrap(i_Width);
            return l_Text.Height;
        }

        internal override void DrawContent(PdfGraphics i_Graphics, double i_X, double i_Y, double i_Width, double i_Height)
        {
            i_Graphics.DrawFormattedContent(Text(), i_X, i_Y, i_Width, i_Height);
        }
    }

    public class PdfFlowTableCompositeCell : PdfFlowTableCell
    {
        public List<PdfFlowContent> Content { get; } = new List<PdfFlowContent>();

        internal override double MeasureContent(double i_Width)
        {
            double l_Height = 0;
            foreach (PdfFlowContent l_Content in Content)
                l_Height += l_Content.Measure(i_Width);
            return l_Height;
        }

        internal override void DrawContent(PdfGraphics i_Graphics, double i_X, double i_Y, double i_Width, double i_Height)
        {
            double l_Top = i_Y;
            foreach (PdfFlowContent l_Content in Content)
            {
                double l_Height = l_Content.Measure(i_Width);
                l_Content.Draw(i_Graphics, i_X, l_Top, i_Width);
                l_Top += l_Height;
            }
        }
    }

    public class PdfFlowTableRow
    {
        internal PdfFlowTableRow() { }

        public List<PdfFlowTableCell> Cells { get; } = new List<PdfFlowTableCell>();
        public PdfBrush Background { get; set; }
        public double MinHeight { get; set; }
    }

    public class PdfFlowTableRowCollection
    {
        private readonly List<PdfFlowTableRow> m_Rows = new List<PdfFlowTableRow>();

        public int Count { get { return m_Rows.Count; } }
        public PdfFlowTableRow this[int i_Index] { get { return m_Rows[i_Index]; } }

        public PdfFlowTableRow Add()
        {
            PdfFlowTableRow l_Row = new PdfFlowTableRow();
            m_Rows.Add(l_Row);
            return l_Row;
        }

        public PdfFlowTableRow AddRowWithCells(params string[] i_Texts)
        {
            PdfFlowTableRow l_Row = Add();
            foreach (string l_Text in i_Texts)
                l_Row.Cells.Add(new PdfFlowTableStringCell() { Content = l_Text });
            return l_Row;
        }

        internal List<PdfFlowTableRow> ToList() { return m_Rows; }
    }

    /// <summary>A table of equal columns; header rows are repeated on each page the table runs over.</summary>
    public class PdfFlowTableContent : PdfFlowContent
    {
        private readonly int m_Columns;

        // A cell placed on the grid: its first row and column in the laid-out rows.
        private class Placed
        {
            public PdfFlowTableCell Cell;
            public PdfFlowTableRow Row;
            public int RowIndex;
            public int Column;
        }

        public PdfFlowTableContent(int i_Columns)
        {
            m_Columns = Math.Max(1, i_Columns);
        }

        public PdfFlowTableRowCollection Rows { get; } = new PdfFlowTableRowCollection();
        public PdfFlowTableRowCollection HeaderRows { get; } = new PdfFlowTableRowCollection();
        public PdfPen Border { get; set; }

        private List<Placed> Place(List<PdfFlowTableRow> i_Rows)
        {
            List<Placed> l_Placed = new List<Placed>();
            Dictionary<int, int> l_BusyUntil = new Dictionary<int, int>(); // column -> last row it is taken by a row span
            for (int r = 0; r < i_Rows.Count; r++)
            {
                int l_Column = 0;
                foreach (PdfFlowTableCell l_Cell in i_Rows[r].Cells)
                {
                    while (l_Column < m_Columns && l_BusyUntil.ContainsKey(l_Column) && l_BusyUntil[l_Column] >= r)
                        l_Column++;
                    if (l_Column >= m_Columns)
                        break;
                    l_Placed.Add(new Placed() { Cell = l_Cell, Row = i_Rows[r], RowIndex = r, Column = l_Column });
                    int l_Span = (int)Math.Max(1, l_Cell.ColSpan);
                    for (int c = l_Column; c < Math.Min(m_Columns, l_Column + l_Span); c++)
                        l_BusyUntil[c] = r + (int)Math.Max(1, l_Cell.RowSpan) - 1;
                    l_Column += l_Span;
                }
            }
            return l_Placed;
        }

        private double[] RowHeights(List<PdfFlowTableRow> i_Rows, List<Placed> i_Placed, double i_Width)
        {
            double l_ColWidth = i_Width / m_Columns;
            double[] l_Heights = new double[i_Rows.Count];
            for (int r = 0; r < i_Rows.Count; r++)
                l_Heights[r] = i_Rows[r].MinHeight;
            foreach (Placed l_Cell in i_Placed)
            {
                if (l_Cell.Cell.RowSpan <= 1)
                    l_Heights[l_Cell.RowIndex] = Math.Max(l_Heights[l_Cell.RowIndex], l_Cell.Cell.Measure(CellWidth(l_Cell, l_ColWidth)));
            }
            foreach (Placed l_Cell in i_Placed)
            {
                // A cell spanning rows makes its last row taller when the rows are too short for it.
                int l_Last = Math.Min(i_Rows.Count - 1, l_Cell.RowIndex + (int)l_Cell.Cell.RowSpan - 1);
                if (l_Last <= l_Cell.RowIndex)
                    continue;
                double l_Sum = 0;
                for (int r = l_Cell.RowIndex; r <= l_Last; r++)
                    l_Sum += l_Heights[r];
                double l_Need = l_Cell.Cell.Measure(CellWidth(l_Cell, l_ColWidth));
                if (l_Need > l_Sum)
                    l_Heights[l_Last] += l_Need - l_Sum;
            }
            return l_Heights;
        }

        private double CellWidth(Placed i_Cell, double i_ColWidth)
        {
            return i_ColWidth * Math.Min(Math.Max(1, i_Cell.Cell.ColSpan), m_Columns - i_Cell.Column);
        }

        internal override double Measure(double i_Width)
        {
            double l_Width = i_Width - OuterMargins.Left - OuterMargins.Right;
            List<PdfFlowTableRow> l_Rows = new List<PdfFlowTableRow>(HeaderRows.ToList());
            l_Rows.AddRange(Rows.ToList());
            double l_Height = OuterMargins.Top + OuterMargins.Bottom;
            foreach (double l_Row in RowHeights(l_Rows, Place(l_Rows), l_Width))
                l_Height += l_Row;
            return l_Height;
        }

        internal override void Draw(PdfGraphics i_Graphics, double i_X, double i_Y, double i_Width)
        {
            List<PdfFlowTableRow> l_Rows = new List<PdfFlowTableRow>(HeaderRows.ToList());
            l_Rows.AddRange(Rows.ToList());
            DrawRows(i_Graphics, l_Rows, i_X, i_Y, i_Width);
        }

        private double DrawRows(PdfGraphics i_Graphics, List<PdfFlowTableRow> i_Rows, double i_X, double i_Y, double i_Width)
        {
            double l_Left = i_X + OuterMargins.Left;
            double l_Top = i_Y + OuterMargins.Top;
            double l_Width = i_Width - OuterMargins.Left - OuterMargins.Right;
            double l_ColWidth = l_Width / m_Columns;
            List<Placed> l_Placed = Place(i_Rows);
            double[] l_Heights = RowHeights(i_Rows, l_Placed, l_Width);
            double[] l_Tops = new double[i_Rows.Count + 1];
            l_Tops[0] = l_Top;
            for (int r = 0; r < i_Rows.Count; r++)
                l_Tops[r + 1] = l_Tops[r] + l_Heights[r];
            foreach (Placed l_Cell in l_Placed)
            {
                int l_Last = Math.Min(i_Rows.Count - 1, l_Cell.RowIndex + (int)Math.Max(1, l_Cell.Cell.RowSpan) - 1);
                l_Cell.Cell.Draw(i_Graphics, l_Cell.Row.Background, l_Left + l_Cell.Column * l_ColWidth, l_Tops[l_Cell.RowIndex],
                                 CellWidth(l_Cell, l_ColWidth), l_Tops[l_Last + 1] - l_Tops[l_Cell.RowIndex]);
            }
            if (Border != null && i_Rows.Count > 0)
                i_Graphics.DrawRectangle(Border, l_Left, l_Top, l_Width, l_Tops[i_Rows.Count] - l_Top);
            return l_Tops[i_Rows.Count] + OuterMargins.Bottom;
        }

        /// <summary>
        /// Splits the table between pages: groups of rows bound by row spans stay together and the header rows
        /// start each part.
        /// </summary>
        internal List<PdfFlowTableContent> Split(double i_Width, double i_FirstSpace, double i_PageSpace)
        {
            List<PdfFlowTableContent> l_Parts = new List<PdfFlowTableContent>();
            double l_Width = i_Width - OuterMargins.Left - OuterMargins.Right;
            List<PdfFlowTableRow> l_Body = Rows.ToList();
            List<Placed> l_Placed = Place(l_Body);
            double[] l_Heights = RowHeights(l_Body, l_Placed, l_Width);
            int[] l_GroupEnd = new int[l_Body.Count];
            for (int r = 0; r < l_Body.Count; r++)
                l_GroupEnd[r] = r;
            foreach (Placed l_Cell in l_Placed)
                l_GroupEnd[l_Cell.RowIndex] = Math.Max(l_GroupEnd[l_Cell.RowIndex], Math.Min(l_Body.Count - 1, l_Cell.RowIndex + (int)Math.Max(1, l_Cell.Cell.RowSpan) - 1));
            double l_HeaderHeight = 0;
            foreach (double l_Row in RowHeights(HeaderRows.ToList(), Place(HeaderRows.ToList()), l_Width))
                l_HeaderHeight += l_Row;

            double l_Space = i_FirstSpace;
            PdfFlowTableContent l_Part = NewPart();
            double l_Used = OuterMargins.Top + OuterMargins.Bottom + l_HeaderHeight;
            int i = 0;
            while (i < l_Body.Count)
            {
                int l_End = i;
                for (int r = i; r <= l_End; r++)
                    l_End = Math.Max(l_End, l_GroupEnd[r]);
                double l_GroupHeight = 0;
                for (int r = i; r <= l_End; r++)
                    l_GroupHeight += l_Heights[r];
                if (l_Part.Rows.Count > 0 && l_Used + l_GroupHeight > l_Space)
                {
                    l_Parts.Add(l_Part);
                    l_Part = NewPart();
                    l_Used = OuterMargins.Top + OuterMargins.Bottom + l_HeaderHeight;
                    l_Space = i_PageSpace;
                }
                for (int r = i; r <= l_End; r++)
                    l_Part.Rows.ToList().Add(l_Body[r]);
                l_Used += l_GroupHeight;
                i = l_End + 1;
            }
            l_Parts.Add(l_Part);
            return l_Parts;
        }

        private PdfFlowTableContent NewPart()
        {
            PdfFlowTableContent l_Part = new PdfFlowTableContent(m_Columns) { Border = Border, OuterMargins = OuterMargins };
            l_Part.HeaderRows.ToList().AddRange(HeaderRows.ToList());
            return l_Part;
        }
    }

    public class PdfFlowDocumentHeader
    {
        public List<PdfFlowContent> Content { get; } = new List<PdfFlowContent>();
        public double TopMargin { get; set; }
    }

    public class PdfFlowDocumentFooter
    {
        public List<PdfFlowContent> Content { get; } = new List<PdfFlowContent>();
        public double BottomMargin { get; set; }
    }

    public class PdfFlowDocumentHeadersFooters
    {
        public PdfFlowDocumentHeader MainHeader { get; set; }
        public PdfFlowDocumentFooter MainFooter { get; set; }
        public PdfFlowDocumentHeader FirstPageHeader { get; set; }
        public PdfFlowDocumentFooter FirstPageFooter { get; set; }
    }

    public class PdfFlowPageDefaults
    {
        public double Width { get; set; } = 612;
        public double Height { get; set; } = 792;
        public PdfFlowContentMargins Margins { get; set; } = new PdfFlowContentMargins(36);
    }

    public class PdfFlowDocumentDefaults
    {
        public PdfFlowPageDefaults PageDefaults { get; set; } = new PdfFlowPageDefaults();
    }

    public class PdfFlowPageEventArgs : EventArgs
    {
        internal PdfFlowPageEventArgs() { }
    }

    public class PdfFlowPageCreatedEventArgs : PdfFlowPageEventArgs
    {
        internal PdfFlowPageCreatedEventArgs() { }
    }

    public class PdfFlowDocument
    {
        private readonly PdfFlowDocumentDefaults m_Defaults;
        private readonly PdfFixedDocument m_Fixed = new PdfFixedDocument();
        private PdfPage m_Page;
        private double m_Top;

        public PdfFlowDocument(PdfFlowDocumentDefaults i_Defaults)
        {
            m_Defaults = i_Defaults ?? new PdfFlowDocumentDefaults();
        }

        public event EventHandler<PdfFlowPageCreatedEventArgs> PageCreated;

        public PdfDocumentInformation DocumentInformation { get { return m_Fixed.DocumentInformation; } set { m_Fixed.DocumentInformation = value ?? new PdfDocumentInformation(); } }
        public PdfFlowDocumentHeadersFooters HeadersFooters { get; } = new PdfFlowDocumentHeadersFooters();

        private PdfFlowPageDefaults Page { get { return m_Defaults.PageDefaults; } }
        private double BodyWidth { get { return Page.Width - Page.Margins.Left - Page.Margins.Right; } }
        private double BodyBottom { get { return Page.Height - Page.Margins.Bottom; } }

        private void NewPage()
        {
            m_Page = m_Fixed.Pages.Add();
            m_Page.Width = Page.Width;
            m_Page.Height = Page.Height;
            m_Top = Page.Margins.Top;
            if (PageCreated != null)
                PageCreated(this, new PdfFlowPageCreatedEventArgs());

            bool l_First = m_Fixed.Pages.Count == 1;
            PdfFlowDocumentHeader l_Header = l_First ? HeadersFooters.FirstPageHeader ?? HeadersFooters.MainHeader : HeadersFooters.MainHeader;
            PdfFlowDocumentFooter l_Footer = l_First ? HeadersFooters.FirstPageFooter ?? HeadersFooters.MainFooter : HeadersFooters.MainFooter;
            if (l_Header != null)
            {
                double l_Top = l_Header.TopMargin;
                foreach (PdfFlowContent l_Content in l_Header.Content)
                {
                    double l_Height = l_Content.Measure(BodyWidth);
                    l_Content.Draw(m_Page.Graphics, Page.Margins.Left, l_Top, BodyWidth);
                    l_Top += l_Height;
                }
            }
            if (l_Footer != null)
            {
                double l_Height = 0;
                foreach (PdfFlowContent l_Content in l_Footer.Content)
                    l_Height += l_Content.Measure(BodyWidth);
                double l_Top = Page.Height - l_Footer.BottomMargin - l_Height;
                foreach (PdfFlowContent l_Content in l_Footer.Content)
                {
                    double l_ContentHeight = l_Content.Measure(BodyWidth);
                    l_Content.Draw(m_Page.Graphics, Page.Margins.Left, l_Top, BodyWidth);
                    l_Top += l_ContentHeight;
                }
            }
        }

        public void AddContent(PdfFlowContent i_Content)
        {
            if (m_Page == null)
                NewPage();
            List<PdfFlowContent> l_Parts = new List<PdfFlowContent>();
            if (i_Content is PdfFlowTableContent)
                l_Parts.AddRange(((PdfFlowTableContent)i_Content).Split(BodyWidth, BodyBottom - m_Top, BodyBottom - Page.Margins.Top));
            else
                l_Parts.Add(i_Content);

            foreach (PdfFlowContent l_Part in l_Parts)
            {
                double l_Height = l_Part.Measure(BodyWidth);
                // What does not fit goes to a new page, unless the page is still empty.
                if (m_Top + l_Height > BodyBottom && m_Top > Page.Margins.Top)
                    NewPage();
                l_Part.Draw(m_Page.Graphics, Page.Margins.Left, m_Top, BodyWidth);
                m_Top += l_Height;
            }
        }

        public PdfFixedDocument GetFixedDocument()
        {
            if (m_Page == null)
                NewPage();
            return m_Fixed;
        }

        public void Save(string i_FilePath)
        {
            GetFixedDocument().Save(i_FilePath);
        }

        public void Save(System.IO.Stream i_Stream)
        {
            GetFixedDocument().Save(i_Stream);
        }
    }
}
