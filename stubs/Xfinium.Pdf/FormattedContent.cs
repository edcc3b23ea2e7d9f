// Stand-in for Xfinium.Pdf (not served): formatted text (paragraphs of styled text blocks), wrapped to a width
// with PdfSharpCore's font metrics and drawn line by line on a page.
using System;
using System.Collections.Generic;
using PdfSharpCore.Drawing;
using Xfinium.Pdf.Graphics;

namespace Xfinium.Pdf.Graphics.FormattedContent
{
    public enum PdfFormattedParagraphLineSpacing
    {
        Proportional,
        Exact,
        Multiple,
        MultipleLineSize,
        FixedLineSize,
    }

    public class PdfFormattedTextBlock
    {
        public PdfFormattedTextBlock() { }

        public PdfFormattedTextBlock(string i_Text, PdfFont i_Font)
        {
            Text = i_Text;
            Font = i_Font;
        }

        public string Text { get; set; } = "";
        public PdfFont Font { get; set; }
        public PdfBrush TextColor { get; set; }
        public PdfBrush BackgroundColor { get; set; }
        public List<PdfFormattedTextBlock> Superscript { get; } = new List<PdfFormattedTextBlock>();
        public List<PdfFormattedTextBlock> Subscript { get; } = new List<PdfFormattedTextBlock>();

        public override string ToString()
        {
            return Text;
        }
    }

    public class PdfFormattedParagraph
    {
        public List<PdfFormattedTextBlock> Blocks { get; } = new List<PdfFormattedTextBlock>();
        public PdfStringHorizontalAlign HorizontalAlign { get; set; }
        public double SpacingBefore { get; set; }
        public double SpacingAfter { get; set; }
        public double LineSpacing { get; set; } = 1;
        public PdfFormattedParagraphLineSpacing LineSpacingMode { get; set; }
        public double FirstLineIndent { get; set; }
        public double LeftIndentation { get; set; }
        public PdfFormattedTextBlock Bullet { get; set; }
    }

    public class PdfFormattedContent
    {
        private static readonly XGraphics m_Measure = XGraphics.CreateMeasureContext(new XSize(10000, 10000), XGraphicsUnit.Point, XPageDirection.Downwards);

        // A piece of text of one block on one line, placed relative to the content's top left corner.
        internal class Run
        {
            public string Text;
            public PdfFormattedTextBlock Block;
            public XFont Font;
            public double Left;
            public double Top;
            public double Width;
            public double Height;
            public double Shift;
        }

        private List<Run> m_Runs = new List<Run>();
        private double m_Height;

        public List<PdfFormattedParagraph> Paragraphs { get; } = new List<PdfFormattedParagraph>();
        public double Height { get { return m_Height; } }

        internal static double Measure(string i_Text, XFont i_Font)
        {
            return i_Text.Length == 0 ? 0 : m_Measure.MeasureString(i_Text, i_Font).Width;
        }

        internal static double LineHeight(XFont i_Font)
        {
            return i_Font.GetHeight();
        }

        /// <summary>Width of the widest paragraph laid out on a single line.</summary>
        internal double NaturalWidth()
        {
            double l_Max = 0;
            foreach (PdfFormattedParagraph l_Paragraph in Paragraphs)
            {
                double l_Width = 0;
                foreach (PdfFormattedTextBlock l_Block in l_Paragraph.Blocks)
                    l_Width += Measure((l_Block.Text ?? "").Replace("\r", "").Replace("\n", " "), l_Block.Font.ToXFont());
                l_Max = Math.Max(l_Max, l_Width);
            }
            return l_Max;
        }

        /// <summary>Lays the paragraphs out in lines no wider than i_Width; Height gives the height taken.</summary>
        public void Wrap(double i_Width)
        {
            m_Runs = new List<Run>();
            double l_Top = 0;
            foreach (PdfFormattedParagraph l_Paragraph in Paragraphs)
            {
                l_Top += l_Paragraph.SpacingBefore;
                l_Top = WrapParagraph(l_Paragraph, i_Width, l_Top);
                l_Top += l_Paragraph.SpacingAfter;
            }
            m_Height = l_Top;
        }

