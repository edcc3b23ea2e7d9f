/*
 * Builds a PDF report from the current publication's text rows and from images converted from .apx
 * files. Init must run first: it fills the style, document information, header content, page
 * geometry and footer layout in that order, converts and counts the images, and opens the output
 * stream. PDFFixed calls Init in its constructor, renders the publication's content and then calls
 * Start, which runs Run. Run draws one page per group of text rows with a header and footer,
 * appends one page per converted image, and calls Save. Save adds a page outline, writes the
 * document and closes the stream.
 */
using System;

using Xfinium.Pdf;
using System.IO;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf.FlowDocument;
using System.Collections.Generic;
using System.Globalization;
using TALLEDOR.WRTL;
using Xfinium.Pdf.Graphics.FormattedContent;
using System.Linq;
using Xfinium.Pdf.Destinations;
using Xfinium.Pdf.Actions;

namespace MRO.CORE.PDFCreate
{
    /// <summary>
    /// Holds the layout, header, footer and image state shared by a concrete report. Subclasses
    /// supply Run to draw pages and Save to write the result, and they rely on Init having been
    /// called first.
    /// </summary>
    public abstract class PDFBase
    {
        /// <summary>
        /// Total page count shown in the footer as "Page current/total". Image conversion adds one
        /// per image, and it is passed by reference to the text pagination so that call can change
        /// it too.
        /// </summary>
        protected int m_totalPage = 0;
        /// <summary>
        /// Number of the page being drawn; it is raised before each page's footer is drawn, so the
        /// first page shows 1.
        /// </summary>
        protected int m_currentPage = 0;
        public string m_workingDir = "";
        /// <summary>
        /// Replaced in Init with a name built from the transaction id and a timestamp, so this
        /// initial value is only used if Init has not run.
        /// </summary>
        public string m_pdfName = "MRO_pdf.pdf";    // Report in pdf            
        /// <summary>
        /// Filled by ConvertAllApxTo; Images draws each entry on its own page.
        /// </summary>
        private List<PdfPngImage> m_convertedImages; //list of png images from apx
        private string m_dateNow = "";

        protected DATABASE database;
        /// <summary>
        /// Opened in Init with FileMode.Create and closed by Save or by the PDFFixed constructor's
        /// failure path.
        /// </summary>
        protected FileStream DocumentFile;
        protected PDFStyles Styles = null;
        protected PDFPage Page = null;

        protected PdfPngImage m_logo = null;

        /// <summary>
        /// Title and subtitle block drawn centred in the header; InitPage also wraps it to measure
        /// the header height, so HeaderCenter must run before InitPage.
        /// </summary>
        protected PdfFormattedContent m_title = null;
        /// <summary>
        /// Revision date and customer type block drawn at the right of the header.
        /// </summary>
        protected PdfFormattedContent m_info = null;
        protected PdfDocumentInformation m_documentInformation = null;
        protected PdfFlowDocumentDefaults m_documentDefaults = null;

        /// <summary>
        /// Draws all pages and is expected to call Save at its end.
        /// </summary>
        public abstract void Run();
        public abstract void Save();

        /// <summary>
        /// Takes the current publication as the database before running, so Run sees the
        /// publication that is current at call time.
        /// </summary>
        public void Start()
        {
            this.database = MRO_CONTEXT.CurrentPublication;
            Run();
        }

        #region Outline
        /// <summary>
        /// Adds a bold "Contents" outline entry holding one italic child per page. Each child uses
        /// a go-to action that opens that page at its top-left corner. It reads document.Pages when
        /// called, so calling it just before saving covers both the text pages and the image pages.
        /// </summary>
        public void Root(PdfFixedDocument document)
        {
            PdfOutlineItem _rootItem = new PdfOutlineItem();
            _rootItem.Title = "Contents";
            _rootItem.VisualStyle = PdfOutlineItemVisualStyle.Bold;
            _rootItem.Color = new PdfRgbColor(0, 255, 0); ;
            document.Outline.Add(_rootItem);
            for (int i = 0; i < document.Pages.Count; i++)
            {
                PdfPageDirectDestination goToActionDestination = new PdfPageDirectDestination();
                goToActionDestination.Page = document.Pages[i];
                goToActionDestination.Top = 0;
                goToActionDestination.Left = 0;
                goToActionDestination.Zoom = 0;
                PdfGoToAction goToAction = new PdfGoToAction();
                goToAction.Destination = goToActionDestination;
                PdfOutlineItem childItem = new PdfOutlineItem();
                childItem.Title = string.Format("Go to page {0}", i + 1);
                childItem.VisualStyle = PdfOutlineItemVisualStyle.Italic;
                childItem.Action = goToAction;
                _rootItem.Items.Add(childItem);
            }
            // Expanded after the children are added, so the viewer shows the page list open.
            _rootItem.Expanded = true;
        }
        #endregion

