/*
 * Bundles drawing settings for PDF text and lines: one pen, two standard fonts, four string layout
 * option sets and one string appearance option set, all settable.
 */
using Xfinium.Pdf.Graphics;

namespace MRO.CORE.PDFCreate
{
    public class PDFStyles
    {
        public PdfPen LinePen { get; set; }
        public PdfStandardFont Font { get; set; }
        public PdfStandardFont Tiltefont { get; set; }

        public PdfStringLayoutOptions SloFD { get; set; }
        public PdfStringLayoutOptions SloFP { get; set; }
        public PdfStringLayoutOptions SloFDR { get; set; }
        public PdfStringLayoutOptions SloFCT { get; set; }

        public PdfStringAppearanceOptions SaoF { get; set; }

    }
}
