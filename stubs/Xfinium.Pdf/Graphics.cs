// Stand-in for Xfinium.Pdf (not served): page graphics, colours, pens, brushes, fonts, images and barcodes.
// A page's graphics keep every drawing call and replay it through PdfSharpCore when the document is saved;
// fonts map the standard faces onto system fonts found by PdfSharpCore, text written WinAnsi-encoded.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using Xfinium.Pdf.Graphics.FormattedContent;

namespace Xfinium.Pdf.Graphics
{
    public class PdfRgbColor
    {
        public PdfRgbColor() { }

        public PdfRgbColor(byte i_R, byte i_G, byte i_B)
        {
            R = i_R;
            G = i_G;
            B = i_B;
        }

        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static PdfRgbColor Black { get { return new PdfRgbColor(0, 0, 0); } }
        public static PdfRgbColor Gray { get { return new PdfRgbColor(128, 128, 128); } }
        public static PdfRgbColor DarkGray { get { return new PdfRgbColor(169, 169, 169); } }
        public static PdfRgbColor LightGray { get { return new PdfRgbColor(211, 211, 211); } }
        public static PdfRgbColor LightGreen { get { return new PdfRgbColor(144, 238, 144); } }

        internal XColor ToXColor()
        {
            return XColor.FromArgb(R, G, B);
        }
    }

    public class PdfBrush
    {
        public PdfBrush() : this(PdfRgbColor.Black) { }

        public PdfBrush(PdfRgbColor i_Color)
        {
            Color = i_Color;
        }

        public PdfRgbColor Color { get; set; }

        internal XBrush ToXBrush()
        {
            return new XSolidBrush((Color ?? PdfRgbColor.Black).ToXColor());
        }
    }

    public class PdfPen
    {
        public PdfPen() : this(PdfRgbColor.Black, 1) { }

        public PdfPen(PdfRgbColor i_Color, double i_Width)
        {
            Color = i_Color;
            Width = i_Width;
        }

        public PdfRgbColor Color { get; set; }
        public double Width { get; set; }
        public double[] DashPattern { get; set; }

        internal XPen ToXPen()
        {
            XPen l_Pen = new XPen((Color ?? PdfRgbColor.Black).ToXColor(), Width);
            if (DashPattern != null && DashPattern.Length > 0 && Width > 0)
            {
                // XPen takes the pattern in pen widths, the PDF pattern is in points.
                double[] l_Pattern = new double[DashPattern.Length];
                for (int i = 0; i < DashPattern.Length; i++)
                    l_Pattern[i] = DashPattern[i] / Width;
                l_Pen.DashPattern = l_Pattern;
            }
            return l_Pen;
        }
    }

    public enum PdfTextRenderingMode
    {
        Fill = 0,
    }

    public enum PdfStandardFontFace
    {
        Helvetica,
        HelveticaBold,
        Courier,
    }

    public abstract class PdfFont
    {
        private double m_Size;

        public double Size { get { return m_Size; } set { m_Size = value; } }
        public bool Underline { get; set; }

        internal abstract XFont ToXFont();
    }

    public class PdfStandardFont : PdfFont
    {
        private static readonly XPdfFontOptions m_Options = new XPdfFontOptions(PdfFontEncoding.WinAnsi);

        public PdfStandardFont(PdfStandardFontFace i_Face, double i_Size)
        {
            Face = i_Face;
            Size = i_Size;
            Bold = (i_Face == PdfStandardFontFace.HelveticaBold);
            TextRenderingMode = PdfTextRenderingMode.Fill;
        }

        public PdfStandardFont(PdfStandardFont i_Font) : this(i_Font.Face, i_Font.Size)
        {
            Bold = i_Font.Bold;
            Italic = i_Font.Italic;
            Underline = i_Font.Underline;
            Strikethrough = i_Font.Strikethrough;
            TextRenderingMode = i_Font.TextRenderingMode;
        }