        #region PDF init

        #region init
        /// <summary>
        /// Order matters: InitPage wraps m_title, which InitHeader creates, and InitFooter reads
        /// Page, which InitPage creates. The image list must exist before ConvertAllApxTo adds to
        /// it, and the stream is opened last, so any earlier failure leaves no file open.
        /// </summary>
        public void Init()
        {
            m_workingDir = MRO_CONTEXT.DevicePath;

            InitStyle();    //write the style font, color ...
            InitInformation(); // give the doc author, logo , and title info for the document structure

            //#header
            InitHeader();
            //#Page
            InitPage();
            //#footer
            InitFooter();

            //#Image
            m_convertedImages = new List<PdfPngImage>();
            // Every converted image adds one to m_totalPage here, before any text page is counted.
            this.ConvertAllApxTo("png"); //convert .apx to png else it will crash
            // Path.Combine with one argument returns it unchanged. The name is the transaction id,
            // "_PDF", a timestamp down to milliseconds and "V2.pdf", so runs in different
            // milliseconds get different files.
            m_pdfName = Path.Combine(TalledorServiceBuilder.TransacID.ToString() + "_PDF" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "V2.pdf");
            // FileMode.Create overwrites a file of the same name; other processes may only read it
            // while it is open.
            DocumentFile = new FileStream(Path.Combine(m_workingDir, m_pdfName), FileMode.Create, FileAccess.ReadWrite, FileShare.Read);

        }
        #endregion

        #region Style
        /// <summary>
        /// One 10-point Helvetica font object serves as both the body font and the footer string
        /// font; titles use 12-point bold Helvetica.
        /// </summary>
        private void InitStyle()
        {
            //the font used is Helvetica
            PdfStandardFont f = new PdfStandardFont(PdfStandardFontFace.Helvetica, 10);
            //the color used for lines in pdf
            Styles = new PDFStyles()
            {
                LinePen = new PdfPen(PdfRgbColor.Gray, 1),
                Font = f,
                Tiltefont = new PdfStandardFont(PdfStandardFontFace.HelveticaBold, 12),
                SaoF = new PdfStringAppearanceOptions
                {
                    Brush = new PdfBrush(),
                    Font = f
                }
            };
        }
        #endregion

        #region Page
        /// <summary>
        /// Define page height, padding, width ...
        /// </summary>
        private void InitPage()
        {
            //First time, searching max lone of title to estimate the number of lines
            m_documentDefaults = new PdfFlowDocumentDefaults();
            // Top and bottom margins are 72 points; the header, body and footer sizes below are
            // worked out from the full page height, not from these margins.
            m_documentDefaults.PageDefaults.Margins.Top = 72;
            m_documentDefaults.PageDefaults.Margins.Bottom = 72;
            int height = (int)m_documentDefaults.PageDefaults.Height;
            int width = (int)m_documentDefaults.PageDefaults.Width;

            // Padding is one tenth of the width, truncated: a 612-point wide page gives 61.
            int padding = width / 10;

            // Wraps the title to the page width less 300, the same width DrawHeader gives it at x
            // = 150, so the measured height matches the drawn one.
            m_title.Wrap(width - 300);
            // Header height is the wrapped title height plus 20% plus 10: a 30-point title gives
            // (int)(36 + 10) = 46.
            int headerHeight = (int)(m_title.Height * 1.2 + 10);

            // Footer is one fifteenth of the height: a 792-point page gives 52, leaving a body of
            // 792 - 46 - 52 = 694 with the header above.
            int footerHeight = height / 15;
            Page = new PDFPage
            {
                Height = height,
                Width = width,
                Padding = padding,

                FooterHeight = footerHeight,
                FooterWidth = width - padding,

                HeaderHeight = headerHeight,
                HeaderWidth = width - padding,

                BodyWidth = width - (padding * 2),
                BodyHeight = height - headerHeight - footerHeight,
            };
        }
        #endregion