        private double WrapParagraph(PdfFormattedParagraph i_Paragraph, double i_Width, double i_Top)
        {
            // Words keep their trailing spaces; a new line inside a block ends the line.
            List<Run> l_Words = new List<Run>();
            foreach (PdfFormattedTextBlock l_Block in i_Paragraph.Blocks)
            {
                AddWords(l_Words, l_Block, 0);
                double l_BaseSize = l_Block.Font != null ? l_Block.Font.Size : 10;
                foreach (PdfFormattedTextBlock l_Sup in l_Block.Superscript)
                    AddWords(l_Words, l_Sup, -l_BaseSize * 0.35);
                foreach (PdfFormattedTextBlock l_Sub in l_Block.Subscript)
                    AddWords(l_Words, l_Sub, l_BaseSize * 0.2);
            }

            double l_Left = i_Paragraph.LeftIndentation + i_Paragraph.FirstLineIndent;
            List<Run> l_Line = new List<Run>();
            int i = 0;
            while (i < l_Words.Count)
            {
                Run l_Word = l_Words[i];
                if (l_Word.Text == "\n")
                {
                    i_Top = CloseLine(l_Line, i_Paragraph, i_Width, i_Top, true);
                    l_Left = i_Paragraph.LeftIndentation;
                    i++;
                    continue;
                }
                double l_Visible = Measure(l_Word.Text.TrimEnd(' '), l_Word.Font);
                if (l_Line.Count > 0 && l_Left + l_Visible > i_Width)
                {
                    i_Top = CloseLine(l_Line, i_Paragraph, i_Width, i_Top, false);
                    l_Left = i_Paragraph.LeftIndentation;
                    continue;
                }
                l_Word.Left = l_Left;
                l_Left += l_Word.Width;
                l_Line.Add(l_Word);
                i++;
            }
            if (l_Line.Count > 0 || l_Words.Count == 0)
                i_Top = CloseLine(l_Line, i_Paragraph, i_Width, i_Top, true);
            return i_Top;
        }

        private void AddWords(List<Run> io_Words, PdfFormattedTextBlock i_Block, double i_Shift)
        {
            if (i_Block.Font == null || string.IsNullOrEmpty(i_Block.Text))
                return;
            XFont l_Font = i_Block.Font.ToXFont();
            string[] l_Lines = i_Block.Text.Replace("\r\n", "\n").Split('\n');
            for (int l = 0; l < l_Lines.Length; l++)
            {
                if (l > 0)
                    io_Words.Add(new Run() { Text = "\n", Block = i_Block, Font = l_Font });
                string l_Text = l_Lines[l];
                int l_Start = 0;
                while (l_Start < l_Text.Length)
                {
                    int l_End = l_Text.IndexOf(' ', l_Start);
                    l_End = l_End < 0 ? l_Text.Length : l_End;
                    while (l_End < l_Text.Length && l_Text[l_End] == ' ')
                        l_End++;
                    string l_Word = l_Text.Substring(l_Start, l_End - l_Start);
                    io_Words.Add(new Run() { Text = l_Word, Block = i_Block, Font = l_Font, Width = Measure(l_Word, l_Font), Height = LineHeight(l_Font), Shift = i_Shift });
                    l_Start = l_End;
                }
            }
        }