        public PdfStandardFontFace Face { get; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Strikethrough { get; set; }
        public PdfTextRenderingMode TextRenderingMode { get; set; }

        internal override XFont ToXFont()
        {
            // The standard faces are drawn with the system's sans and mono faces.
            string l_Family = Face.ToString().StartsWith("Courier") ? "DejaVu Sans Mono" : "DejaVu Sans";
            XFontStyle l_Style = XFontStyle.Regular;
            if (Bold) l_Style |= XFontStyle.Bold;
            if (Italic) l_Style |= XFontStyle.Italic;
            if (Underline) l_Style |= XFontStyle.Underline;
            if (Strikethrough) l_Style |= XFontStyle.Strikeout;
            // Xfinium.Pdf writes the standard faces as the PDF base fonts (Helvetica, Courier) by
            // name. This stub measures and draws them with the DejaVu system fonts instead, so
            // text widths, and therefore where lines wrap, can differ from the library's.
            return new XFont(l_Family, Size > 0 ? Size : 1, l_Style, m_Options);
        }
    }

    public enum PdfStringHorizontalAlign
    {
        Left,
        Center,
        Right,
        Justified,
    }

    public enum PdfStringVerticalAlign
    {
        Top,
        Center,
        Bottom,
        Middle = Center,
    }

    public enum PdfGraphicAlign
    {
        Near,
        Center,
        Far,
    }

    public class PdfSize
    {
        public PdfSize(double i_Width, double i_Height)
        {
            Width = i_Width;
            Height = i_Height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }

    public class PdfStringAppearanceOptions
    {
        public PdfBrush Brush { get; set; }
        public PdfFont Font { get; set; }
    }

    public class PdfStringLayoutOptions
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public PdfStringHorizontalAlign HorizontalAlign { get; set; }
        public PdfStringVerticalAlign VerticalAlign { get; set; }
    }

    /// <summary>An image file read into memory when it is created.</summary>
    public class PdfImage
    {
        internal readonly byte[] Data;

        protected PdfImage(string i_FilePath)
        {
            Data = File.ReadAllBytes(i_FilePath);
            XImage l_Image = ToXImage();
            Width = l_Image.PixelWidth;
            Height = l_Image.PixelHeight;
        }

        public int Width { get; }
        public int Height { get; }

        internal XImage ToXImage()
        {
            byte[] l_Data = Data;
            return XImage.FromStream(() => new MemoryStream(l_Data));
        }
    }

    public class PdfPngImage : PdfImage
    {
        public PdfPngImage(string i_FilePath) : base(i_FilePath) { }
    }

    public class PdfJpegImage : PdfImage
    {
        public PdfJpegImage(string i_FilePath) : base(i_FilePath) { }
    }

    public class PdfRawImage : PdfImage
    {
        public PdfRawImage(string i_FilePath) : base(i_FilePath) { }
    }

    public enum PdfBarcodeTextPosition
    {
        Bottom,
        None,
    }

    /// <summary>One-dimensional barcode: a row of bars XDimension wide per module, YDimension high.</summary>
    public abstract class Pdf1DBarcode
    {
        public string Data { get; set; } = "";
        public double XDimension { get; set; } = 1;
        public double YDimension { get; set; } = 1;
        public PdfBarcodeTextPosition BarcodeTextPosition { get; set; } = PdfBarcodeTextPosition.Bottom;

        /// <summary>Module widths of bars and spaces, alternating, starting with a bar.</summary>
        internal abstract List<double> Modules();

        public double Width
        {
            get
            {
                double l_Total = 0;
                foreach (double l_Module in Modules())
                    l_Total += l_Module;
                return l_Total * XDimension;
            }
        }
    }

    public class PdfCode39Barcode : Pdf1DBarcode
    {
        private const string Symbols = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";
        private static readonly string[] Patterns = new string[] {
            "nnnwwnwnn", "wnnwnnnnw", "nnwwnnnnw", "wnwwnnnnn", "nnnwwnnnw", "wnnwwnnnn", "nnwwwnnnn", "nnnwnnwnw", "wnnwnnwnn", "nnwwnnwnn",
            "wnnnnwnnw", "nnwnnwnnw", "wnwnnwnnn", "nnnnwwnnw", "wnnnwwnnn", "nnwnwwnnn", "nnnnnwwnw", "wnnnnwwnn", "nnwnnwwnn", "nnnnwwwnn",
            "wnnnnnnww", "nnwnnnnww", "wnwnnnnwn", "nnnnwnnww", "wnnnwnnwn", "nnwnwnnwn", "nnnnnnwww", "wnnnnnwwn", "nnwnnnwwn", "nnnnwnwwn",
            "wwnnnnnnw", "nwwnnnnnw", "wwwnnnnnn", "nwnnwnnnw", "wwnnwnnnn", "nwwnwnnnn", "nwnnnnwnw", "wwnnnnwnn", "nwwnnnwnn", "nwnwnwnnn",
            "nwnwnnnwn", "nwnnnwnwn", "nnnwnwnwn", "nwnnwnwnn" };