        #region information
        /// <summary>
        /// all information for pdfdocument show all citations and description for the document
        /// </summary>
        private void InitInformation()
        {
            // Author, creator and producer are fixed text; the title comes from the master page
            // recordset, and both dates use the time of this call.
            m_documentInformation = new PdfDocumentInformation
            {
                Author = "priroRo",
                CreationDate = DateTime.Now,
                ModifyDate = DateTime.Now,
                Creator = "priroRo",
                Producer = "Torvodor",
                Title = Recordsets.RecordsetMasterPage.Title
            };
        }
        #endregion

        /// <summary>
        /// Appends one page per converted image, each with the shared header and footer, after the
        /// text pages.
        /// </summary>
        protected void Images(PdfFixedDocument i_document)
        {
            // With no images, no page is added and the page counter is left unchanged.
            if (m_convertedImages.Count == 0)
                return;

            for (int i = 0; i < m_convertedImages.Count; i++)
            {
                PdfPage page = i_document.Pages.Add();
                m_currentPage++;

                DrawHeader(page);
                // Portrait images (taller than wide) fill the body area below the header. Other
                // images are drawn rotated by -90 degrees with the body width and height swapped,
                // placed from x = BodyWidth, so a wide picture runs along the long side of the
                // body.
                if (m_convertedImages[i].Height > m_convertedImages[i].Width)
                    page.Graphics.DrawImage(m_convertedImages[i], Page.Padding, Page.HeaderHeight, Page.BodyWidth, Page.BodyHeight);
                else
                    page.Graphics.DrawImage(m_convertedImages[i], Page.BodyWidth, Page.HeaderHeight, Page.BodyHeight, Page.BodyWidth, -90);
                DrawFooter(page);
            }
        }
        #endregion

        #region PDF header
        /// <summary>
        /// Builds the centre, right and left header parts once; DrawHeader then reuses them on
        /// every page.
        /// </summary>
        private void InitHeader()
        {
            HeaderCenter();
            HeaderRight();
            HeaderLeft();
        }

        #region Header center
        /// <summary>
        /// Prepare to write the title and the subtitle into the header declaring the two kind of police
        /// </summary>
        private void HeaderCenter()
        {
            /// <summary>
            /// the working zone for title
            /// </summary>
            PdfFormattedParagraph title = new PdfFormattedParagraph
            {
                LineSpacingMode = PdfFormattedParagraphLineSpacing.Proportional,
                LineSpacing = 1.2,
                SpacingAfter = 3,
                FirstLineIndent = 0,
                HorizontalAlign = PdfStringHorizontalAlign.Center
            };
            // The title paragraph uses the bold title font, and the subtitle uses the body font.
            title.Blocks.Add(new PdfFormattedTextBlock(Recordsets.RecordsetMasterPage.Title, Styles.Tiltefont));
            /// <summary>
            /// the working zone for Subtitle
            /// </summary>
            PdfFormattedParagraph subTitle = new PdfFormattedParagraph
            {
                LineSpacingMode = PdfFormattedParagraphLineSpacing.Multiple,
                LineSpacing = 1.2,
                SpacingAfter = 3,
                FirstLineIndent = 0,
                HorizontalAlign = PdfStringHorizontalAlign.Center
            };
            subTitle.Blocks.Add(new PdfFormattedTextBlock(Recordsets.RecordsetMasterPage.SubTitle, Styles.Font));
            //First/Save time, create header page
            m_title = new PdfFormattedContent();
            //ajoute a premiere commande
            m_title.Paragraphs.Add(title);
            //ajoute a la seconde commande
            m_title.Paragraphs.Add(subTitle);
        }
        #endregion Header center