        private double CloseLine(List<Run> io_Line, PdfFormattedParagraph i_Paragraph, double i_Width, double i_Top, bool i_Last)
        {
            double l_Height = 0;
            double l_Size = 0;
            double l_Right = 0;
            foreach (Run l_Run in io_Line)
            {
                l_Height = Math.Max(l_Height, l_Run.Height);
                l_Size = Math.Max(l_Size, l_Run.Font.Size);
                l_Right = Math.Max(l_Right, l_Run.Left + Measure(l_Run.Text.TrimEnd(' '), l_Run.Font));
            }
            if (io_Line.Count == 0 && i_Paragraph.Blocks.Count > 0 && i_Paragraph.Blocks[0].Font != null)
            {
                XFont l_Font = i_Paragraph.Blocks[0].Font.ToXFont();
                l_Height = LineHeight(l_Font);
                l_Size = l_Font.Size;
            }

            // Multiple spacings scale the font's line height, the others the font size.
            double l_LineHeight = l_Size * i_Paragraph.LineSpacing;
            if (i_Paragraph.LineSpacingMode == PdfFormattedParagraphLineSpacing.Multiple || i_Paragraph.LineSpacingMode == PdfFormattedParagraphLineSpacing.MultipleLineSize)
                l_LineHeight = l_Height * i_Paragraph.LineSpacing;

            double l_Offset = 0;
            // Justified gets no handling in this stub: it falls through with an offset of zero, so
            // the line is placed as if left-aligned and the gaps between words are not widened.
            // Xfinium.Pdf spreads the words of a justified line across the full width.
            if (i_Paragraph.HorizontalAlign == PdfStringHorizontalAlign.Center) l_Offset = (i_Width - l_Right) / 2;
            else if (i_Paragraph.HorizontalAlign == PdfStringHorizontalAlign.Right) l_Offset = i_Width - l_Right;

            // Neighbouring words of one block are drawn as one run.
            Run l_Current = null;
            foreach (Run l_Run in io_Line)
            {
                l_Run.Left += l_Offset;
                l_Run.Top = i_Top + l_Run.Shift + (l_LineHeight - l_Run.Height) / 2;
                if (l_Current != null && l_Current.Block == l_Run.Block && l_Current.Shift == l_Run.Shift)
                {
                    l_Current.Text += l_Run.Text;
                    l_Current.Width += l_Run.Width;
                    continue;
                }
                l_Current = l_Run;
                m_Runs.Add(l_Run);
            }
            io_Line.Clear();
            return i_Top + l_LineHeight;
        }

        internal void Draw(PdfGraphics i_Graphics, double i_X, double i_Y, double i_Width, double i_Height)
        {
            Wrap(i_Width);
            foreach (Run l_Run in m_Runs)
            {
                string l_Text = l_Run.Text;
                XFont l_Font = l_Run.Font;
                double l_Left = i_X + l_Run.Left;
                double l_Top = i_Y + l_Run.Top;
                double l_Width = l_Run.Width;
                double l_Height = l_Run.Height;
                XBrush l_Back = l_Run.Block.BackgroundColor != null ? l_Run.Block.BackgroundColor.ToXBrush() : null;
                XBrush l_Fore = (l_Run.Block.TextColor ?? new PdfBrush()).ToXBrush();
                i_Graphics.AddText(l_Text, g =>
                {
                    if (l_Back != null)
                        g.DrawRectangle(l_Back, l_Left, l_Top, l_Width, l_Height);
                    if (l_Text.Trim().Length > 0)
                        g.DrawString(l_Text, l_Font, l_Fore, new XRect(l_Left, l_Top, l_Width, l_Height), XStringFormats.TopLeft);
                });
            }
        }
    }
}

namespace Xfinium.Pdf.Graphics.Text
{
    public class PdfTextRectangle
    {
        public double Width { get; set; }
    }

    public class PdfTextLine
    {
        public PdfTextRectangle Rectangle { get; set; }
    }

    /// <summary>Measures and wraps single-font text with the font's metrics.</summary>
    public static class PdfTextEngine
    {
        public static PdfSize MeasureString(string i_Text, PdfFont i_Font)
        {
            XFont l_Font = i_Font.ToXFont();
            return new PdfSize(FormattedContent.PdfFormattedContent.Measure(i_Text ?? "", l_Font), FormattedContent.PdfFormattedContent.LineHeight(l_Font));
        }

        public static IReadOnlyList<PdfTextLine> WrapString(string i_Text, PdfFont i_Font, double i_Width)
        {
            XFont l_Font = i_Font.ToXFont();
            List<PdfTextLine> l_Lines = new List<PdfTextLine>();
            string l_Line = "";
            foreach (string l_Word in (i_Text ?? "").Split(' '))
            {
                string l_Candidate = l_Line.Length == 0 ? l_Word : l_Line + " " + l_Word;
                if (l_Line.Length > 0 && FormattedContent.PdfFormattedContent.Measure(l_Candidate, l_Font) > i_Width)
                {
                    l_Lines.Add(new PdfTextLine() { Rectangle = new PdfTextRectangle() { Width = FormattedContent.PdfFormattedContent.Measure(l_Line, l_Font) } });
                    l_Line = l_Word;
                }
                else
                {
                    l_Line = l_Candidate;
                }
            }
            l_Lines.Add(new PdfTextLine() { Rectangle = new PdfTextRectangle() { Width = FormattedContent.PdfFormattedContent.Measure(l_Line, l_Font) } });
            return l_Lines;
        }
    }
}
