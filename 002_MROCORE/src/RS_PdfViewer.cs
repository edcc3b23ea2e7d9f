/*
 * Keeps the PDF viewer's title and file together with a print flag, and writes them as one row.
 * The pdf is marked visible only when a file name is set. The print action receives the file name
 * only when printing is on; otherwise it is empty and hidden. Each method that changes state
 * writes at once.
 */
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Recordset "PDF_VIEW" of the PDF viewer: the title and the file shown, and whether it may
    /// be printed.
    /// </summary>
    public class RS_PdfViewer : TalledorRecordset
    {
        #region Fields ***
        public string Title = "";
        public string PdfFileName = "";
        public bool PrintEnabled = true;
        #endregion

        #region Properties ***
        public override string Name => "PDF_VIEW";
        #endregion

        #region Constructors ***
        public RS_PdfViewer()
        {
            Init();
        }
        #endregion

        #region Methods ***
        /// <summary>
        /// Clean turns printing off, so after construction the viewer shows no print action until a
        /// caller sets PrintEnabled back to true.
        /// </summary>
        public override void Clean()
        {
            Title = "";
            PdfFileName = "";
            PrintEnabled = false;
        }

        public override void Init()
        {
            Clean();
            XMLWrite();
        }

        /// <summary>
        /// Turns printing off for the file shown.
        /// </summary>
        public void Disabled_PdfViewer_Print()
        {
            PrintEnabled = false;
            XMLWrite();
        }

        public override void XMLWrite()
        {
            BeginWrite();
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "0");
            p_RSWriter.WriteAttributeString("index", "0");
            p_RSWriter.WriteAttributeString("transition", Title);
            p_RSWriter.WriteAttributeString("pdf", PdfFileName);
            p_RSWriter.WriteAttributeString("pdfVisile", PdfFileName != "" ? "1" : "0");
            // With PdfFileName "a.pdf" and printing on, aprint is "a.pdf" and aprintVisible is 1;
            // with printing off, aprint is empty and aprintVisible is 0.
            p_RSWriter.WriteAttributeString("aprint", PrintEnabled ? PdfFileName : "");
            p_RSWriter.WriteAttributeString("aprintVisible", PrintEnabled && PdfFileName != "" ? "1" : "0");
            p_RSWriter.WriteEndElement();
            EndWrite();
        }
        #endregion
    }
}