        #region Header right
        /// <summary>
        /// Fill the right part of the header writing the date and type of the header
        /// </summary>
        private void HeaderRight()
        {
            // RevDate is read as a yyyyMMdd string: characters 0-3 are the year, 4-5 the month and
            // 6-7 the day. A shorter string or non-digits throw here, and Init fails.
            int year = int.Parse(MRO_CONTEXT.CurrentPublication.RevDate.Substring(0, 4));
            int month = int.Parse(MRO_CONTEXT.CurrentPublication.RevDate.Substring(4, 2));
            int day = int.Parse(MRO_CONTEXT.CurrentPublication.RevDate.Substring(6, 2));
            DateTime dateD = new DateTime(year, month, day);
            PdfFormattedParagraph firstPara = new PdfFormattedParagraph
            {
                LineSpacingMode = PdfFormattedParagraphLineSpacing.Proportional,
                LineSpacing = 1.2,
                SpacingAfter = 3,
                FirstLineIndent = 0,
                HorizontalAlign = PdfStringHorizontalAlign.Left
            };
            // Uses the en-US culture so the month name is in English whatever the machine's
            // culture is.
            firstPara.Blocks.Add(new PdfFormattedTextBlock("Date Revision : " + dateD.ToString("MMMM dd, yyyy", CultureInfo.CreateSpecificCulture("en-us")), Styles.Font));
            PdfFormattedParagraph SecondPara = new PdfFormattedParagraph
            {
                LineSpacingMode = PdfFormattedParagraphLineSpacing.Multiple,
                LineSpacing = 1.2,
                SpacingAfter = 3,
                FirstLineIndent = 0,
                HorizontalAlign = PdfStringHorizontalAlign.Left
            };
            // Customer and type are joined with a hyphen on a second line.
            SecondPara.Blocks.Add(new PdfFormattedTextBlock("Customer Type : " + MRO_CONTEXT.CurrentPublication.Customer + "-" + MRO_CONTEXT.CurrentPublication.Type, Styles.Font));
            //First/Save time, create header page  
            m_info = new PdfFormattedContent();
            //ajoute d'abord la premiere
            m_info.Paragraphs.Add(firstPara);
            //ajouer a la seconde
            m_info.Paragraphs.Add(SecondPara);
        }
        #endregion

        #region Header left
        /// <summary>
        /// Fill the left part of the header writing the measure of images for protection and the personal logo
        /// </summary>
        private void HeaderLeft()
        {
            // Converts the logo .apx file from MRO_CONTEXT.WorkingDir, not from m_workingDir, into
            // a .png beside it and loads it.
            string i_type = "png";
            string type = "." + i_type.Trim('.').ToLower();
            string File = Path.Combine(MRO_CONTEXT.WorkingDir, "AIRBUSlogo.apx");
            string logo = ConvertApxTo(type, File);
            m_logo = new PdfPngImage(logo);
        }
        #endregion

        /// <summary>
        /// Draws the shared title and info blocks and a rule at the bottom of the header. The
        /// blocks are placed with FooterHeight as their box height, and the rule spans from Padding
        /// to Width - Padding at y = HeaderHeight.
        /// </summary>
        public void DrawHeader(PdfPage page)
        {
            // The title starts at x = 150 with a top offset equal to the title font size, 12.
            page.Graphics.DrawFormattedContent(m_title, 150, Styles.Tiltefont.Size, Page.Width - 300, Page.FooterHeight);
            // The info block takes the rightmost 150 points from y = 15.
            page.Graphics.DrawFormattedContent(m_info, Page.Width - 150, 15, 150, Page.FooterHeight);
            page.Graphics.DrawLine(Styles.LinePen, Page.Padding, Page.HeaderHeight, (Page.Width - Page.Padding), Page.HeaderHeight);
        }
        #endregion PDF header

        #region PDF footer

        /// <summary>
        /// Both footer layouts share the same box across the body width at the bottom of the page;
        /// only their horizontal alignment differs, so the page number sits at the right and the
        /// date at the left.
        /// </summary>
        private void InitFooter()
        {
            //Padding string parameter
            Styles.SloFP = new PdfStringLayoutOptions
            {
                HorizontalAlign = PdfStringHorizontalAlign.Right,
                VerticalAlign = PdfStringVerticalAlign.Middle,
                X = Page.Padding,
                Y = Page.Height - Page.FooterHeight,
                Width = Page.BodyWidth,
                Height = Page.FooterHeight
            };
            Styles.SloFD = new PdfStringLayoutOptions
            {
                HorizontalAlign = PdfStringHorizontalAlign.Left,
                VerticalAlign = PdfStringVerticalAlign.Middle,
                X = Page.Padding,
                Y = Page.Height - Page.FooterHeight,
                Width = Page.BodyWidth,
                Height = Page.FooterHeight
            };
            // The footer date is taken once at initialization, so every page shows the same
            // generation date.
            m_dateNow = "Date : " + DateTime.Now.ToString("MMMM dd, yyyy", CultureInfo.CreateSpecificCulture("en-us"));
        }

