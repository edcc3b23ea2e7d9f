/*
 * Builds a paginated PDF from text recordsets with a flow-layout engine. The constructor creates
 * the flow document, builds the shared header and footer tables and a fallback error table, and
 * hooks DrawFlow to page creation. Run parses the text rows into flow content, sets the total page
 * count, adds the content, then turns the flow into a fixed document, adds images and saves it.
 * DrawFlow fills the header and footer cells for each page using the counters that Run sets.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Xfinium.Pdf;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf.FlowDocument;


namespace MRO.CORE.PDFCreate
{
    public class PDFFlow: PDFBase
    {
        /// <summary>
        /// Flow document that lays out the body content; its PageCreated event drives DrawFlow.
        /// </summary>
        PdfFlowDocument m_document;
        /// <summary>
        /// Content blocks produced by Parsing in Run, added to the document in order.
        /// </summary>
        List<PdfFlowContent> PdfContent;
        /// <summary>
        /// Single-cell table added in place of any content block that fails to add.
        /// </summary>
        PdfFlowTableContent m_table;


        /// <summary>
        /// Hooking DrawFlow before any content is added means every page, including the first, gets
        /// its header and footer text.
        /// </summary>
        public PDFFlow()
        {
            Init();

            m_document = new PdfFlowDocument(m_documentDefaults);
            m_document.DocumentInformation = m_documentInformation;
           
            m_document.PageCreated += DrawFlow;
            CellError();
            FlowHeader();
            FlowFooter();
             
            Start();
        }
        public void FlowHeader()
        {
            // flow header
            PdfFlowDocumentHeader flowHeader = new PdfFlowDocumentHeader();
            // A three-column table with two rows: the left column is blank space, the middle
            // column holds the title and subtitle, and the right column holds the revision date
            // and customer type.
            flowHeader.TopMargin = 15;
            PdfFlowTableContent tableHeader = new PdfFlowTableContent(3);
            tableHeader.Rows.AddRowWithCells("Logo","Title","DateRev");
            tableHeader.Rows.AddRowWithCells("LogoBorder", "SubTitle", "CustomerType");
            tableHeader.Rows[0].MinHeight = 15;
            tableHeader.Rows[1].MinHeight = 15;
           
            // Each cell is found by row and column index, so the cell strings given to
            // AddRowWithCells are only placeholders until DrawFlow overwrites them.
            PdfFlowTableStringCell logo = tableHeader.Rows[0].Cells[0] as PdfFlowTableStringCell;
            logo.Font = Styles.Tiltefont;
            logo.HorizontalAlign = PdfGraphicAlign.Near;
            logo.VerticalAlign = PdfGraphicAlign.Near;
           
            PdfFlowTableStringCell logoborder = tableHeader.Rows[1].Cells[0] as PdfFlowTableStringCell;
            logoborder.Font = Styles.Font;
            logoborder.HorizontalAlign = PdfGraphicAlign.Near;
            logoborder.VerticalAlign = PdfGraphicAlign.Far;
            // The bottom borders on row 1 draw a rule under the header; the inner bottom margin
            // keeps the text above it.
            logoborder.InnerMargins.Bottom = 5;
            logoborder.Borders = new PdfFlowContentBorders();
            logoborder.Borders.Bottom = new PdfPen(
                PdfRgbColor.DarkGray, 1);

            PdfFlowTableStringCell title = tableHeader.Rows[0].Cells[1] as PdfFlowTableStringCell;
            title.Font = Styles.Tiltefont;
            title.HorizontalAlign = PdfGraphicAlign.Center;
            title.VerticalAlign = PdfGraphicAlign.Near;

            PdfFlowTableStringCell subtitle = tableHeader.Rows[1].Cells[1] as PdfFlowTableStringCell;
            subtitle.Font = Styles.Font;
            subtitle.HorizontalAlign = PdfGraphicAlign.Center;
            subtitle.VerticalAlign = PdfGraphicAlign.Far;
            subtitle.InnerMargins.Bottom = 5;
            subtitle.Borders = new PdfFlowContentBorders();
            subtitle.Borders.Bottom = new PdfPen(
                PdfRgbColor.DarkGray, 1);

            PdfFlowTableStringCell revdate = tableHeader.Rows[0].Cells[2] as PdfFlowTableStringCell;
            revdate.Font = Styles.Font;
            revdate.Font.Size = 8;
            revdate.HorizontalAlign = PdfGraphicAlign.Far;
            revdate.VerticalAlign = PdfGraphicAlign.Center;

            PdfFlowTableStringCell customer = tableHeader.Rows[1].Cells[2] as PdfFlowTableStringCell;
            customer.Font = Styles.Font;
            customer.Font.Size = 8;
            customer.HorizontalAlign = PdfGraphicAlign.Far;
            customer.VerticalAlign = PdfGraphicAlign.Center;
            customer.Borders = new PdfFlowContentBorders();
            customer.Borders.Bottom = new PdfPen(
                PdfRgbColor.DarkGray, 1);

           
            flowHeader.Content.Add(tableHeader);
            // The same header object serves both the first page and the later pages, so DrawFlow
            // can edit it through FirstPageHeader and the change shows on every page.
            m_document.HeadersFooters.MainHeader = flowHeader;
            m_document.HeadersFooters.FirstPageHeader = flowHeader;

        }
        public void FlowFooter()
        {
            PdfFlowDocumentFooter flowFooter = new PdfFlowDocumentFooter();
            flowFooter.BottomMargin = 15;
            // A two-column, one-row table: the date on the left and the page number on the right,
            // with a rule above them.
            PdfFlowTableContent tableFooter = new PdfFlowTableContent(2);
            tableFooter.Rows.AddRowWithCells("Date","Page");
            tableFooter.Rows[0].MinHeight = 15;

            PdfFlowTableStringCell leftfooter = tableFooter.Rows[0].Cells[0] as PdfFlowTableStringCell;
            leftfooter.Font = Styles.Font;
            leftfooter.Font.Size = 8;
            leftfooter.HorizontalAlign = PdfGraphicAlign.Near;
            leftfooter.VerticalAlign = PdfGraphicAlign.Center;
            leftfooter.Borders = new PdfFlowContentBorders();
            leftfooter.Borders.Top = new PdfPen(
                PdfRgbColor.DarkGray, 1);

            PdfFlowTableStringCell rightfooter = tableFooter.Rows[0].Cells[1] as PdfFlowTableStringCell;
            rightfooter.Font = Styles.Font;
            rightfooter.Font.Size = 8;
            rightfooter.HorizontalAlign = PdfGraphicAlign.Far;
            rightfooter.VerticalAlign = PdfGraphicAlign.Center;
            rightfooter.Borders = new PdfFlowContentBorders();
            rightfooter.Borders.Top = new PdfPen(
                PdfRgbColor.DarkGray, 1);           

            flowFooter.Content.Add(tableFooter);
            m_document.HeadersFooters.MainFooter = flowFooter;
            m_document.HeadersFooters.FirstPageFooter = flowFooter;
        }
        /// <summary>
        /// Runs as each page is created and rewrites the shared header and footer text before that
        /// page is drawn.
        /// </summary>
        public void DrawFlow(object sender, PdfFlowPageEventArgs e)
        {
           
            // Counts pages in creation order, so the first page shown is 1; this counter is the n
            // in "Page n/total".
            m_currentPage++;

            // RevDate is read as yyyyMMdd: the first four characters give the year, the next two
            // the month and the next two the day. A shorter or non-numeric value makes Substring
            // or Parse throw.
            int yyyy = Int32.Parse(MRO_CONTEXT.CurrentPublication.RevDate.Substring(0, 4));
            int mm   = Int32.Parse(MRO_CONTEXT.CurrentPublication.RevDate.Substring(4, 2));
            int dd   = Int32.Parse(MRO_CONTEXT.CurrentPublication.RevDate.Substring(6, 2));
            DateTime revdate = new DateTime(yyyy, mm, dd);     
            

            PdfFlowDocument doc = (PdfFlowDocument)sender;
            // Both logo cells are blanked, so the left column stays empty apart from the row-1
            // border.
            PdfFlowTableContent headertable = doc.HeadersFooters.FirstPageHeader.Content[0] as PdfFlowTableContent;
            (headertable.Rows[0].Cells[0] as PdfFlowTableStringCell).Content = "";
            (headertable.Rows[1].Cells[0] as PdfFlowTableStringCell).Content = "";
          
            (headertable.Rows[0].Cells[1] as PdfFlowTableStringCell).Content = Recordsets.RecordsetMasterPage.Title;
            (headertable.Rows[1].Cells[1] as PdfFlowTableStringCell).Content = Recordsets.RecordsetMasterPage.SubTitle;
            (headertable.Rows[0].Cells[2] as PdfFlowTableStringCell).Content = "Date Revision : " + revdate.ToString("MMMM dd, yyyy", CultureInfo.CreateSpecificCulture("en-us"));
            (headertable.Rows[1].Cells[2] as PdfFlowTableStringCell).Content = "Customer Type : " + MRO_CONTEXT.CurrentPublication.Customer + "-" + MRO_CONTEXT.CurrentPublication.Type;

            // The total comes from m_totalPage, which Run sets before adding content, so each
            // footer reads, for example, "Page 3/12".
            PdfFlowTableContent footertable = doc.HeadersFooters.FirstPageFooter.Content[0] as PdfFlowTableContent;
            (footertable.Rows[0].Cells[0] as PdfFlowTableStringCell).Content = "Date : " + DateTime.Now.ToString("MMMM dd, yyyy", CultureInfo.CreateSpecificCulture("en-us"));
            (footertable.Rows[0].Cells[1] as PdfFlowTableStringCell).Content = string.Format("Page {0}/{1}", m_currentPage, m_totalPage);
        }
        public override void Run()
        {
            // Body width and height bound the layout that Parsing computes, and Parsing also
            // returns the page count it expects.
            RS_Text rs = new RS_Text(Recordsets.RecordsetText, false);
            Parsing parse = new Parsing(m_document);
            PdfContent = parse.ParseRowText(rs.Rows,Page.BodyWidth,Page.BodyHeight);
            // Adds the count of converted images to the text pages so the footer total also counts
            // the pages that Images adds.
            m_totalPage = parse.TotalPage + GetNbConvertedImage();

            foreach (PdfFlowContent obj in PdfContent)
            {
                try
                {
                    // Adding content can throw for an item the layout cannot place; that item is
                    // logged and the error table takes its place, so the remaining items are still
                    // added.
                    m_document.AddContent(obj);
                }
                catch(Exception e)
                {
                    TALLEDOR.WRTL.WTrace.ERROR("MRO.CORE.PDFCreate", e.Message);
                    m_document.AddContent(m_table);
                }
            }
            // The fixed-document conversion lays out every page, which fires DrawFlow for each
            // one; Images then works on the fixed result.
            PdfFixedDocument doc = m_document.GetFixedDocument();
            Images(doc);

            doc.Save(DocumentFile);
            // The output stream is disposed after saving, so a later Save on this instance cannot
            // write to it.
            DocumentFile.Dispose();
        }

        public void CellError()
        {
            // A single-column table with a gray border, 10-unit margins and one centered message
            // cell.
            m_table = new PdfFlowTableContent(1);
            m_table.Border = new PdfPen(PdfRgbColor.Gray, 1);
            m_table.OuterMargins = new PdfFlowContentMargins(10);
            PdfFlowTableRow row = m_table.Rows.Add();

            PdfFlowTableStringCell cell = new PdfFlowTableStringCell();
            cell.HorizontalAlign = PdfGraphicAlign.Center;
            cell.VerticalAlign = PdfGraphicAlign.Center;
            cell.InnerMargins = new PdfFlowContentMargins(10);
            cell.Borders = new PdfFlowContentBorders(new PdfPen(PdfRgbColor.Gray, 1)) ;
            cell.Content = "Can't generate table or content";
            row.Cells.Add(cell);
        }
        public override void Save()
        {            
            // Writes the flow document straight to the output without the fixed-document
            // conversion and the Images step that Run performs.
            m_document.Save(DocumentFile);
        }
    }
}
