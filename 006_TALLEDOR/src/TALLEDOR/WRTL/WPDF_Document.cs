/*
 * Wraps an Xfinium PdfFixedDocument that pages are loaded into, merged from other files or
 * documents, built from XML services, and saved from. New instances get PDF 1.7 and fresh
 * metadata. Load swaps the whole underlying document, while the AppendPdf and AppendSrx families
 * add pages to whichever document is current. Every AppendSrx overload funnels into the
 * XmlDocument overload, which hands this object and a paper format to a WPDF_TalledorService.
 * Failures are reported through WTrace.ERROR with a false return or a skip rather than an
 * exception, except when the XmlDocument overload is called directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xfinium.Pdf;
using Xfinium.Pdf.Content;
using Xfinium.Pdf.Graphics;

using System.Xml;

namespace TALLEDOR.WRTL
{
    public class WPDF_Document
    {
        #region "internal"
        /// <summary>
        /// Internal so other types in the assembly can work on the same document. Load replaces
        /// this instance, so code holding the old reference no longer sees pages added afterwards.
        /// </summary>
        internal PdfFixedDocument internal_Pdf = new PdfFixedDocument();
        /// <summary>
        /// Name-keyed caches of drawing resources. Nothing in this class clears them, so they
        /// survive Load and AppendPdf.
        /// </summary>
        internal Dictionary<string, PdfBrush> internal_Brushes = new Dictionary<string, PdfBrush>();
        internal Dictionary<string, PdfFont> internal_Font = new Dictionary<string, PdfFont>();
        internal Dictionary<string, PdfPen> internal_Pen = new Dictionary<string, PdfPen>();
        internal Dictionary<string, PdfImage> internal_Image = new Dictionary<string, PdfImage>();
        #endregion

        #region "private variables"
        private string m_ForcedTextColor = "";
        public bool BackgroundEnable = true;
        private double m_LineSpacing = 1;
        #endregion

        #region "properties"
        public string Author { get { return internal_Pdf.DocumentInformation.Author; } set { internal_Pdf.DocumentInformation.Author = value; } }
        public string Creator { get { return internal_Pdf.DocumentInformation.Creator; } set { internal_Pdf.DocumentInformation.Creator = value; } }
        public string Producer { get { return internal_Pdf.DocumentInformation.Producer; } set { internal_Pdf.DocumentInformation.Producer = value; } }
        public string Title { get { return internal_Pdf.DocumentInformation.Title; } set { internal_Pdf.DocumentInformation.Title = value; } }
        public string ForcedTextColor { get { return m_ForcedTextColor; } set { m_ForcedTextColor = value; } }
        public double LineSpacing { get { return m_LineSpacing; } set { m_LineSpacing = value; } }
        public int NbPages { get { return internal_Pdf.Pages.Count; } }
        /// <summary>
        /// Extracts text page by page with one shared extraction context, puts a space after each
        /// page and trims the ends. A document without pages gives "".
        /// </summary>
        public string InnerText
        {
            get
            {
                String l_FullText = "";
                PdfContentExtractionContext l_Context = new PdfContentExtractionContext();
                foreach (PdfPage l_Page in internal_Pdf.Pages)
                {
                    PdfContentExtractor l_Extractor = new PdfContentExtractor(l_Page);
                    l_FullText += l_Extractor.ExtractText(l_Context) + " ";
                }
                return l_FullText.Trim();
            }
        }

        #endregion

        #region "constructors"
        public WPDF_Document()
        {
            DateTime l_date = DateTime.UtcNow;
            internal_Pdf.PdfVersion = PdfVersion.Version17;
            internal_Pdf.DocumentInformation = new PdfDocumentInformation();
            // The title ends with the UTC creation time in yyyyMMddTHHmmss form, the same instant
            // used for the creation and modify dates.
            internal_Pdf.DocumentInformation.Title = "WPDFDOC_"+ l_date.ToString("yyyyMMddTHHmmss");
            internal_Pdf.DocumentInformation.Author = "Torvodor";
            internal_Pdf.DocumentInformation.Creator = "priroRo";
            internal_Pdf.DocumentInformation.Producer = "Torvodor";
            internal_Pdf.DocumentInformation.CreationDate = l_date;
            internal_Pdf.DocumentInformation.ModifyDate = l_date;
            internal_Pdf.ViewerPreferences = new PdfViewerPreferences();
            internal_Pdf.ViewerPreferences.DisplayDocumentTitle = false;
            internal_Pdf.ViewerPreferences.FitWindow = false;
        }
        #endregion

        #region "public functions"
        /// <summary>
        /// Replaces the current document with the file's contents, dropping any pages added so far
        /// and the metadata set by the constructor. On a missing file or a parse exception, the
        /// current document is kept and false is returned.
        /// </summary>
        public bool Load(string i_FilePath)
        {
            if (!File.Exists(i_FilePath))
            {
                WTrace.ERROR("WPDFDocument::Load ==> ERROR", "File [" + i_FilePath + "] Not Found");
                return false;
            }
            try
            {
                internal_Pdf = new PdfFixedDocument(i_FilePath);
                return true;
            }
            catch (Exception l_ex)
            {
                WTrace.ERROR("WPDFDocument::Load ==> ERROR", "Loading file ["+ i_FilePath + "]"+Environment.NewLine+"Exception : "+l_ex.Message);
                return false;
            }
        }

        public bool AppendPdf(string i_FilePath)
        {
            if (!File.Exists(i_FilePath))
            {
                WTrace.ERROR("WPDFDocument::Append ==> ERROR", "File [" + i_FilePath + "] Not Found");
                return false;
            }
            bool l_Ret = false;
            try
            {
                // Trace.WriteLine goes to whatever listeners are registered in Trace.Listeners,
                // such as those WTrace.Init adds.
                System.Diagnostics.Trace.WriteLine("|----  AppendPdf : "+ i_FilePath + " ----|");
                PdfFixedDocument l_Doc = new PdfFixedDocument(i_FilePath);
                foreach (PdfPage l_Page in l_Doc.Pages)
                {
                    // Each page object of the loaded file is added to this document's page list,
                    // in file order.
                    internal_Pdf.Pages.Add(l_Page);
                }
                l_Ret = true;
            }
            catch (Exception l_ex)
            {
                WTrace.ERROR("WPDFDocument::Load ==> ERROR", "Appending File [" + i_FilePath + "]" + Environment.NewLine + "Exception : " + l_ex.Message);
                return false;
            }
            // Runs only on success, because the catch returns early; it forces a full collection
            // once the temporary document is no longer used.
            WGC.Collect();
            return l_Ret;
        }

        public bool AppendPdf(WPDF_Document i_PdfDoc)
        {
            try
            {
                System.Diagnostics.Trace.WriteLine("|----  AppendPdf : " + i_PdfDoc.Title + " ----|");
                // Adds the other document's page objects to this one; unlike the file overload, no
                // collection is forced. A null i_PdfDoc fails inside the try, so it is logged and
                // reported as false.
                foreach (PdfPage l_Page in i_PdfDoc.internal_Pdf.Pages)
                {
                    internal_Pdf.Pages.Add(l_Page);
                }
                return true;
            }
            catch (Exception l_ex)
            {
                WTrace.ERROR("WPDFDocument::Load ==> ERROR", "Appending PDF Document" + Environment.NewLine + "Exception : " + l_ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Writes the current document to i_FilePath; any exception from the library is logged and
        /// turned into false.
        /// </summary>
        public bool Save(string i_FilePath)
        {
            try
            {
                System.Diagnostics.Trace.WriteLine("|----  SavePdf : " + i_FilePath + " ----|");
                internal_Pdf.Save(i_FilePath);
                return true;
            }
            catch (Exception l_ex)
            {
                WTrace.ERROR("WPDFDocument::Save ==> ERROR", "Saving File [" + i_FilePath + "]" + Environment.NewLine + "Exception : " + l_ex.Message);
                return false;
            }
        }


        public void AppendSrx(List<KeyValuePair<WPDF_Paper, XmlDocument>> i_PaperServiceList)
        {
            // Each pair is rendered with its own paper format, in list order.
            foreach (KeyValuePair<WPDF_Paper, XmlDocument> l_PaperService in i_PaperServiceList)
            {
                AppendSrx(l_PaperService.Value, l_PaperService.Key);
            }
        }

        /// <summary>
        /// A null format is passed through, and the single-document overload turns it into A4
        /// portrait for each file.
        /// </summary>
        public void AppendSrx(List<String> i_ServiceFileNameList, WPDF_Paper i_OutputPaperFormat = null)
        {
            foreach (string l_ServiceFileName in i_ServiceFileNameList)
            {
                AppendSrx(l_ServiceFileName, i_OutputPaperFormat);
            }
        }

        public void AppendSrx(string i_ServiceFileName, WPDF_Paper i_OutputPaperFormat = null)
        {
            // A missing file is logged and skipped without throwing, so the list overload
            // continues with the next entry.
            if (!File.Exists(i_ServiceFileName))
            {
                WTrace.ERROR("WPDFDocument::ConvertSrx ==> ERROR", "Service File [" + i_ServiceFileName + "] Not Found");
                return;
            }
            // The try covers both XML parsing and rendering, so an exception from either is logged
            // instead of thrown.
            try
            {
                XmlDocument l_Doc = new XmlDocument();
                l_Doc.Load(i_ServiceFileName);
                AppendSrx(l_Doc, i_OutputPaperFormat);

            }
            catch (Exception l_ex)
            {
                WTrace.ERROR("WPDFDocument::ConvertSrx ==> ERROR", "Loading Service [" + i_ServiceFileName + "]" + Environment.NewLine + "Exception : " + l_ex.Message);
            }
        }

        public void AppendSrx(List<XmlDocument> i_ServiceXmlDocList, WPDF_Paper i_OutputPaperFormat = null)
        {
            foreach (XmlDocument l_xmlDoc in i_ServiceXmlDocList)
            {
                AppendSrx(l_xmlDoc, i_OutputPaperFormat);
            }
        }

        public void AppendSrx(XmlDocument i_ServiceXmlDoc, WPDF_Paper i_OutputPaperFormat = null)
        {
            String l_Name = i_ServiceXmlDoc.Name;
            if (i_ServiceXmlDoc.BaseURI != "")
            {
                l_Name = i_ServiceXmlDoc.BaseURI.Substring(8);
                System.Diagnostics.Trace.WriteLine("|----  AppendSrx BaseURI: " + l_Name + " ----|");
            }

            // Exceptions from building or rendering the service are not caught in this overload;
            // only the file-name overload catches them.
            WPDF_TalledorService l_Service = new WPDF_TalledorService(i_ServiceXmlDoc);
	        WPDF_Paper l_Format = i_OutputPaperFormat;
            // With no format given, A4 portrait is used, which is about 595.28 by 841.89 points.
            if (l_Format == null)
            {
                l_Format = new WPDF_Paper(PaperFormat.A4, PaperOrientation.Portrait);
            }

            l_Service.ToPdf(this, l_Format);
        }
        #endregion
    }
}