        public double WideToNarrowRatio { get; set; } = 3;

        internal override List<double> Modules()
        {
            List<double> l_Modules = new List<double>();
            string l_Text = "*" + (Data ?? "").ToUpperInvariant().Replace("*", "") + "*";
            for (int i = 0; i < l_Text.Length; i++)
            {
                int l_Index = Symbols.IndexOf(l_Text[i]);
                if (l_Index < 0)
                    throw new ArgumentException("Code 39 cannot encode '" + l_Text[i] + "'");
                if (i > 0)
                    l_Modules.Add(1); // gap between characters (a space)
                foreach (char l_Element in Patterns[l_Index])
                    l_Modules.Add(l_Element == 'w' ? WideToNarrowRatio : 1);
            }
            return l_Modules;
        }
    }

    /// <summary>Drawing surface of a page: keeps the calls in order and replays them when the page is written.</summary>
    public class PdfGraphics
    {
        private readonly PdfPage m_Page;
        private readonly List<Action<XGraphics>> m_Operations = new List<Action<XGraphics>>();
        private readonly List<string> m_Text = new List<string>();

        internal PdfGraphics(PdfPage i_Page)
        {
            m_Page = i_Page;
        }

        internal bool HasContent { get { return m_Operations.Count > 0; } }
        internal IList<string> DrawnText { get { return m_Text; } }

        internal void Replay(XGraphics i_Gfx)
        {
            foreach (Action<XGraphics> l_Operation in m_Operations)
                l_Operation(i_Gfx);
        }

        internal void AddText(string i_Text, Action<XGraphics> i_Operation)
        {
            m_Text.Add(i_Text);
            m_Operations.Add(i_Operation);
        }

        public void DrawRectangle(PdfBrush i_Brush, double i_X, double i_Y, double i_Width, double i_Height)
        {
            XBrush l_Brush = i_Brush.ToXBrush();
            m_Operations.Add(g => g.DrawRectangle(l_Brush, i_X, i_Y, i_Width, i_Height));
        }

        public void DrawRectangle(PdfPen i_Pen, double i_X, double i_Y, double i_Width, double i_Height)
        {
            XPen l_Pen = i_Pen.ToXPen();
            m_Operations.Add(g => g.DrawRectangle(l_Pen, i_X, i_Y, i_Width, i_Height));
        }

        public void DrawRectangle(PdfPen i_Pen, PdfBrush i_Brush, double i_X, double i_Y, double i_Width, double i_Height)
        {
            XPen l_Pen = i_Pen.ToXPen();
            XBrush l_Brush = i_Brush.ToXBrush();
            m_Operations.Add(g => g.DrawRectangle(l_Pen, l_Brush, i_X, i_Y, i_Width, i_Height));
        }

        public void DrawLine(PdfPen i_Pen, double i_X1, double i_Y1, double i_X2, double i_Y2)
        {
            XPen l_Pen = i_Pen.ToXPen();
            m_Operations.Add(g => g.DrawLine(l_Pen, i_X1, i_Y1, i_X2, i_Y2));
        }

        public void DrawImage(PdfImage i_Image, double i_X, double i_Y, double i_Width, double i_Height)
        {
            m_Operations.Add(g => g.DrawImage(i_Image.ToXImage(), i_X, i_Y, i_Width, i_Height));
        }

        /// <summary>Draws the image turned by i_Angle degrees (counter-clockwise) around its corner (x, y).</summary>
        public void DrawImage(PdfImage i_Image, double i_X, double i_Y, double i_Width, double i_Height, double i_Angle)
        {
            m_Operations.Add(g =>
            {
                XGraphicsState l_State = g.Save();
                g.RotateAtTransform(-i_Angle, new XPoint(i_X, i_Y));
                g.DrawImage(i_Image.ToXImage(), i_X, i_Y, i_Width, i_Height);
                g.Restore(l_State);
            });
        }

