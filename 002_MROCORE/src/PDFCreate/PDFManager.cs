/*
 * Builds the publication PDF from the current recordsets and writes it to PDFName inside
 * WorkingDir. Run picks one of two paths by publication category. RunFixed places each text row at
 * absolute coordinates on fixed pages, drawing rules, frames and captions by z-order. RunFlow
 * parses the rows into flow content and lays the document out twice, once to count pages and once
 * to save. Both paths then append one page per image converted from .apx files in the print
 * folder, and put a header and footer on each page; m_currentPage and m_totalPage are shared by
 * the page handler, Footer and ImagesPerform so every footer can show "Page n/total".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Xfinium.Pdf;
using Xfinium.Pdf.Actions;
using Xfinium.Pdf.Destinations;
using Xfinium.Pdf.FlowDocument;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf.Graphics.FormattedContent;
using Font = Xfinium.Pdf.Graphics.PdfFont;
using Colors = Xfinium.Pdf.Graphics.PdfRgbColor;
using TALLEDOR.WRTL;

namespace MRO.CORE.PDFCreate
{
    public class PDFManager
    {
        /// <summary>
        /// FontStyle bit flags: any bit in the top nibble turns a row into a horizontal rule
        /// instead of text. The four line flags are tested in the order dashed, dotted, dash-dot,
        /// dot-dash, so a style of 0x3000, which holds both dashed and dotted, draws a dashed line.
        /// </summary>
        private const int LIGNE_MASK = 0xF000;
        private const int LIGNE_DASHED = 0x1000;
        private const int LIGNE_DOTTED = 0x2000;
        private const int LIGNE_DASHDOT = 0x4000;
        private const int LIGNE_DOTDASH = 0x8000;
        /// <summary>
        /// Any bit in this band makes RunFixed draw a framed, back-colored rectangle behind the row
        /// before its text; rule rows never get a frame because the line test comes first.
        /// </summary>
        private const int FRAME_MASK = 0x0FF0;

        /// <summary>
        /// Page number written by Footer and Document_PageCreated; set from the page key in
        /// RunFixed, counted up by the flow page handler, and continued past the text pages by
        /// ImagesPerform.
        /// </summary>
        private int m_currentPage = 0;
        /// <summary>
        /// Zero means not counted yet: CreateAndSavePDF treats a zero total as a counting pass and
        /// stores the page count instead of saving.
        /// </summary>
        private int m_totalPage = 0;

        public string WorkingDir = "";
        public string PDFName = "MRO_pdf.pdf";
        
        /// <summary>
        /// Flow paragraphs produced by Parse and handed to CreateAndSavePDF; Parse replaces the
        /// whole list on each pass.
        /// </summary>
        public List<Xfinium.Pdf.FlowDocument.PdfFlowContent> PdfContent= new List<Xfinium.Pdf.FlowDocument.PdfFlowContent>();
        private List<PdfFlowImageContent> PngContent = new List<PdfFlowImageContent>();

        public PDFManager(string wdir)
        {
            this.WorkingDir = wdir;
        }

        /// <summary>
        /// S1000D and FOPS publications take the fixed-layout path driven by each row's
        /// coordinates; every other category is laid out as flowing content.
        /// </summary>
        public void Run()
        {
            switch (MRO_CONTEXT.CurrentPublication.Category)
            {
                case DataBaseCategories.S1000D:
                case DataBaseCategories.FOPS:
                    RunFixed();
                    break;
                default:
                    RunFlow();
                    break;
            }
            
        }

        /// <summary>
        /// Two layout passes are needed because the footer shows the total page count, which is
        /// only known after a full layout. In the first pass m_totalPage is still zero, so
        /// CreateAndSavePDF only records the page count. In the second pass that total is non-zero,
        /// so the file is written to the stream opened here.
        /// </summary>
        public void RunFlow()
        {
            using (FileStream stream = new FileStream(Path.Combine(this.WorkingDir, this.PDFName), FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
            for (int i = 0; i < 2; i++)
            {
                // A fresh document is built on every pass so the content is laid out again from an
                // empty state, with 72-point top and bottom margins.
                PdfFlowDocument document = new PdfFlowDocument(new PdfFlowDocumentDefaults { PageDefaults = { Margins = { Top = 72, Bottom = 72 } } });
                document.DocumentInformation = new PdfDocumentInformation();
                document.DocumentInformation.Author = "priroRo";
                document.DocumentInformation.CreationDate = DateTime.Now;
                document.DocumentInformation.ModifyDate = DateTime.Now;
                document.DocumentInformation.Creator = "priroRo";
                document.DocumentInformation.Producer = "Torvodor";
                document.DocumentInformation.Title = Recordsets.RecordsetMasterPage.Title;

                // Subscribed before any content is added, so the handler sees each page as layout
                // creates it and fills its header and footer texts.
                document.PageCreated += new EventHandler<PdfFlowPageCreatedEventArgs>(Document_PageCreated);
                CreateHeadersAndFooters(document);

                this.Parse(document);
                CreateAndSavePDF(this.PdfContent, this.PngContent, document, stream);
                // Reset so the second pass numbers its pages from 1 again instead of continuing
                // the count from the first.
                m_currentPage = 0;
            }

        }


        public void RunFixed()
        {
            using (FileStream stream = new FileStream(Path.Combine(this.WorkingDir, this.PDFName), FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
            {
            PdfFixedDocument document = new PdfFixedDocument();
            document.DocumentInformation = new PdfDocumentInformation();
            document.DocumentInformation.Author = "priroRo";
            document.DocumentInformation.CreationDate = DateTime.Now;
            document.DocumentInformation.ModifyDate = DateTime.Now;
            document.DocumentInformation.Creator = "priroRo";
            document.DocumentInformation.Producer = "Torvodor";
            document.DocumentInformation.Title = Recordsets.RecordsetMasterPage.Title;

            // Saving starts before any page exists: completed pages are written out by page.Save
            // during the loop, and EndSave at the end finishes the file.
            document.BeginSave(stream);

            // Create Page
            PdfPage page = document.Pages.Add();

            // Temporal initialization
            int iPageRow = 1;
            int iMaxHeight = 0;
            int iHeaderheight = 0;
            int iMargin = 0;

            // set Profile bounds
            TalledorArea p_bounds = new TalledorArea();
            // Only the width and origin are set; this area is passed to the category's Display
            // call before the text rows are read below.
            p_bounds.Width = (int) document.Pages[0].Width;
            p_bounds.Left = 0;
            p_bounds.Top = 0;

            // create header (style)
            iHeaderheight = CreateHeader(page);
            // Worked example with a 600 by 840 page: CreateHeader returns 840 / 12 = 70, the
            // margin is 600 / 10 = 60, and the usable height is 840 - 70 - 60 = 710.
            iMargin = (int)page.Width / 10;
            iMaxHeight = ((int)page.Height - iHeaderheight) - iMargin;

            // display Content & resize
            switch (MRO_CONTEXT.CurrentPublication.Category)
            {
                case DataBaseCategories.S1000D:
                    MRO_CONTEXT.CurrentDataModule.Display(p_bounds);
                    break;
                case DataBaseCategories.FOPS:
                    MRO_CONTEXT.CurrentDU.Display(p_bounds);
                    break;
            }

            // Created List<ROW_Text>
            var listTexts = Parsing.GetRowTextByPage(ref iPageRow, Recordsets.RecordsetText.Rows, iMaxHeight);
            var listPNG = ConvertApxTo("png");

            // Count Page
            m_totalPage = listTexts.Count + listPNG.Count;

            // Iterate rows
            foreach (var item in listTexts)
            {
                m_currentPage = item.Key;
                // Page 1 reuses the page created above. Every later key closes and saves the
                // current page and starts a new one with its own header.
                if (m_currentPage != 1)
                {
                    // close grap . save & create new page
                    page.Graphics.CompressAndClose();
                    page.Save();
                    page = document.Pages.Add();
                    iHeaderheight = CreateHeader(page);
                }

                // Rows are drawn in ascending ZOrder so higher values paint over lower ones. Only
                // rows with ZOrder 25 to 59 are drawn at all.
                for (int iHuit = 25; iHuit < 60; iHuit++)
                {
                    var lstRowByZorder = item.Value.FindAll(x => x.ZOrder == iHuit);
                    foreach (var row in lstRowByZorder)
                    {
                        // Re Calculate
                        int rowY = row.Top % iMaxHeight;
                        rowY += iHeaderheight;

                        // verify if (for ligne)
                        if ((row.FontStyle & LIGNE_MASK) != 0)
                        {
                            // redim Y
                            PdfPen PenLigne = new PdfPen(Colors.Black, 1);
                            // Rules are drawn above the row's text position: a row 10 high at rowY
                            // 150 draws its line at 130.
                            rowY -= row.Height * 2;

                            // ---- LINEIND DASHED -------
                            if ((row.FontStyle & LIGNE_DASHED) != 0)
                            {
                                PenLigne.DashPattern = new double[] { 3, 3 };
                                page.Graphics.DrawLine(PenLigne, row.Left, rowY, row.Right, rowY);
                            }
                            // ---- LIGNE DOTTED -------
                            else if ((row.FontStyle & LIGNE_DOTTED) != 0)
                            {
                                PenLigne.DashPattern = new double[] { 1, 1 };
                                page.Graphics.DrawLine(PenLigne, row.Left, rowY, row.Right, rowY);
                            }
                            // ---- LINEIND DASHDOTTED -------
                            else if ((row.FontStyle & LIGNE_DASHDOT) != 0)
                            {
                                PenLigne.DashPattern = new double[] { 3, 1 };
                                page.Graphics.DrawLine(PenLigne, row.Left, rowY, row.Right, rowY);
                            }
                            // ---- LIGNE DOTDASH -------
                            else if ((row.FontStyle & LIGNE_DOTDASH) != 0)
                            {
                                PenLigne.DashPattern = new double[] { 3, 1, 1 };
                                page.Graphics.DrawLine(PenLigne, row.Left, rowY, row.Right, rowY);
                            }
                        }
                        else
                        {
                            // The frame is one point larger on every side than the row box, so its
                            // light gray border sits just outside the text area.
                            if ((row.FontStyle & FRAME_MASK) != 0)
                            {
                                PdfPen PenRectangle = new PdfPen(Colors.LightGray, 1);
                                PdfBrush BrushRectangle = Parsing.GetBackColor(row);
                                page.Graphics.DrawRectangle(PenRectangle, BrushRectangle, row.Left - 1, rowY - 1, row.Width + 2, row.Height + 2);
                            }

                            // verify emphrasis
                            var Row = row;
                            // The foreach variable cannot be passed by ref, so it is copied into
                            // Row and the copy is what later steps read and change.
                            if (Row.Caption.Contains("\\e")) Parsing.GetEmphRowText(ref Row);

                            // verify line 
                            if (Row.Caption.Contains("\\l"))
                            {
                                // Each piece after a \l marker is kept only up to the next
                                // backslash. For example, "A\lB\xC" splits into "A" and "B\xC",
                                // which gives "AB".
                                string strCaption = "";
                                foreach (var val in Row.Caption.Split(new string[] { "\\l" }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    if (val.Contains("\\")) strCaption += val.Substring(0, val.IndexOf("\\"));
                                    else strCaption += val;
                                }
                                Row.Caption = strCaption;
                            }

                            // Create Font
                            var font = Parsing.GetFont(Row);

                            // Set Appearance (font & color)
                            var stringAppearanceOptions = new PdfStringAppearanceOptions();
                            stringAppearanceOptions.Brush = Parsing.GetForeColor(Row);
                            stringAppearanceOptions.Font = font;

                            // Set Layout (align)
                            var align = Parsing.GetTextAlign(Row);
                            var stringLayoutOptions = new PdfStringLayoutOptions();
                            // Parsing returns the alignment as two numbers: index 0 is cast to the
                            // horizontal alignment and index 1 to the vertical one.
                            stringLayoutOptions.HorizontalAlign = (PdfStringHorizontalAlign)align[0];
                            stringLayoutOptions.VerticalAlign = (PdfStringVerticalAlign)align[1];

                            // set Potision
                            stringLayoutOptions.X = Row.Left;
                            stringLayoutOptions.Y = rowY;
                            stringLayoutOptions.Width = Row.Width;
                            stringLayoutOptions.Height = Row.Height;

                            // draw caption
                            if (Row.Caption.Trim() != "")
                                page.Graphics.DrawString(Row.Caption, stringAppearanceOptions, stringLayoutOptions);
                            else
                            {
                                // A row whose caption is blank or only spaces is filled with its
                                // background color instead, so empty cells still show their
                                // shading.
                                stringAppearanceOptions.Brush = Parsing.GetBackColor(Row);
                                page.Graphics.DrawRectangle(stringAppearanceOptions.Brush, Row.Left, rowY, Row.Width, Row.Height);
                            }
                        }
                    }
                }

                // Footer reads m_currentPage, which was set from this page's key above, so it is
                // drawn after the page's rows.
                Footer(page);
            }


            // Image pages are added after the last text page and number on from the current page
            // count.
            ImagesPerform(document, listPNG);

            // Built after all pages exist so that the outline has one entry per page, image pages
            // included.
            CreateOutline(ref document);
            document.EndSave();
            }
        }

        /// <summary>
        /// Adds each flow paragraph and turns the flow layout into fixed pages. It then appends the
        /// image pages, and either records the page count (when m_totalPage is zero) or saves to
        /// the stream. The ImageContent argument is not read here.
        /// </summary>
        public void CreateAndSavePDF(List<Xfinium.Pdf.FlowDocument.PdfFlowContent> content, List<PdfFlowImageContent> ImageContent, PdfFlowDocument document, FileStream stream)
        {

            for (int i = 0; i < content.Count; i++)
            {
                var paragrah = content[i];
                // One paragraph that fails to lay out is logged and replaced by a bordered
                // one-cell table with a notice, so the rest of the document is still produced.
                try
                {
                    document.AddContent(paragrah);
                }
                catch (Exception ex)
                {
                    WTrace.ERROR("MRO.CORE.PDFCreate", ex.Message);
                    // Paragraph cancellation
                    PdfFlowTableContent table = new PdfFlowTableContent(1);
                    table.Border = new PdfPen(Colors.Gray, 1);
                    table.OuterMargins = new PdfFlowContentMargins(10);

                    PdfFlowTableRow row = table.Rows.Add();
                    PdfFlowTableStringCell cell = new PdfFlowTableStringCell();
                    cell.HorizontalAlign = PdfGraphicAlign.Center;
                    cell.VerticalAlign = PdfGraphicAlign.Center;
                    cell.InnerMargins = new PdfFlowContentMargins(10);
                    cell.Borders = new PdfFlowContentBorders(new PdfPen(Colors.Gray, 1));
                    cell.Content = "Can't generate table or content";

                    row.Cells.Add(cell);

                    document.AddContent(table);
                }
            }


            // The fixed document holds the laid-out pages, and image pages are appended to it
            // directly rather than as flow content.
            var fixedDocument = document.GetFixedDocument();

            // Conversion deletes each .apx it turns into a png. On the second pass no .apx is
            // left, so ConvertApxTo falls back to listing the png files made by the first pass,
            // and both passes get the same images.
            List<string> ConvertedFiles = ConvertApxTo("png");

            ImagesPerform(fixedDocument, ConvertedFiles);
            // The count is taken after image pages are added, so the total printed on the second
            // pass includes them.
            if (m_totalPage == 0)
            {
                m_totalPage = fixedDocument.Pages.Count;
            }
            else
            {
                fixedDocument.Save(stream);
            }
        }

        /// <summary>
        /// The defaults object is built only to read the default page width and height for
        /// ParseRowText; the document's own margins are set in RunFlow.
        /// </summary>
        private void Parse(Xfinium.Pdf.FlowDocument.PdfFlowDocument document)
        {
            PdfFlowDocumentDefaults defaultDoc = new PdfFlowDocumentDefaults();
            defaultDoc.PageDefaults.Margins.Top = 72;
            defaultDoc.PageDefaults.Margins.Bottom = 72;

            RS_Text txt = new RS_Text(Recordsets.RecordsetText, false);
            Parsing p = new Parsing(document);

            // Replaces PdfContent with the paragraphs parsed from the text rows, sized to the
            // default page.
            this.PdfContent = p.ParseRowText(txt.Rows, (int)defaultDoc.PageDefaults.Width, (int)defaultDoc.PageDefaults.Height);
        }

        /// <summary>
        /// Called by the flow layout for each new page. It advances the page counter and rewrites
        /// the header and footer cell texts with the title, subtitle, revision date, customer type,
        /// today's date and "Page n/total".
        /// </summary>
        void Document_PageCreated(object sender, PdfFlowPageEventArgs e)
        {
            this.m_currentPage += 1;
            // RevDate is read as year, month and day digits at offsets 0, 4 and 6; a value shorter
            // than eight characters or with non-digits throws here.
            int year = int.Parse(MRO_CONTEXT.CurrentPublication.RevDate.Substring(0, 4));
            int month = int.Parse(MRO_CONTEXT.CurrentPublication.RevDate.Substring(4, 2));
            int day = int.Parse(MRO_CONTEXT.CurrentPublication.RevDate.Substring(6, 2));
            var date = new DateTime(year, month, day);
            // The header cells' placeholder texts are replaced, and the two left cells are
            // blanked. CreateHeadersAndFooters assigns the same header and footer objects to both
            // the main and first-page slots, so changing the first-page ones changes both.
            var doc = (PdfFlowDocument)sender;
            // update first page
            var _header = doc.HeadersFooters.FirstPageHeader.Content[0] as PdfFlowTableContent;
            (_header.Rows[0].Cells[0] as PdfFlowTableStringCell).Content = "";
            (_header.Rows[1].Cells[0] as PdfFlowTableStringCell).Content = "";
            (_header.Rows[0].Cells[1] as PdfFlowTableStringCell).Content = Recordsets.RecordsetMasterPage.Title;
            (_header.Rows[1].Cells[1] as PdfFlowTableStringCell).Content = Recordsets.RecordsetMasterPage.SubTitle;
            (_header.Rows[0].Cells[2] as PdfFlowTableStringCell).Content = "Date Revision : " + date.ToString("MMMM dd, yyyy", CultureInfo.CreateSpecificCulture("en-us"));
            (_header.Rows[1].Cells[2] as PdfFlowTableStringCell).Content = "Customer Type : " + MRO_CONTEXT.CurrentPublication.Customer + "-" + MRO_CONTEXT.CurrentPublication.Type;

            // On the counting pass m_totalPage is still zero, so the text reads "Page n/0", but
            // that pass is never saved.
            var _footer = doc.HeadersFooters.FirstPageFooter.Content[0] as PdfFlowTableContent;
            (_footer.Rows[0].Cells[0] as PdfFlowTableStringCell).Content = "Date : " + DateTime.Now.ToString("MMMM dd, yyyy", CultureInfo.CreateSpecificCulture("en-us"));
            (_footer.Rows[0].Cells[1] as PdfFlowTableStringCell).Content = string.Format("Page {0}/{1}", m_currentPage, m_totalPage);

        }

        /// <summary>
        /// Builds one header (a three-column table with two rows) and one footer (a two-column
        /// table with one row). Their cell texts are placeholders that Document_PageCreated
        /// overwrites on each page.
        /// </summary>
        private void CreateHeadersAndFooters(PdfFlowDocument document)
        {
            Font titleFont48b = new PdfStandardFont(PdfStandardFontFace.HelveticaBold, 15);
            Font titleFont12 = new PdfStandardFont(PdfStandardFontFace.Helvetica, 10);

            PdfFlowDocumentHeader header = new PdfFlowDocumentHeader();
            header.TopMargin = 15;
            PdfFlowTableContent headerTable = new PdfFlowTableContent(3);
            // Columns are left, centre and right. The second row draws a dark gray bottom border
            // under the left, centre and right cells, forming the rule under the header.
            headerTable.Rows.AddRowWithCells("Logo", "Title", "DateRev");
            headerTable.Rows.AddRowWithCells("LogoBorder", "SubTitle", "CustomerType");

            headerTable.Rows[0].MinHeight = 15;
            headerTable.Rows[1].MinHeight = 15;

            ((PdfFlowTableStringCell)headerTable.Rows[0].Cells[0]).Font = titleFont48b;
            ((PdfFlowTableStringCell)headerTable.Rows[0].Cells[0]).HorizontalAlign = PdfGraphicAlign.Near;
            ((PdfFlowTableStringCell)headerTable.Rows[0].Cells[0]).VerticalAlign = PdfGraphicAlign.Near;

            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[0]).Font = titleFont12;
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[0]).HorizontalAlign = PdfGraphicAlign.Near;
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[0]).VerticalAlign = PdfGraphicAlign.Far;
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[0]).InnerMargins.Bottom = 5;
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[0]).Borders = new PdfFlowContentBorders();
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[0]).Borders.Bottom = new PdfPen(Colors.DarkGray, 1);

            ((PdfFlowTableStringCell)headerTable.Rows[0].Cells[1]).Font = titleFont48b;
            ((PdfFlowTableStringCell)headerTable.Rows[0].Cells[1]).HorizontalAlign = PdfGraphicAlign.Center;
            ((PdfFlowTableStringCell)headerTable.Rows[0].Cells[1]).VerticalAlign = PdfGraphicAlign.Near;

            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[1]).Font = titleFont12;
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[1]).HorizontalAlign = PdfGraphicAlign.Center;
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[1]).VerticalAlign = PdfGraphicAlign.Far;
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[1]).InnerMargins.Bottom = 5;
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[1]).Borders = new PdfFlowContentBorders();
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[1]).Borders.Bottom = new PdfPen(Colors.DarkGray, 1);

            ((PdfFlowTableStringCell)headerTable.Rows[0].Cells[2]).Font = titleFont12;
            ((PdfFlowTableStringCell)headerTable.Rows[0].Cells[2]).Font.Size = 8;
            ((PdfFlowTableStringCell)headerTable.Rows[0].Cells[2]).HorizontalAlign = PdfGraphicAlign.Far;
            ((PdfFlowTableStringCell)headerTable.Rows[0].Cells[2]).VerticalAlign = PdfGraphicAlign.Center;

            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[2]).Font = titleFont12;
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[2]).Font.Size = 8;
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[2]).HorizontalAlign = PdfGraphicAlign.Far;
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[2]).VerticalAlign = PdfGraphicAlign.Center;
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[2]).Borders = new PdfFlowContentBorders();
            ((PdfFlowTableStringCell)headerTable.Rows[1].Cells[2]).Borders.Bottom = new PdfPen(Colors.DarkGray, 1);

            header.Content.Add(headerTable);
            // The same header object is used for the first page and all later pages.
            document.HeadersFooters.MainHeader = header;
            document.HeadersFooters.FirstPageHeader = header;


            PdfFlowDocumentFooter footer = new PdfFlowDocumentFooter();
            footer.BottomMargin = 15;
            PdfFlowTableContent footerTable = new PdfFlowTableContent(2);
            // Left cell holds the print date and right cell the page number, both under a top
            // border.
            footerTable.Rows.AddRowWithCells("Date", "Page");
            footerTable.Rows[0].MinHeight = 15;
            ((PdfFlowTableStringCell)footerTable.Rows[0].Cells[0]).Font = titleFont12;
            ((PdfFlowTableStringCell)footerTable.Rows[0].Cells[0]).Font.Size = 8;
            ((PdfFlowTableStringCell)footerTable.Rows[0].Cells[0]).HorizontalAlign = PdfGraphicAlign.Near;
            ((PdfFlowTableStringCell)footerTable.Rows[0].Cells[0]).VerticalAlign = PdfGraphicAlign.Center;
            ((PdfFlowTableStringCell)footerTable.Rows[0].Cells[0]).Borders = new PdfFlowContentBorders();
            ((PdfFlowTableStringCell)footerTable.Rows[0].Cells[0]).Borders.Top = new PdfPen(Colors.DarkGray, 1);

            ((PdfFlowTableStringCell)footerTable.Rows[0].Cells[1]).Font = titleFont12;
            ((PdfFlowTableStringCell)footerTable.Rows[0].Cells[1]).Font.Size = 8;
            ((PdfFlowTableStringCell)footerTable.Rows[0].Cells[1]).HorizontalAlign = PdfGraphicAlign.Far;
            ((PdfFlowTableStringCell)footerTable.Rows[0].Cells[1]).VerticalAlign = PdfGraphicAlign.Center;
            ((PdfFlowTableStringCell)footerTable.Rows[0].Cells[1]).Borders = new PdfFlowContentBorders();
            ((PdfFlowTableStringCell)footerTable.Rows[0].Cells[1]).Borders.Top = new PdfPen(Colors.DarkGray, 1);
            footer.Content.Add(footerTable);
            document.HeadersFooters.MainFooter = footer;
            document.HeadersFooters.FirstPageFooter = footer;
        }
        /// <summary>
        /// Draws the fixed-layout header on one page: centred title and subtitle, revision date and
        /// customer type at the top right, and a rule under the title. It returns page.Height / 12
        /// as the header height (70 for an 840-point page), which callers use as the top offset for
        /// content whatever height the drawn header really takes.
        /// </summary>
        private int CreateHeader(PdfPage i_page)
        {


            var penLineBottomHeader = new PdfPen(Colors.Gray, 1);
            Font titleFont48b = new PdfStandardFont(PdfStandardFontFace.HelveticaBold, 12);
            Font titleFont12 = new PdfStandardFont(PdfStandardFontFace.Helvetica, 10);

            PdfFormattedParagraph paragraph1 = new PdfFormattedParagraph();
            paragraph1.LineSpacingMode = PdfFormattedParagraphLineSpacing.MultipleLineSize;
            paragraph1.LineSpacing = 1.2;
            paragraph1.SpacingAfter = 3;
            paragraph1.FirstLineIndent = 0;
            paragraph1.HorizontalAlign = PdfStringHorizontalAlign.Center;
            paragraph1.Blocks.Add(new PdfFormattedTextBlock(Recordsets.RecordsetMasterPage.Title, titleFont48b));

            PdfFormattedParagraph paragraph2 = new PdfFormattedParagraph();
            paragraph2.LineSpacingMode = PdfFormattedParagraphLineSpacing.FixedLineSize;
            paragraph2.LineSpacing = 1.2;
            paragraph2.SpacingAfter = 3;
            paragraph2.FirstLineIndent = 0;
            paragraph2.HorizontalAlign = PdfStringHorizontalAlign.Center;
            paragraph2.Blocks.Add(new PdfFormattedTextBlock(Recordsets.RecordsetMasterPage.SubTitle, titleFont12));

            // Create Title DATE
            var htmba = new PdfStringAppearanceOptions();
            htmba.Brush = new PdfBrush();
            htmba.Font = titleFont12;

            var lop = new PdfStringLayoutOptions();
            lop.HorizontalAlign = PdfStringHorizontalAlign.Left;
            lop.VerticalAlign = PdfStringVerticalAlign.Center;
            // The revision date and customer type are placed in a 150-point column at the right
            // edge, on lines at Y 15 and Y 25.
            lop.X = i_page.Width - 150;
            lop.Y = 15;
            lop.Width = 150;
            lop.Height = 0;

            // write Date
            var year = int.Parse(MRO_CONTEXT.CurrentPublication.RevDate.Substring(0, 4));
            var month = int.Parse(MRO_CONTEXT.CurrentPublication.RevDate.Substring(4, 2));
            var day = int.Parse(MRO_CONTEXT.CurrentPublication.RevDate.Substring(6, 2));
            // RevDate is parsed as year, month and day digits; a value shorter than eight
            // characters or non-numeric throws before anything else is drawn.
            var date = new DateTime(year, month, day);

            i_page.Graphics.DrawString("Date Revision : " + date.ToString("MMMM dd, yyyy", CultureInfo.CreateSpecificCulture("en-us")), htmba, lop);
            lop.Y = 25;
            i_page.Graphics.DrawString("Customer Type : " + MRO_CONTEXT.CurrentPublication.Customer + "-" + MRO_CONTEXT.CurrentPublication.Type, htmba, lop);

            // Get Logo
            string type = "png";
            string ext = "." + type.Trim('.').ToLower();
            // The logo is converted from .apx to png in the working directory on every call,
            // writing the png beside the source file.
            var logopath = Path.Combine(MRO_CONTEXT.WorkingDir, "AIRBUSlogo.apx");
            var logoConvertedFile = Path.ChangeExtension(logopath, ext);
            ImagerXA.Imager imager = new ImagerXA.Imager("");
            imager.OpenFile(logopath);
            imager.SavePicture(logoConvertedFile);

            new PdfPngImage(logoConvertedFile);

            // Header content
            PdfFormattedContent content = new PdfFormattedContent();
            content.Paragraphs.Add(paragraph1);
            content.Paragraphs.Add(paragraph2);

            // Draw title and subtitle
            i_page.Graphics.DrawFormattedContent(content, 0, titleFont48b.Size, i_page.Width, i_page.Height / 10);

            // Draw line under header
            var muiline = (int)i_page.Width / 10;
            // The rule runs from one tenth to nine tenths of the page width, just below the title
            // block's measured height plus the title font size.
            i_page.Graphics.DrawLine(penLineBottomHeader, muiline, (int)content.Height + titleFont48b.Size, (i_page.Width - muiline),
                (int)content.Height + titleFont48b.Size);


            return (int)(i_page.Height / 12);
        }

        /// <summary>
        /// Adds a bold "Contents" root with one child per page, each jumping to the top-left of its
        /// page. It is taken as a ref argument but the reference itself is never replaced.
        /// </summary>
        public void CreateOutline(ref PdfFixedDocument i_document)
        {
            PdfOutlineItem baseItem = new PdfOutlineItem();
            baseItem.Title = "Contents";
            baseItem.VisualStyle = PdfOutlineItemVisualStyle.Bold;
            baseItem.Color = new PdfRgbColor(0, 255, 0);
            i_document.Outline.Add(baseItem);

            for (int i = 0; i < i_document.Pages.Count; ++i)
            {
                PdfPageDirectDestination destination = new PdfPageDirectDestination();
                destination.Page = i_document.Pages[i];
                destination.Top = 0;
                destination.Left = 0;
                // Zoom 0 is passed together with top 0 and left 0 as the destination's view
                // settings.
                destination.Zoom = 0;

                PdfGoToAction action = new PdfGoToAction();
                action.Destination = destination;

                PdfOutlineItem pageNumberItem = new PdfOutlineItem();
                pageNumberItem.Title = string.Format("Go to page {0}", i + 1);
                pageNumberItem.VisualStyle = PdfOutlineItemVisualStyle.Italic;
                pageNumberItem.Action = action;

                baseItem.Items.Add(pageNumberItem);
            }

            baseItem.Expanded = true;
        }

        /// <summary>
        /// Appends one page per converted image, each with header and footer. An empty list adds
        /// nothing and leaves m_currentPage untouched.
        /// </summary>
        private void ImagesPerform(PdfFixedDocument i_document, List<string> l_ConvertedFiles)
        {
            if (l_ConvertedFiles.Count == 0) return;
            // Numbering continues from the pages already in the document, so the first image page
            // becomes page count + 1.
            m_currentPage = i_document.Pages.Count;

            PdfPage page;
            foreach (var convertedFile in l_ConvertedFiles)
            {
                page = i_document.Pages.Add();
                m_currentPage += 1;
                // fill header 
                var hdefiloa = CreateHeader(page);
                var muiline = (int)page.Width / 10;
                var iMaxHeight = ((int)page.Height - hdefiloa) - muiline;

                var HDefaultHeight = hdefiloa;

                // draw image
                var image = new PdfPngImage(convertedFile);
                int sidemargin = (int)page.Width / 10;
                // A portrait image is stretched into the content box between the side margins,
                // from below the header down to iMaxHeight.
                if (image.Height > image.Width)
                {
                    var height = (iMaxHeight);
                    page.Graphics.DrawImage(image, sidemargin, HDefaultHeight, page.Width - 2 * sidemargin, height);
                }
                else
                {
                    var width = page.Width - 2 * sidemargin;
                    // A landscape image is drawn with a -90 rotation. The box dimensions are
                    // swapped (iMaxHeight long by the content width), so the wide image runs down
                    // the tall page.
                    page.Graphics.DrawImage(image, width, HDefaultHeight, (iMaxHeight), page.Width - 2 * sidemargin, -90);
                }

                Footer(page);
            }
        }

        /// <summary>
        /// Draws the footer rule, with the page number on the right and today's date on the left,
        /// inside one box of page.Height / 15. With an 840-point page that box is 56 high at Y 784,
        /// and the rule is at 840 - 56 * 3 / 4 = 798.
        /// </summary>
        private void Footer(PdfPage page)
        {
            var muiline = (int)page.Height / 15;
            var Itake = (int)page.Width / 10;

            var penLineBottomHeader = new PdfPen(Colors.Gray, 1);
            Font titleFont12 = new PdfStandardFont(PdfStandardFontFace.Helvetica, 10);

            page.Graphics.DrawLine(penLineBottomHeader, Itake, page.Height - muiline * 3 / 4, page.Width - Itake, page.Height - muiline * 3 / 4);

            // draw page number
            var htmba = new PdfStringAppearanceOptions();
            htmba.Brush = new PdfBrush();
            htmba.Font = titleFont12;
            var lop = new PdfStringLayoutOptions
            {
                HorizontalAlign = PdfStringHorizontalAlign.Right,
                VerticalAlign = PdfStringVerticalAlign.Center,
                X = Itake,
                Y = page.Height - muiline,
                Width = page.Width - 2 * Itake,
                Height = muiline
            };
            page.Graphics.DrawString("Page " + m_currentPage.ToString() + "/" + m_totalPage.ToString(), htmba, lop);

            // The same layout box is reused with left alignment, so the date and page number share
            // one line at opposite ends.
            lop.HorizontalAlign = PdfStringHorizontalAlign.Left;
            page.Graphics.DrawString("Date : " + DateTime.Now.ToString("MMMM dd, yyyy", CultureInfo.CreateSpecificCulture("en-us")), htmba, lop);

        }

        /// <summary>
        /// Converts each .apx in the print folder to the requested image type, deletes the source,
        /// and returns the new paths. When nothing was converted it returns the files of that type
        /// already in the folder.
        /// </summary>
        private List<string> ConvertApxTo(string i_Type)
        {
            List<string> lst = new List<string>();
            string ext = "." + i_Type.Trim('.').ToLower();
            // The folder is named after TalledorServiceBuilder.TransacID and must exist, or
            // Directory.GetFiles throws.
            var dirWay = Path.Combine(MRO_CONTEXT.DevicePath, TalledorServiceBuilder.TransacID + "_PRINT.aprint");
            // Only the folder's top level is searched.
            foreach (string filePath in Directory.GetFiles(dirWay, "*.apx", SearchOption.TopDirectoryOnly))
            {
                try
                {
                    var convertedFile = Path.ChangeExtension(filePath, ext);
                    ImagerXA.Imager imager = new ImagerXA.Imager("");
                    imager.OpenFile(filePath);
                    imager.SavePicture(convertedFile);
                    lst.Add(convertedFile);
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch (Exception ex) { WTrace.ERROR("PDFManager::ConvertApxTo::File.delete()", ex.Message); }
                }
                catch (Exception ex)
                {
                    // A failed conversion empties the list gathered so far and the loop goes on
                    // with the next file.
                    WTrace.ERROR("PDFManager::ConvertTo", ex.Message); lst.Clear();
                }
            }
            // An empty list falls back to image files of the target type already in the folder,
            // such as those written by an earlier pass that deleted their sources.
            if (lst.Count == 0)
                lst = Directory.GetFiles(dirWay, "*" + ext, SearchOption.TopDirectoryOnly).ToList();
            return lst;
        }
    }
}
