/*
 * Holds integer dimensions for a page and its header, footer and body regions, plus a padding
 * value, as plain settable properties with no checks or derived values.
 */
using Xfinium.Pdf;
using Xfinium.Pdf.Graphics;

namespace MRO.CORE.PDFCreate
{
    public class PDFPage
    {
        public PDFPage()
        {
        }

        public int Height { get; set; }
        public int Width { get; set; }

        public int HeaderHeight { get; set; }
        public int HeaderWidth { get; set; }

        public int FooterHeight { get; set; }
        public int FooterWidth { get; set; }

        public int BodyHeight { get; set; }
        public int BodyWidth { get; set; }

        public int Padding { get; set; }
        
    }
}