        public void DrawFormattedContent(PdfFormattedContent i_Content, double i_X, double i_Y, double i_Width, double i_Height)
        {
            i_Content.Draw(this, i_X, i_Y, i_Width, i_Height);
        }

        public void DrawString(string i_Text, PdfStringAppearanceOptions i_Appearance, PdfStringLayoutOptions i_Layout)
        {
            if (string.IsNullOrEmpty(i_Text))
                return;
            PdfFont l_Font = i_Appearance.Font ?? new PdfStandardFont(PdfStandardFontFace.Helvetica, 10);
            PdfBrush l_Brush = i_Appearance.Brush ?? new PdfBrush();
            PdfFormattedParagraph l_Paragraph = new PdfFormattedParagraph() { HorizontalAlign = i_Layout.HorizontalAlign };
            l_Paragraph.Blocks.Add(new PdfFormattedTextBlock(i_Text, l_Font) { TextColor = l_Brush });
            PdfFormattedContent l_Content = new PdfFormattedContent();
            l_Content.Paragraphs.Add(l_Paragraph);

            double l_X = i_Layout.X;
            double l_Y = i_Layout.Y;
            double l_Width = i_Layout.Width;
            if (l_Width <= 0)
            {
                // Without a width the text stands on one line, aligned on the point (X, Y).
                l_Width = l_Content.NaturalWidth();
                if (i_Layout.HorizontalAlign == PdfStringHorizontalAlign.Center) l_X -= l_Width / 2;
                else if (i_Layout.HorizontalAlign == PdfStringHorizontalAlign.Right) l_X -= l_Width;
            }
            l_Content.Wrap(l_Width);
            double l_Height = i_Layout.Height;
            if (l_Height <= 0)
            {
                if (i_Layout.VerticalAlign == PdfStringVerticalAlign.Center) l_Y -= l_Content.Height / 2;
                else if (i_Layout.VerticalAlign == PdfStringVerticalAlign.Bottom) l_Y -= l_Content.Height;
            }
            else if (i_Layout.VerticalAlign == PdfStringVerticalAlign.Center)
            {
                l_Y += (l_Height - l_Content.Height) / 2;
            }
            else if (i_Layout.VerticalAlign == PdfStringVerticalAlign.Bottom)
            {
                l_Y += l_Height - l_Content.Height;
            }
            l_Content.Draw(this, l_X, l_Y, l_Width, Math.Max(l_Height, l_Content.Height));
        }

        public void DrawBarcode(Pdf1DBarcode i_Barcode, double i_X, double i_Y)
        {
            List<double> l_Modules = i_Barcode.Modules();
            double l_XDim = i_Barcode.XDimension;
            double l_Height = i_Barcode.YDimension;
            double l_Left = i_X;
            double l_Top = i_Y;
            if (i_Barcode.BarcodeTextPosition == PdfBarcodeTextPosition.Bottom)
            {
                DrawString(i_Barcode.Data, new PdfStringAppearanceOptions() { Brush = new PdfBrush(), Font = new PdfStandardFont(PdfStandardFontFace.Helvetica, 8) },
                           new PdfStringLayoutOptions() { X = i_X, Y = i_Y + l_Height, Width = i_Barcode.Width, HorizontalAlign = PdfStringHorizontalAlign.Center });
            }
            if (l_Height <= 0)
                return;
            XBrush l_Black = XBrushes.Black;
            for (int i = 0; i < l_Modules.Count; i++)
            {
                double l_BarWidth = l_Modules[i] * l_XDim;
                if (i % 2 == 0)
                {
                    double l_BarLeft = l_Left;
                    m_Operations.Add(g => g.DrawRectangle(l_Black, l_BarLeft, l_Top, l_BarWidth, l_Height));
                }
                l_Left += l_BarWidth;
            }
        }

        /// <summary>Ends the drawing of the page; what was drawn is written with the document.</summary>
        public void CompressAndClose()
        {
        }
    }
}