        /// <summary>
        /// Draws a rule at a quarter of the footer height below the footer's top: with FooterHeight
        /// 52 it sits at Height - 39, by integer arithmetic. Then it draws the page number and the
        /// date.
        /// </summary>
        public void DrawFooter(PdfPage page)
        {
            //Draw line
            page.Graphics.DrawLine(Styles.LinePen, Page.Padding, Page.Height - (Page.FooterHeight * 3 / 4), Page.Width - Page.Padding, Page.Height - (Page.FooterHeight * 3 / 4));
            //Page number
            page.Graphics.DrawString("Page " + m_currentPage.ToString() + "/" + m_totalPage.ToString(), Styles.SaoF, Styles.SloFP);
            page.Graphics.DrawString(m_dateNow, Styles.SaoF, Styles.SloFD);
        }
        #endregion PDF Footer

        #region Convert apx to Png
        /// <summary>
        /// the number of images writen into the apx
        /// </summary>
        /// <returns>the size of list of convert images</returns>
        public int GetNbConvertedImage()
        {
            // Counts the images kept after conversion; it throws if Init has not created the list.
            return m_convertedImages.Count;
        }


        /// <summary>
        /// take all the apx write into the output file and convert into png
        /// </summary>
        /// <param name="i_Type"> code type for images png/bmp/jpeg ... </param>
        public void ConvertAllApxTo(string i_Type)
        {
            // Normalizes the type to a lowercase extension with one leading dot: "PNG" and ".png"
            // both give ".png".
            string type = "." + i_Type.Trim('.').ToLower();
            /// <summary>
            /// Insert all apx* into array m_Files
            /// </summary>
            string[] m_Files = Directory.GetFiles(Path.Combine(m_workingDir, TalledorServiceBuilder.TransacID + "_PRINT" + ".aprint"), "*.apx");
            for (int i = 0; i < m_Files.Length; i++)
            {
                string File = m_Files[i];
                // Each .apx file is converted, loaded as a PNG, counted as a page and then
                // deleted. A failed delete is only logged, and the image is kept.
                try
                {
                    /// <summary>
                    ///Convert the file from apx to the type choice by the operator  
                    /// </summary>
                    var converted = new PdfPngImage(ConvertApxTo(type, File));
                    /// <summary>
                    /// Put the png in the array of converted images
                    /// </summary>
                    m_convertedImages.Add(converted);
                    /// <summary>
                    /// increment the total page to break the page
                    /// <summary>
                    m_totalPage++;
                    /// <summary>
                    /// suppress the apx file from the initial set
                    /// </summary>
                    try
                    {
                        System.IO.File.Delete(File);
                    }
                    catch (Exception An_exception) { WTrace.ERROR("PDFManager::ConvertTo::File.delete()", An_exception.Message); }
                }
                catch (Exception An_exception)
                {
                    // A failed conversion or load logs the error and empties the whole list of
                    // images converted so far; the loop then goes on with the remaining files.
                    WTrace.ERROR("PDFManager::ConvertTo", An_exception.Message);
                    m_convertedImages.Clear();
                }
            }
        }


        /// <summary>
        /// give the new files into apx
        /// </summary>
        /// <param name="ToType"> FileExtention is ".type"</param>
        /// <param name="File"> Input Data Full path of file (norm is apx but can be png)</param>
        /// <returns>the name of the new png</returns>
        protected string ConvertApxTo(String i_type, string i_file)
        {
            // The new file keeps the folder and base name and only changes extension, so a file of
            // that name is written next to the source.
            String oldFile = i_file;
            String newFile = Path.ChangeExtension(oldFile, i_type);
            // Opens the source with the imager and saves it under the new name; the path it
            // returns is what callers load as a PNG.
            ImagerXA.Imager imager = new ImagerXA.Imager("");
            imager.OpenFile(oldFile);
            imager.SavePicture(newFile);
            return newFile;
        }
        #endregion Convert apx to Png
    }

    /// <summary>
    /// Renders the current publication into a fixed-layout PDF. Constructing it runs the whole job:
    /// layout, drawing and saving.
    /// </summary>
    public class PDFFixed : PDFBase
    {
        /// <summary>
        /// Init opens the output stream before the try, so any later failure here disposes that
        /// stream and rethrows. The file created by FileMode.Create stays on disk.
        /// </summary>
        public PDFFixed()
        {
            Init();
            try
            {
            m_document = new PdfFixedDocument();
            m_document.DocumentInformation = m_documentInformation;
            // The display area is as wide as the PDF page and starts at the origin.
            TalledorArea area = new TalledorArea() { Width = this.Page.Width, Left = 0, Top = 0 };
            // S1000D publications display the current data module and FOPS publications display
            // the current DU. Any other category displays nothing before rendering starts.
            switch (MRO_CONTEXT.CurrentPublication.Category)
            {
                case DataBaseCategories.S1000D:
                    MRO_CONTEXT.CurrentDataModule.Display(area);
                    break;
                case DataBaseCategories.FOPS:
                    MRO_CONTEXT.CurrentDU.Display(area);
                    break;
            }
            // Start runs Run, which ends by calling Save, so the document is written before the
            // constructor returns.
            Start();
            }
            catch
            {
                DocumentFile.Dispose();
                throw;
            }
        }

        private PdfFixedDocument m_document;

        /// <summary>
        /// Gets the text rows grouped by page through the body height. For each group it adds a
        /// page and draws the header, the rows and the footer, then adds the image pages and saves.
        /// </summary>
        public override void Run()
        {
            //foreach page
            foreach (KeyValuePair<int, List<ROW_Text>> dataPage in Parsing.GetRowTextByPage(ref m_totalPage, Recordsets.RecordsetText.Rows, Page.BodyHeight))
            {
                m_currentPage++;
                PdfPage new_page = m_document.Pages.Add();

                //#Draw header
                DrawHeader(new_page);
                RunPage(new_page, dataPage.Value);
                DrawFooter(new_page);
            }
            // Image pages are added after the text pages, so their page numbers continue from the
            // text.
            Images(m_document);
            Save();
        }

        /// <summary>
        /// Draws rows by ZOrder from 25 to 59 inclusive. Lower orders are drawn first, so higher
        /// ones land on top; rows outside this range are never drawn.
        /// </summary>
        private void RunPage(PdfPage new_page, List<ROW_Text> dataPage)
        {
            //Foreach ZOrder
            for (int i = 25; i < 60; i++)
            {
                //Foreach text in ZOrder
                foreach (ROW_Text rows in dataPage.FindAll((n) => n.ZOrder == i))
                {
                    // Maps a row's Top onto this page's body and shifts it below the header: with
                    // BodyHeight 694 and HeaderHeight 46, Top 800 gives 106 + 46 = 152.
                    int top = rows.Top % Page.BodyHeight;
                    top += Page.HeaderHeight;

                    // 61440 is 4096 + 8192 + 16384 + 32768, the four line-style flags Line tests.
                    // A row with any of them is drawn as a line; other rows get a border and their
                    // text.
                    if ((rows.FontStyle & 61440) != 0/*Line*/)
                        Line(new_page, rows, top);
                    else
                    {//Label
                        Label(new_page, rows, top);

                        //Text
                        Text(new_page, rows, top);
                    }
                }
            }
        }

        /// <summary>
        /// The line is drawn at the row's top less twice its height, from Left to Right. The first
        /// matching flag sets the dash pattern, and the later flags are not checked.
        /// </summary>
        private void Line(PdfPage new_page, ROW_Text row, int i_top)
        {
            PdfPen pen = new PdfPen(PdfRgbColor.Black, 1);
            i_top = i_top - (row.Height * 2);
            if ((row.FontStyle & 4096) != 0)
            {
                pen.DashPattern = new double[2] { 3, 3 };
                new_page.Graphics.DrawLine(pen, row.Left, i_top, row.Right, i_top);
                return;
            }
            if ((row.FontStyle & 8192) != 0)
            {
                pen.DashPattern = new double[2] { 1, 1 };
                new_page.Graphics.DrawLine(pen, row.Left, i_top, row.Right, i_top);
                return;
            }
            if ((row.FontStyle & 16384) != 0)
            {
                pen.DashPattern = new double[2] { 3, 1 };
                new_page.Graphics.DrawLine(pen, row.Left, i_top, row.Right, i_top);
                return;
            }
            if ((row.FontStyle & 32768) != 0)
            {
                pen.DashPattern = new double[3] { 3, 1, 1 };
                new_page.Graphics.DrawLine(pen, row.Left, i_top, row.Right, i_top);
                return;
            }
        }

        /// <summary>
        /// Draws light-gray borders. Bit 16 or 256 draws the left edge, 32 or 512 the top, 64 or
        /// 1024 the right, and 128 or 2048 the bottom. Without any of these bits nothing is drawn.
        /// </summary>
        private void Label(PdfPage new_page, ROW_Text row, int i_top)
        {
            //parse only if a border is set
            if ((row.FontStyle & (16 | 32 | 64 | 128 | 256 | 512 | 1024 | 2048)) != 0)
            {
                PdfPen pen = new PdfPen(PdfRgbColor.LightGray, 1);

                int left = row.Left;
                int top = i_top;
                // The right and bottom edges sit 2 points inside the row's width and height.
                int right = left + row.Width - 2;
                int bottom = top + row.Height - 2;

                //Left
                if ((row.FontStyle & 16) != 0 || (row.FontStyle & 256) != 0)
                    new_page.Graphics.DrawLine(pen, left, top, left, bottom);

                //Top
                if ((row.FontStyle & 32) != 0 || (row.FontStyle & 512) != 0)
                    new_page.Graphics.DrawLine(pen, left, top, right, top);

                //Right
                if ((row.FontStyle & 64) != 0 || (row.FontStyle & 1024) != 0)
                    new_page.Graphics.DrawLine(pen, right, top, right, bottom);

                //Bottom
                if ((row.FontStyle & 128) != 0 || (row.FontStyle & 2048) != 0)
                    new_page.Graphics.DrawLine(pen, left, bottom, right, bottom);
            }
        }

        /// <summary>
        /// Draws a row's caption, or fills its box with the back color if the caption is blank. The
        /// box is 1 point in from the top-left and 4 points smaller in width and height.
        /// </summary>
        private void Text(PdfPage new_page, ROW_Text row, int i_top)
        {
            ROW_Text rowText = row;

            // Emphasis handling goes first and may replace rowText through the ref argument; the
            // link check then reads the resulting caption.
            if (rowText.Caption.Contains(@"\e"))
                Parsing.GetEmphRowText(ref rowText);

            //link
            if (rowText.Caption.Contains(@"\l"))
                Link(rowText);

            PdfStandardFont font = Parsing.GetFont(rowText);
            PdfStringAppearanceOptions pdfFont = new PdfStringAppearanceOptions();
            pdfFont.Brush = Parsing.GetForeColor(rowText);
            pdfFont.Font = font;
            // The first element is cast to the horizontal alignment and the second to the vertical
            // one.
            object[] align = Parsing.GetTextAlign(rowText);

            PdfStringLayoutOptions sloptions = new PdfStringLayoutOptions();

            sloptions.HorizontalAlign = (PdfStringHorizontalAlign)align[0];
            sloptions.VerticalAlign = (PdfStringVerticalAlign)align[1];
            sloptions.X = rowText.Left + 1;
            sloptions.Y = i_top + 1;
            sloptions.Width = rowText.Width - 2 - 2;
            sloptions.Height = rowText.Height - 2 - 2;

            // A caption of only whitespace counts as empty and produces a filled rectangle.
            if (rowText.Caption.Trim() != "")
            {
                //write text
                new_page.Graphics.DrawString(rowText.Caption, pdfFont, sloptions);
            }
            else
            {
                //write
                pdfFont.Brush = Parsing.GetBackColor(rowText);
                new_page.Graphics.DrawRectangle(pdfFont.Brush,
                                                rowText.Left + 1, i_top + 1,
                                                rowText.Width - 2 - 2, rowText.Height - 2 - 2);
            }
        }

        /// <summary>
        /// Splits the caption on "\l" and drops empty pieces. From each piece it keeps the text
        /// before its first backslash. Example: "A\lB\xC" splits to "A" and "B\xC", giving "AB".
        /// </summary>
        private void Link(ROW_Text i_Rowtext)
        {
            string newcaption = "";
            foreach (string subtitle in i_Rowtext.Caption.Split(new string[] { "\\l" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (subtitle.Contains(@"\"))
                    newcaption += subtitle.Substring(0, subtitle.IndexOf(@"\"));
                else
                    newcaption += subtitle;
            }

            i_Rowtext.Caption = newcaption;
        }


        /// <summary>
        /// Adds the outline and writes the document. The finally block closes the stream even if
        /// writing fails.
        /// </summary>
        public override void Save()
        {
            try
            {
                Root(m_document);
                m_document.Save(DocumentFile);
            }
            finally
            {
                DocumentFile.Dispose();
            }
        }
    }
}
