/*
 * Turns one layout record, read from the text of an XML node, into drawing calls on an Xfinium PDF
 * page. The constructor splits a star-separated record, keeps only LABEL_TXT, PICTURE and TEXT_PAD
 * kinds, and converts its box from pixels to points. ToPdf then sends the object to a picture,
 * barcode or text path. The text path draws background, borders and pattern line, then breaks the
 * caption into marked segments (\s, \e, \l, \i) that become formatted text blocks, which are
 * wrapped and placed inside the box. Pens, brushes, fonts and images are cached on the shared
 * WPDF_Document, so every object drawn into one document reuses them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Text.RegularExpressions;
using System.IO;

using Xfinium.Pdf;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf.Graphics.FormattedContent;
using Xfinium.Pdf.Graphics.Text;

namespace TALLEDOR.WRTL
{
    /// <summary>
    /// One drawable object of a page. It is built once from its node and then drawn with ToPdf; the
    /// text blocks it builds while drawing are kept on the instance.
    /// </summary>
    public class WPDF_TalledorObject
    {
        /// <summary>
        /// Set only when a LABEL_TXT or PICTURE record passes every check. ToPdf draws nothing
        /// while it is false.
        /// </summary>
        private bool m_isValid = false;
        /// <summary>
        /// Set for a TEXT_PAD record whose field 18 is "3000". Such a record gives only a width and
        /// height and is never drawn.
        /// </summary>
        private bool m_isPrintInfo = false;

        private string m_Type = "";
        private int m_ZOrder;

        private double m_Top;
        private double m_Height;
        private double m_Left;
        private double m_Width;

        private string m_FontName = "";
        private int m_FontSize;
        private int m_FontStyle;

        private int m_Borders;
        private int m_Pattern;

        private bool m_BackgroundEnabled;
        /// <summary>
        /// Colours are nine-digit strings of three 3-digit channels, which GetBrush and GetPen read
        /// as bytes, e.g. "255000000" gives red 255, green 0, blue 0.
        /// </summary>
        private string m_BackgroundColor = "255255255";
        private string m_ForeColor = "000000000";
        private int m_TextAlign;
        private string m_Caption = "";
        private string m_ImageFile = "";

        /// <summary>
        /// Filled by the Create* methods during TextToPdf and consumed, in order, by
        /// DrawFormattedContent as the blocks of one paragraph.
        /// </summary>
        private List<PdfFormattedTextBlock> m_TextBlocks = new List<PdfFormattedTextBlock>();
        /// <summary>
        /// Keyed by lower-case font name. A LABEL_TXT whose font name matches a key is drawn as a
        /// barcode of that kind rather than as text.
        /// </summary>
        private Dictionary<string, Pdf1DBarcode> m_Barcodes = new Dictionary<string, Pdf1DBarcode>(){ 
            { "barcode39", new PdfCode39Barcode() { WideToNarrowRatio = 2 } }
        };
        /// <summary>
        /// Scales record pixels to PDF points (96 to 72 per inch), e.g. 200 px becomes 150 pt.
        /// </summary>
        private double m_PixelToPoint = 0.75;

        /// <summary>
        /// Apart from PrintWidth and PrintHeight for a print-info record, all box values below are
        /// in points once the constructor has finished.
        /// </summary>
        public bool isValid { get { return m_isValid; } }
        public bool isPrintInfo { get { return m_isPrintInfo; } }
        public double PrintWidth { get { return m_Width; } }
        public double PrintHeight { get { return m_Height; } } 
        public int ZOrder { get { return m_ZOrder; } }
        public double Left { get { return m_Left; } }
        public double Width { get { return m_Width; } }
        public double Right { get { return m_Left + m_Width; } }
        public double Top { get { return m_Top; } }
        public double Height { get { return m_Height; } }
        public double Bottom { get { return m_Top + m_Height; } }
        public int Font_Style { get { return m_FontStyle; } }
        public string Caption { get { return m_Caption; } }

        /// <summary>
        /// Parses one record. Any failed check returns early and leaves the object invalid.
        /// Int32.Parse or Double.Parse throws on a non-numeric field instead of returning.
        /// </summary>
        public WPDF_TalledorObject(XmlNode i_Node)
        {
            Regex l_Regex;
            Match l_Match;
            string[] l_SplitList;
            int l_Style;
            int l_CaptionStart, l_CaptionEnd;

            if (i_Node != null)
            {
                // The captured prefix of two comma-separated numbers and two stars is kept by
                // Split, so "3,7,**LABEL_TXT*..." splits into "", the prefix and the record body.
                l_Regex = new Regex("(^[0-9]+,[0-9]+,[*]{2})");
                l_SplitList = l_Regex.Split(i_Node.InnerText);
                // Without the prefix, Split returns the whole text as its only element, and the
                // node is ignored.
                if (l_SplitList.Length == 1)
                {
                    return; // Bad formed Node
                }
                // The body after the prefix is kept raw as well as split, because the caption may
                // itself hold '*' characters and is cut out of the raw text below.
                String l_RawStat = l_SplitList[l_SplitList.Length - 1];
                l_SplitList = l_RawStat.Split('*');

                m_Type = l_SplitList[0];
                switch (m_Type)
                {
                    case "LABEL_TXT":
                        // Needs at least 24 fields: 18 fixed fields before the caption, the
                        // caption, and 5 trailing fields.
                        if (l_SplitList.Length <= 23)
                        {
                            return;
                        }
                        // Only records with "1" in field 10 are kept. The same check applies to
                        // PICTURE records.
                        if (l_SplitList[10] != "1")
                        {
                            return;
                        }

                        // Field layout: 1 z-order, 6 to 9 left, top, width and height in pixels,
                        // 11 background flag, 12 font name, 13 font size, 14 style bits, 15 and 16
                        // fore and back colour, 17 alignment bits.
                        m_ZOrder = Int32.Parse(l_SplitList[1]);
                        m_Left = Double.Parse(l_SplitList[6]);       // position
                        m_Top = Double.Parse(l_SplitList[7]);
                        m_Width = Double.Parse(l_SplitList[8]);      // dimension
                        m_Height = Double.Parse(l_SplitList[9]);

                        if (l_SplitList[11] == "1") m_BackgroundEnabled = true;
                        m_FontName = l_SplitList[12];
                        m_FontSize = Int32.Parse(l_SplitList[13]);
                        // The style field packs three bit groups, e.g. 242 (0xF2) gives font style
                        // 2, borders 0xF0 (a single-line box) and no pattern.
                        l_Style = Int32.Parse(l_SplitList[14]);
                        // Bits 0 to 3 give the font style read by GetFont, bits 4 to 11 (0xFF0)
                        // the borders, and bits 12 to 15 (0xF000) the pattern.
                        m_FontStyle = (l_Style & 15);
                        m_Borders = (l_Style & 4080);
                        m_Pattern = (l_Style & 61440);
                        // Any pattern bit turns the background off even when field 11 asked for
                        // it.
                        if (m_Pattern != 0) m_BackgroundEnabled = false; // pattern printing override backgroundenabled

                        m_ForeColor = l_SplitList[15];
                        m_BackgroundColor = l_SplitList[16];
                        m_TextAlign = Int32.Parse(l_SplitList[17]);

                        // Moves just past the 18th '*', so the caption starts at field 18.
                        l_CaptionStart = 0;
                        for (int i = 0; i < 18; i++)
                        {
                            l_CaptionStart = l_RawStat.IndexOf('*', l_CaptionStart) + 1;
                        }
                        // Each pass finds the previous '*' and steps one before it. After five
                        // passes the end sits just before the fifth star from the end, so the five
                        // trailing fields are left out and stars inside the caption stay.
                        l_CaptionEnd = l_RawStat.Length - 1;
                        for (int i = 0; i < 5; i++)
                        {
                            l_CaptionEnd = l_RawStat.LastIndexOf('*', l_CaptionEnd) - 1;
                        }
                        // E.g. a body ending "*A*B*x*1*2*3*4" gives the caption "A*B" when "A" is
                        // field 18.
                        m_Caption = l_RawStat.Substring(l_CaptionStart, l_CaptionEnd - l_CaptionStart + 1);
                        // A caption starting with \f names an XML file (in the working folder, where
                        // TextSplitter.ProcessBigLabelFile writes it) whose first TEXT element
                        // replaces the caption. If the file is missing or cannot be read, the raw
                        // \f caption is kept unchanged.
                        if (m_Caption.StartsWith(@"\f")) // read from file
                        {
                            try
                            {
                                string l_FileName = Path.Combine(TalledorServiceBuilder.WorkingDir, m_Caption.Replace(@"\f", ""));
                                if (File.Exists(l_FileName))
                                {
                                    XmlDocument l_CDATALoader = new XmlDocument();
                                    // With no resolver, the loader fetches no external DTDs or
                                    // entities while parsing the caption file.
                                    l_CDATALoader.XmlResolver = null;
                                    l_CDATALoader.LoadXml(File.ReadAllText(l_FileName));
                                    string l_InnerText = l_CDATALoader.SelectSingleNode("//TEXT").InnerText;
                                    m_Caption = l_InnerText;
                                }
                            }
                            catch
                            {
                            }
                        }

                        m_isValid = true;

                        // The type is switched only after the caption is set, because BarCodeToPdf
                        // encodes m_Caption as the barcode data.
                        if (m_Barcodes.ContainsKey(m_FontName.ToLower()))
                        {
                            m_Type = "BARCODE";
                        }
                        break;
                    case "PICTURE":
                        // A PICTURE needs at least 16 fields, because its image path is field 15.
                        if (l_SplitList.Length <= 15)
                        {
                            return;
                        }
                        if (l_SplitList[10] != "1")
                        {
                            return;
                        }

                        m_ZOrder = Int32.Parse(l_SplitList[1]);
                        m_Left = Double.Parse(l_SplitList[6]);     // position
                        m_Top = Double.Parse(l_SplitList[7]);
                        m_Width = Double.Parse(l_SplitList[8]);    // dimension
                        m_Height = Double.Parse(l_SplitList[9]);

                        // The path is used as given. DrawInlineImage checks that it exists and
                        // resolves it against the current directory.
                        m_ImageFile = l_SplitList[15];
                        m_isValid = true;
                        break;
                    case "TEXT_PAD":    // Regular Text
                        if (l_SplitList.Length <= 18)
                        {
                            return;
                        }
                        // A print-info record reads width and height from fields 9 and 10, not 8
                        // and 9. It returns before the point conversion, so PrintWidth and
                        // PrintHeight stay in record units.
                        if (l_SplitList[18] == "3000")
                        {
                            m_isPrintInfo = true;
                            m_Width = Double.Parse(l_SplitList[9]);
                            m_Height = Double.Parse(l_SplitList[10]);
                            return;
                        }
                        else
                        {
                            // A TEXT_PAD that passes this check still leaves m_isValid false, so
                            // ToPdf skips it.
                            if (l_SplitList[10] != "1")
                            {
                                return;
                            }
                        }
                        break;
                }
                // Adjust to Points
                m_Left *= m_PixelToPoint;
                // Runs for LABEL_TXT, PICTURE and TEXT_PAD bodies that reach here, and also for
                // other types, whose box is still zero. Left, top, width and height are all
                // scaled, e.g. a 120 px high label becomes 90 pt.
                m_Width *= m_PixelToPoint;
                m_Top *= m_PixelToPoint;
                m_Height *= m_PixelToPoint;
            }
        }

        /// <summary>
        /// Sends a valid object to its drawing path by type. LABEL_TXT objects without a barcode
        /// font go to TextToPdf. i_ProcessInstructions is read only by the search highlight (\s)
        /// segments.
        /// </summary>
        public void ToPdf(WPDF_Document i_PdfDoc, PdfPage i_PdfPage, Dictionary<string, string> i_ProcessInstructions)
        {
            if (!m_isValid)
            {
                return;
            }
            if (m_Type == "PICTURE")
            {
                PictureToPdf(i_PdfDoc, i_PdfPage);
            }
            else if (m_Type == "BARCODE")
            {
                BarCodeToPdf(i_PdfDoc, i_PdfPage);
            }
            else
            {
                TextToPdf(i_PdfDoc, i_PdfPage, i_ProcessInstructions);
            }
        }

        /// <summary>
        /// Sizes the barcode in two steps. It sets unit bar dimensions so that Width reports the
        /// natural width for the data, then rescales to fit the box.
        /// </summary>
        private void BarCodeToPdf(WPDF_Document i_PdfDoc, PdfPage i_PdfPage)
        {
            Pdf1DBarcode l_Barcode = m_Barcodes[m_FontName.ToLower()];

            // Both dimensions must be reset before Width is read, because the shared dictionary
            // instance keeps the values from any earlier call.
            l_Barcode.XDimension = 1;
            l_Barcode.YDimension = 1;

            l_Barcode.BarcodeTextPosition = PdfBarcodeTextPosition.None;
            l_Barcode.Data = m_Caption;

            // E.g. a natural width of 80 at XDimension 1 and a 120 pt box give a scale of 1.5 per
            // narrow bar.
            double l_Scale = m_Width / l_Barcode.Width;

            l_Barcode.XDimension = l_Scale;
            // The bar height is the box height less 11 points, so a 40 pt box gets 29 pt bars.
            l_Barcode.YDimension = m_Height - 11; // for the barcode text and the bc height is smaller than his data!!

            i_PdfPage.Graphics.DrawBarcode(l_Barcode, this.Left, this.Top);
        }

        /// <summary>
        /// Draws the label in a fixed order: background rectangle, borders, pattern line, then the
        /// caption text. The border offsets computed on the way shrink the area that
        /// DrawFormattedContent wraps the text into.
        /// </summary>
        private void TextToPdf(WPDF_Document i_PdfDoc, PdfPage i_PdfPage, Dictionary<string, string> i_ProcessInstructions)
        {
            string l_Pattern;
            string l_SearchHighLightPattern;
            string l_EmphasisPattern;
            // Despite its name, this matches nine digits in three groups, each starting with 0 to
            // 2. That is the same shape as the colour strings used by the \e fields.
            string l_Date = @"[0-2][0-9]{2}[0-2][0-9]{2}[0-2][0-9]{2}";
            string l_TextLinkPattern = @"(\\l.*?\\-\\\w+\\-\\\d+\\-\\.*?\\-\\\\l)";   // \l<text>-\\P-<OID Num>-<Revision Name>-<Revision Seq>-<Subject Text>-\\
            // The \e form is font style, two colour fields, a one-character sub/superscript flag
            // and the text, each separated by \-\ and closed by \e.
            string l_EmphasisLinkPattern = @"(\\e \d+\\-\\" + l_Date + @"\\-\\" + l_Date + @"\\-\\.\\-\\.*?\\e)"; // \e [object num]-[date]-[date]-.-.[subject text]\e

            // Font Handling
            if (m_FontSize <= 0) // only initialize TextBlock
            {
                // A zero or negative font size skips the whole label, including its background and
                // borders.
                return;
            }

            // Background handling
            if (m_BackgroundEnabled)
            {
                // When the document forces a text colour, the background is drawn only for labels
                // without a caption.
                if (i_PdfDoc.ForcedTextColor == "" || m_Caption == "")
                {
                    i_PdfPage.Graphics.DrawRectangle(GetBrush(m_BackgroundColor, i_PdfDoc),
                        m_Left, m_Top, m_Width, m_Height);
                }
            }

            // Border handling
            if (i_PdfDoc.ForcedTextColor != "")
            {
                // The forced colour replaces m_ForeColor on the instance, so every later block of
                // this object uses it.
                m_ForeColor = i_PdfDoc.ForcedTextColor;
            }
            double l_LeftOffset = 0;
            double l_TopOffset = 0;
            double l_WidthCorrection = 0;
            double l_HeightCorrection = 0;
            // Each left or right line takes 0.75 pt off the text width, and each top or bottom
            // line takes 1.875 pt off its height. A full box therefore narrows the text by 1.5 pt
            // and lowers it by 3.75 pt.
            if (m_Borders != 0)
            {
                double l_SingleLineThichness = 1 * m_PixelToPoint;
                PdfPen l_SingleLine = this.GetPen("000000000", l_SingleLineThichness, i_PdfDoc);
                double l_DoubleLineThichness = 2 * m_PixelToPoint;
                PdfPen l_DoubleLine = this.GetPen("000000000", l_DoubleLineThichness, i_PdfDoc);

                double l_SingleLineOffset = 1 * m_PixelToPoint;
                double l_DoubleLineOffset = 2.5 * m_PixelToPoint;

                // 3840 (0xF00) holds the four double-line bits and 240 (0xF0) the four single-line
                // bits. When all four bits of a group are set, the box is drawn as one rectangle;
                // a double-line set takes priority.
                if ((m_Borders & 3840) == 3840) // all
                {
                    i_PdfPage.Graphics.DrawRectangle(l_DoubleLine, m_Left, m_Top, m_Width, m_Height);
                    l_LeftOffset = l_SingleLineOffset;
                    l_WidthCorrection = l_SingleLineOffset * 2;
                    l_TopOffset = l_DoubleLineOffset;
                    l_HeightCorrection = l_DoubleLineOffset * 2;
                }
                else if ((m_Borders & 240) == 240) // box
                {
                    i_PdfPage.Graphics.DrawRectangle(l_SingleLine, m_Left, m_Top, m_Width, m_Height);
                    l_LeftOffset = l_SingleLineOffset;
                    l_WidthCorrection = l_SingleLineOffset * 2;
                    l_TopOffset = l_DoubleLineOffset;
                    l_HeightCorrection = l_DoubleLineOffset * 2;
                }
                else
                {
                    // Each side tests its single bit with its double bit (left 16/256, right
                    // 64/1024, top 32/512, bottom 128/2048), and the double bit selects the 1.5 pt
                    // pen.
                    if ((m_Borders & 272) != 0) // Left
                    {
                        if ((m_Borders & 256) != 0) // Double
                        {
                            i_PdfPage.Graphics.DrawLine(l_DoubleLine, m_Left, m_Top, m_Left, this.Bottom);
                        }
                        else
                        {
                            i_PdfPage.Graphics.DrawLine(l_SingleLine, m_Left, m_Top, m_Left, this.Bottom);
                        }
                        // Left sets the correction and right adds to it, so both sides together
                        // give 1.5 pt, the same as the box case.
                        l_LeftOffset = l_SingleLineOffset;
                        l_WidthCorrection = l_SingleLineOffset;
                    }
                    if ((m_Borders & 1088) != 0) // Right
                    {
                        if ((m_Borders & 1024) != 0) // Double
                        {
                            i_PdfPage.Graphics.DrawLine(l_DoubleLine, this.Right, m_Top, this.Right, this.Bottom);
                        }
                        else
                        {
                            i_PdfPage.Graphics.DrawLine(l_SingleLine, this.Right, m_Top, this.Right, this.Bottom);
                        }
                        l_WidthCorrection += l_SingleLineOffset;
                    }
                    if ((m_Borders & 544) != 0) // Top
                    {
                        if ((m_Borders & 512) != 0) // Double
                        {
                            i_PdfPage.Graphics.DrawLine(l_DoubleLine, m_Left, m_Top, this.Right, m_Top);
                        }
                        else
                        {
                            i_PdfPage.Graphics.DrawLine(l_SingleLine, m_Left, m_Top, this.Right, m_Top);
                        }
                        // Top sets and bottom adds, matching the left and right handling for
                        // height.
                        l_TopOffset = l_DoubleLineOffset;
                        l_HeightCorrection = l_DoubleLineOffset;
                    }
                    if ((m_Borders & 2176) != 0) // Bottom
                    {
                        if ((m_Borders & 2048) != 0) // Medium
                        {
                            i_PdfPage.Graphics.DrawLine(l_DoubleLine, m_Left, this.Bottom, this.Right, this.Bottom);
                        }
                        else if ((m_Borders & 128) != 0) // Thin
                        {
                            i_PdfPage.Graphics.DrawLine(l_SingleLine, m_Left, this.Bottom, this.Right, this.Bottom);
                        }
                        l_HeightCorrection += l_DoubleLineOffset;
                    }
                }
            }

            // Pattern
            if ((m_Pattern >= 4096) && (m_Pattern <= 32768))
            {
                // Only patterns up to 32768 are drawn. Where several pattern bits are set, the
                // first matching test picks the dash layout. The line is 1 pt wide and runs along
                // the top edge of the box.
                PdfPen l_PatternPen = GetPen("000000000", 1, i_PdfDoc);
                if ((m_Pattern & 4096) != 0) // dash
                {
                    l_PatternPen.DashPattern = new double[] { 12, 12 };
                }
                else if ((m_Pattern & 8192) != 0) // dot
                {
                    l_PatternPen.DashPattern = new double[] { 4, 4 };
                }
                else if ((m_Pattern & 16384) != 0) // dash dot
                {
                    l_PatternPen.DashPattern = new double[] { 12, 4 };
                }
                else if ((m_Pattern & 32768) != 0) // dash dot dot
                {
                    l_PatternPen.DashPattern = new double[] { 12, 4, 4 };
                }
                // The line is drawn before the text, so text drawn later can overlap it.
                i_PdfPage.Graphics.DrawLine(l_PatternPen, m_Left, m_Top, m_Left + m_Width, m_Top);
            }

            // Text Related Info

            // Cleanup Caption and check empty
            if (m_Caption.Trim() == "")
            {
                return;
            }
            // Handle Caption

            l_Pattern = @"(\\s.*?\\s)";
            // The three forms are tried in the order emphasis, text link, search. Split keeps each
            // matched segment so that the loop below can dispatch it by its opening marker.
            l_SearchHighLightPattern = l_EmphasisLinkPattern + "|" + l_TextLinkPattern + "|" + l_Pattern;

            string l_CaptionValue = m_Caption;

            // Inline Image
            if (l_CaptionValue.StartsWith(@"\i"))
            {
                // A caption that starts with \i is only an image, and any other text in it is
                // ignored.
                CreateInlineImage(i_PdfDoc, i_PdfPage, l_CaptionValue);
                return;
            }
            else if (Regex.IsMatch(m_Caption, l_TextLinkPattern)) // Catch #1: Remove Text Hyperlink Demarkation
            {
                // Each \l link is replaced by its display text from GetTextLink, and the text
                // around it is kept, e.g. "see \lDoc\-\P\-\12\-\Rev\-\\l now" becomes "see Doc
                // now".
                string[] l_SplitList = Regex.Split(l_CaptionValue, l_TextLinkPattern);
                l_CaptionValue = "";
                foreach (string l_SubString in l_SplitList)
                {
                    if (l_SubString.StartsWith(@"\l"))
                    {
                        l_CaptionValue += GetTextLink(l_SubString);
                    }
                    else
                    {
                        l_CaptionValue += l_SubString;
                    }
                }
            }

            // Each piece becomes one or more blocks appended to m_TextBlocks in caption order.
            // Pieces without a marker use the label's own font and colours.
            foreach (string l_SearchA in Regex.Split(l_CaptionValue, l_SearchHighLightPattern))
            {
                if (l_SearchA.StartsWith(@"\l"))
                {
                    CreateLink(i_PdfDoc, l_SearchA);
                }
                else if (l_SearchA.StartsWith(@"\e"))
                {
                    CreateEmphasis(i_PdfDoc, l_SearchA);
                }
                else if (l_SearchA.StartsWith(@"\s"))
                {
                    CreateSearch(i_PdfDoc, l_SearchA, i_ProcessInstructions);
                }
                else
                {
                    CreateTextBlock(i_PdfDoc, l_SearchA);
                }
            }

            // Draw Formated Content
            DrawFormattedContent(i_PdfDoc, i_PdfPage, l_LeftOffset, l_TopOffset, l_WidthCorrection, l_HeightCorrection);
        }

        /// <summary>
        /// Draws the record's image file scaled into the box with its aspect ratio kept. An empty
        /// path is logged and nothing is drawn.
        /// </summary>
        private void PictureToPdf(WPDF_Document i_PdfDoc, PdfPage i_PdfPage)
        {
            if (m_ImageFile == "")
            {
                WTrace.ERROR("WPDF::PICTURE ==> ERROR", "File name cannot be empty.");
                return;
            }

            DrawInlineImage(i_PdfDoc, i_PdfPage, m_ImageFile, m_Width, m_Height, PdfImageFillMode.Adjust);
        }

        /// <summary>
        /// Puts every collected block into one paragraph, wraps it to the inner width and places it
        /// in the inner box, using the border offsets passed in.
        /// </summary>
        private void DrawFormattedContent(WPDF_Document i_PdfDoc, PdfPage i_PdfPage, double i_LeftOffset, double i_TopOffset, double i_WidthAdjust, double i_HeightAdjust)
        {
            PdfFormattedParagraph l_Paragraph = new PdfFormattedParagraph()
            {
                HorizontalAlign = this.GetHorizontalTextAlign(m_TextAlign),
                SpacingAfter = 0,
                SpacingBefore = 0,
                LineSpacingMode = PdfFormattedParagraphLineSpacing.Exact,
                LineSpacing = i_PdfDoc.LineSpacing,
            };

            // The inner box is the object box moved by the left and top offsets and shrunk by the
            // width and height corrections.
            double l_TextTopCoord = m_Top + i_TopOffset;
            double l_TextHeight = m_Height - i_HeightAdjust;
            double l_TextLeftCoord = m_Left + i_LeftOffset;
            double l_TextWidthAdjust = m_Width - i_WidthAdjust;

            foreach (PdfFormattedTextBlock l_TextBlock in m_TextBlocks)
            {
                l_Paragraph.Blocks.Add(l_TextBlock);
            }

            // Sizing
            PdfFormattedContent l_FormattedContent = new PdfFormattedContent();
            l_FormattedContent.Paragraphs.Add(l_Paragraph);
            // Wrapping at the inner width fixes the line breaks, and the content Height read next
            // depends on them.
            l_FormattedContent.Wrap(l_TextWidthAdjust);

            // When the text needs more height than the box gives, a warning is logged and the box
            // is stretched, so the text may run past the bottom edge.
            if (l_TextHeight < l_FormattedContent.Height)
            {
                WTrace.WARNING("WPDF::DrawFormattedContent ==> Constraints Violation\n" +
                    "    Text[" + l_Paragraph.Blocks[0].ToString() + "]\n" +
                    "    Constraints : Width [" + l_TextWidthAdjust + "] - Height [" + l_TextHeight + "]\n" +
                    "    ==> Requested Height [" + l_FormattedContent.Height + "]\n",
                    "");
                    l_TextHeight = l_FormattedContent.Height;
            }
            // The free height is shared out by alignment, e.g. a 40 pt box with 20 pt of text
            // moves the text down 10 pt when centred and 20 pt at the bottom. Top alignment leaves
            // it in place.
            switch (GetVerticalTextAlign(m_TextAlign))
            {
                case PdfStringVerticalAlign.Center:
                    if (l_TextHeight > l_FormattedContent.Height)
                    {
                        l_TextTopCoord += (l_TextHeight - l_FormattedContent.Height) / 2;
                    }
                    break;
                case PdfStringVerticalAlign.Bottom:
                    if (l_TextHeight > l_FormattedContent.Height)
                    {
                        l_TextTopCoord += (l_TextHeight - l_FormattedContent.Height);
                    }
                    break;
            }

            // Draw formatted content
            i_PdfPage.Graphics.DrawFormattedContent(l_FormattedContent, l_TextLeftCoord, l_TextTopCoord, l_TextWidthAdjust, l_TextHeight);
        }

        /// <summary>
        /// Loads an image once per document, keyed by its path, then draws it inside the object's
        /// box, which starts at m_Left and m_Top even for inline \i images.
        /// </summary>
        private void DrawInlineImage(WPDF_Document i_PdfDoc, PdfPage i_PdfPage, string i_ImageName,double i_Width, double i_Height, PdfImageFillMode i_FillMode)
        {
            if (!File.Exists(i_ImageName))
            {
                WTrace.ERROR("WPDF::IMAGE::Exist ==> ERROR", "File [" + i_ImageName + "] Not Found");
                return;
            }

            // Only the first use of a path reads the file. Later objects reuse the cached
            // PdfImage.
            if (!i_PdfDoc.internal_Image.ContainsKey(i_ImageName))
            {
                PdfImageFormat l_ImageType = PdfImageFormat.PNG;
                string l_TempFile = "";

                // validate type
                try
                {
                    FileStream fs = new FileStream(i_ImageName, FileMode.Open, FileAccess.Read);

                    Byte[] bytes = new Byte[8];
                    fs.Read(bytes, 0, 8);
                    fs.Close();

                    // Files whose first eight bytes equal this signature are treated as JPG, and
                    // every other file is treated as PNG.
                    if (bytes.SequenceEqual(new Byte[] { 0x23, 0x51, 0x35, 0x50, 0x48, 0x33, 0x47, 0x31 }))
                    {
                        l_ImageType = PdfImageFormat.JPG;
                    }

                    // The temporary name is the source with its extension swapped, e.g. "pic.apx"
                    // becomes "pic.png" or "pic.jpg".
                    l_TempFile = Path.ChangeExtension(i_ImageName, l_ImageType.ToString().ToLower());
                }
                catch (Exception e)
                {
                    WTrace.ERROR("WPDF_TalledorObject::DrawInlineImage", "Image : [" + i_ImageName + "] => " + e.Message);
                }

                // add to resource dictionnary
                try
                {
                    PdfImage l_Image;

                    // .APX files are converted through the imager into the temporary file, which
                    // is reused if it already exists. Other files are read directly, with the type
                    // taken from a .jpg or .jpeg extension.
                    if (Path.GetExtension(i_ImageName).ToUpperInvariant() == ".APX")
                    {
                        if (!File.Exists(l_TempFile))
                        {
                            ImagerXA.Imager l_Imager = new ImagerXA.Imager("");
                            l_Imager.OpenFile(i_ImageName);
                            l_Imager.SavePicture(l_TempFile);
                        }
                    }
                    else
                    {
                        l_TempFile = i_ImageName;
                        if (Path.GetExtension(i_ImageName).ToUpperInvariant() == ".JPEG" || Path.GetExtension(i_ImageName).ToUpperInvariant() == ".JPG")
                        {
                            l_ImageType = PdfImageFormat.JPG;
                        }
                    }

                    if (l_ImageType == PdfImageFormat.PNG)
                    {
                        l_Image = new PdfPngImage(l_TempFile);
                    }
                    else if (l_ImageType == PdfImageFormat.JPG)
                    {
                        l_Image = new PdfJpegImage(l_TempFile);
                    }
                    else
                    {
                        l_Image = new PdfRawImage(l_TempFile);
                    }
                    // The cache key is the original path, not the converted file, so the next
                    // lookup for the same .APX skips the conversion.
                    i_PdfDoc.internal_Image.Add(i_ImageName, l_Image);

                    try
                    {
                        // Once loaded, the converted copy is deleted unless it is the source file
                        // itself or one fixed file name. A failed delete is only a warning.
                        if (l_TempFile != "PRIVALIN_LOGO.png" && i_ImageName != l_TempFile)
                        {
                            File.Delete(l_TempFile);
                        }
                    }
                    catch (Exception e)
                    {
                        WTrace.WARNING("WPDF::IMAGE::Delete ==> ERROR", "Delete File" + System.Environment.NewLine
                            + "Exception" + e.Message);
                    }
                }
                catch (Exception e)
                {
                    WTrace.ERROR("WPDF_TalledorObject::DrawInlineImage", "Image [" + i_ImageName + "] isn't valid! " + e.Message);
                    return;
                }
            }

            // Calculate Image Dimensions / Location
            double l_DrawImageLeft = m_Left;
            double l_DrawImageTop = m_Top;
            double l_DrawImageWidth = i_Width;
            double l_DrawImageHeight = i_Height;

            // Adjust fits the largest size with the image's width-to-height ratio inside the box
            // and centres it on the other axis. Both page orientations end with the same result
            // and differ only in which side they try first.
            if (i_FillMode == PdfImageFillMode.Adjust)
            {
                double l_Ratio = (double)i_PdfDoc.internal_Image[i_ImageName].Width / (double)i_PdfDoc.internal_Image[i_ImageName].Height;

                // E.g. a 200 by 100 box and a ratio of 4 give a height of 50, which fits, so the
                // image moves down 25. A ratio of 1 gives a height of 200, too tall, so it becomes
                // 100 by 100 and moves right 50.
                if (i_PdfPage.Width < i_PdfPage.Height) // Portrait
                {
                    // Height is the limitor
                    l_DrawImageHeight = i_Width / l_Ratio;
                    if (l_DrawImageHeight > i_Height)
                    {
                        l_DrawImageHeight = i_Height;
                        l_DrawImageWidth = i_Height * l_Ratio;
                        l_DrawImageLeft = m_Left + ((i_Width - l_DrawImageWidth) / 2);
                    }
                    else
                    {
                        l_DrawImageTop = m_Top + ((i_Height - l_DrawImageHeight) / 2);
                    }
                }
                else // Landscape
                {
                    // Width is the limitor
                    l_DrawImageWidth = i_Height * l_Ratio;
                    if (l_DrawImageWidth > i_Width)
                    {
                        l_DrawImageWidth = i_Width;
                        l_DrawImageHeight= i_Width / l_Ratio;
                        l_DrawImageTop = m_Top + ((i_Height - l_DrawImageHeight) / 2);
                    }
                    else
                    {
                        l_DrawImageLeft = m_Left + ((i_Width - l_DrawImageWidth) / 2);
                    }
                }
            }

            i_PdfPage.Graphics.DrawImage(i_PdfDoc.internal_Image[i_ImageName], l_DrawImageLeft, l_DrawImageTop, l_DrawImageWidth, l_DrawImageHeight);
        }

        /// <summary>
        /// Turns one \e segment into a text block with its own font style, colours and
        /// sub/superscript flag.
        /// </summary>
        private void CreateEmphasis(WPDF_Document i_PdfDoc, string i_Text)
        {
            string l_Pattern = @"^\\e (\d+\\-\\\d+\\-\\\d+\\-\\.*?\\-\\.*?)\\e$";
            string[] l_SplitList = new string[] { "" };
            if (Regex.IsMatch(i_Text, l_Pattern))
            {
                // Split keeps the single captured group, and removing empty strings leaves just
                // the inner text. On no match, the list stays a single empty string.
                l_SplitList = Regex.Split(i_Text, l_Pattern).ToArray().Where(s => s != string.Empty).ToArray();
            }
            // The fields are font style, text colour, background colour, sub/sup flag and text. An
            // unmatched segment splits to no fields and fails the count check.
            string[] l_Emphasis = l_SplitList[0].Split(new string[] { @"\-\" }, StringSplitOptions.RemoveEmptyEntries);
            if (l_Emphasis.Length < 5)
            {
                WTrace.ERROR("WPDF::EMPHASIS::FORMAT ==> ERROR", "Format of \\e is invalide");
                return;
            }

            // An all-zero background field means no background brush. CreateTextBlock then keeps
            // the label's background only if that is enabled.
            bool l_BackgroundEnable = (l_Emphasis[2] != "000000000");

            PdfFont l_Font = GetFont(i_PdfDoc, Int32.Parse(l_Emphasis[0]));
            // A document-forced text colour takes priority over the colour in the segment.
            string l_ForceTextColor = i_PdfDoc.ForcedTextColor;
            if (l_ForceTextColor == "")
            {
                l_ForceTextColor = l_Emphasis[1];
            }
            PdfBrush l_TextColor = GetBrush(l_ForceTextColor, i_PdfDoc);
            PdfBrush l_BackColor = l_BackgroundEnable ? GetBrush(l_Emphasis[2], i_PdfDoc) : null;

            CreateTextBlock(i_PdfDoc, l_Emphasis[4], l_Font, l_TextColor, l_BackColor, l_BackgroundEnable, l_Emphasis[3]);
        }

        /// <summary>
        /// Draws the text between \s markers with the label's font, a text colour from the SFCR
        /// instruction and a background from SFDR, with fixed colours used when they are missing.
        /// The background is always forced on.
        /// </summary>
        private void CreateSearch(WPDF_Document i_PdfDoc, string i_Text, Dictionary<string, string> i_ProcessInstructions)
        {
            string l_Pattern = @"^\\s(.*?)\\s$";
            string[] l_SplitList = new string[] { "" };
            if (Regex.IsMatch(i_Text, l_Pattern))
            {
                l_SplitList = Regex.Split(i_Text, l_Pattern).ToArray().Where(s => s != string.Empty).ToArray();
            }

            // On no match, l_SplitList stays a single empty string, so an empty block is added.
            PdfFont l_Font = GetFont(i_PdfDoc, m_FontStyle);
            PdfBrush l_TextColor;
            if (i_ProcessInstructions.ContainsKey("SFCR"))
            {
                l_TextColor = GetBrush(i_ProcessInstructions["SFCR"], i_PdfDoc);

            }
            else
            {
                l_TextColor = GetBrush("144238144", i_PdfDoc);
            }
            PdfBrush l_BackColor;
            if (i_ProcessInstructions.ContainsKey("SFDR"))
            {
                l_BackColor = GetBrush(i_ProcessInstructions["SFDR"], i_PdfDoc);

            }
            else
            {
                l_BackColor = GetBrush("255140000", i_PdfDoc);
            }

            CreateTextBlock(i_PdfDoc, l_SplitList[0], l_Font, l_TextColor, l_BackColor, true, "0");
        }

        /// <summary>
        /// Adds only the display text of a \l segment, the part before the first \-\, as a plain
        /// block in the label's font and colours. No link annotation is created.
        /// </summary>
        private void CreateLink(WPDF_Document i_PdfDoc, string i_Text)
        {
            string l_Pattern = @"^\\l(.*?\d+\\-\\\w+\\-\\\d+\\-\\.*?\\-\\)\\l$";
            string[] l_SplitList = new string[] { "" };
            if (Regex.IsMatch(i_Text, l_Pattern))
            {
                l_SplitList = Regex.Split(i_Text, l_Pattern).ToArray().Where(s => s != string.Empty).ToArray();
            }
            // E.g. "Doc\-\P\-\12\-\Rev\-\" yields "Doc" as its first field.
            string[] l_Link = l_SplitList[0].Split(new string[] { @"\-\" }, StringSplitOptions.RemoveEmptyEntries);
            if (l_Link.Length < 1)
            {
                WTrace.ERROR("WPDF::LINK::FORMAT ==> ERROR", "Format of \\l is invalide");
                return;
            }

            CreateTextBlock(i_PdfDoc, l_Link[0], null, null, null, false, "0");         
        }

        /// <summary>
        /// Reads width and height in pixels and an image path from an \i caption, converts the size
        /// to points and draws the image fitted into that size.
        /// </summary>
        private void CreateInlineImage(WPDF_Document i_PdfDoc, PdfPage i_Page, string i_Text)
        {
            string l_Pattern = @"^\\i (\d+\\-\\\d+\\-\\.*?\\-\\.*?\\-\\.*?\\-\\.*?)\\i$";
            string[] l_SplitList = new string[] { "" };
            if (Regex.IsMatch(i_Text, l_Pattern))
            {
                l_SplitList = Regex.Split(i_Text, l_Pattern).ToArray().Where(s => s != string.Empty).ToArray();
            }
            string[] l_Link = l_SplitList[0].Split(new string[] { @"\-\" }, StringSplitOptions.RemoveEmptyEntries);
            if (l_Link.Length < 3)
            {
                WTrace.ERROR("WPDF::IMAGEINLINE::FORMAT ==> ERROR", "Format of \\i is invalide");
                return;
            }

            // Only the first three fields are used. The remaining fields must exist for the
            // pattern to match, but are not read.
            string l_ImageName = l_Link[2];
            double l_Width = Double.Parse(l_Link[0]) * m_PixelToPoint;
            double l_Height = Double.Parse(l_Link[1]) * m_PixelToPoint;

            DrawInlineImage(i_PdfDoc, i_Page, l_ImageName, l_Width, l_Height, PdfImageFillMode.Adjust);
        }

        /// <summary>
        /// Returns the display text of a \l link, the part before its first \-\.
        /// </summary>
        private string GetTextLink(string i_Text)
        {
            string l_Pattern = @"^\\l(.*?)\\-\\\w+\\-\\\d+\\-\\.*?\\-\\\\l$";
            string[] l_SplitList = new string[] { "" };
            if (Regex.IsMatch(i_Text, l_Pattern))
            {
                l_SplitList = Regex.Split(i_Text, l_Pattern).ToArray().Where(s => s != string.Empty).ToArray();
            }
            // A link with empty display text leaves nothing after empty strings are removed, so it
            // is logged and "" is returned. A segment that does not match also returns "", from
            // the initial list.
            if (l_SplitList.Length < 1)
            {
                WTrace.ERROR("WPDF::LINK::FORMAT ==> ERROR", "Format of \\l is invalide");
                return "";
            }

            return l_SplitList[0];
        }

        /// <summary>
        /// Builds one formatted block with fallbacks for the font, colour and background. A "+" or
        /// "-" flag attaches the text as a superscript or subscript of the last block instead of
        /// adding a new one.
        /// </summary>
        private void CreateTextBlock(WPDF_Document i_PdfDoc, string i_Text, PdfFont i_Font = null, PdfBrush i_TextColor = null, PdfBrush i_BackColor = null, 
            bool i_ForceBackground = false, string i_SubSup = "0")
        {
            PdfBrush l_BackgroundColor = null;

            // Blocks get a background only when the document enables it. Otherwise, even a forced
            // background is dropped.
            if (i_PdfDoc.BackgroundEnable)
            {
                l_BackgroundColor = i_BackColor;
                // Without force, a label whose background is off or all-zero gets none. When a
                // background is kept and no brush was passed, the label's own colour is used.
                if (((m_BackgroundColor == "000000000") || !m_BackgroundEnabled) && !i_ForceBackground)
                {
                    l_BackgroundColor = null;
                }
                else if (l_BackgroundColor == null)
                {
                    l_BackgroundColor = GetBrush(m_BackgroundColor, i_PdfDoc);
                }
            }

            PdfFont l_Font = i_Font;
            if (l_Font == null)
            {
                l_Font = GetFont(i_PdfDoc, m_FontStyle);
            }

            PdfBrush l_TextColor = i_TextColor;
            if (l_TextColor == null)
            {
                l_TextColor = GetBrush(m_ForeColor, i_PdfDoc);
            }

            // The two characters backslash and n in a caption become a real line break.
            string l_Text = i_Text.Replace(@"\n", Environment.NewLine);
            // A leading or trailing space becomes a no-break space (char 160), so it is not
            // treated as a break point during wrapping.
            if (l_Text.StartsWith(" "))
            {
                l_Text = ((char)160) + l_Text.Substring(1);
            }
            if (l_Text.EndsWith(" "))
            {
                l_Text = l_Text.Substring(0, l_Text.Length - 1) + ((char)160);
            }

            // A sub/superscript with no earlier block gets an empty base block in the same font
            // and colours to attach to.
            if ((i_SubSup == "+") || (i_SubSup == "-"))
            {
                if (m_TextBlocks.Count == 0)
                {
                    PdfFormattedTextBlock l_BaseTextBlock = new PdfFormattedTextBlock();
                    l_BaseTextBlock.Text = "";
                    l_BaseTextBlock.Font = l_Font;
                    l_BaseTextBlock.TextColor = l_TextColor;
                    l_BaseTextBlock.BackgroundColor = l_BackgroundColor;

                    m_TextBlocks.Add(l_BaseTextBlock);
                }

                PdfFont l_SubSupFont = GetSubSuperFont(l_Font);
                // The size is set from the base font each time, not multiplied again, e.g. a 9 pt
                // base gives 5.4 pt.
                l_SubSupFont.Size = l_Font.Size * 0.6;

                PdfFormattedTextBlock l_SubSupBlock = new PdfFormattedTextBlock();
                l_SubSupBlock.Text = l_Text;
                l_SubSupBlock.Font = l_SubSupFont;
                l_SubSupBlock.TextColor = l_TextColor;
                l_SubSupBlock.BackgroundColor = l_BackgroundColor;

                // Several sub/superscript segments in a row all attach to the same last regular
                // block.
                if (i_SubSup == "+")
                {
                    m_TextBlocks[m_TextBlocks.Count - 1].Superscript.Add(l_SubSupBlock);
                }
                else
                {
                    m_TextBlocks[m_TextBlocks.Count - 1].Subscript.Add(l_SubSupBlock);
                }
            }
            else
            {
                PdfFormattedTextBlock l_TextBlock = new PdfFormattedTextBlock(l_Text, l_Font)
                {
                    TextColor = l_TextColor,
                    BackgroundColor = l_BackgroundColor
                };

                m_TextBlocks.Add(l_TextBlock);
            }
        }

        /// <summary>
        /// Returns a pen cached on the document under colour and width, e.g. "000000000-0.75".
        /// </summary>
        private PdfPen GetPen(string i_Color, double i_Size, WPDF_Document i_PdfDoc)
        {
            if (i_PdfDoc.internal_Pen.ContainsKey(i_Color + "-" + i_Size.ToString()))
            {
                return i_PdfDoc.internal_Pen[i_Color + "-" + i_Size.ToString()];
            }
            // A colour string needs nine characters. Substring throws on shorter strings and
            // Convert.ToByte throws on a group above 255.
            PdfPen l_Pen = new PdfPen(new PdfRgbColor(Convert.ToByte(i_Color.Substring(0, 3)), Convert.ToByte(i_Color.Substring(3, 3)), Convert.ToByte(i_Color.Substring(6, 3))), i_Size);
            i_PdfDoc.internal_Pen.Add(i_Color + "-" + i_Size.ToString(), l_Pen);
            return l_Pen;
        }

        /// <summary>
        /// Returns a cached standard font for the label's font name and size with the given style
        /// bits. The document cache is shared by all objects.
        /// </summary>
        private PdfFont GetFont(WPDF_Document i_PdfDoc, int i_FontStyle)
        {
            // The key joins lower-case name, style and pixel size, e.g. "arial||2||13". Labels
            // with the same three values share one font object.
            int l_Style = i_FontStyle & 15;
            string l_Key = m_FontName.ToLower() + "||" + l_Style.ToString() + "||" + m_FontSize.ToString();
            if (i_PdfDoc.internal_Font.ContainsKey(l_Key))
            {
                return i_PdfDoc.internal_Font[l_Key];
            }
            // Fonts are Courier when the name contains "courier" and Helvetica otherwise, so other
            // font names only affect the cache key.
            double l_FontSize = GetPointFontSize();
            PdfStandardFont l_BaseFont = null;

            if (m_FontName.ToLower().Contains("courier"))
            {
                l_BaseFont = new PdfStandardFont(PdfStandardFontFace.Courier, l_FontSize);
            }
            else
            {
                l_BaseFont = new PdfStandardFont(PdfStandardFontFace.Helvetica, l_FontSize);
            }

            l_BaseFont.Bold = false;
            l_BaseFont.Italic = false;
            l_BaseFont.Underline = false;
            l_BaseFont.Strikethrough = false;
            l_BaseFont.TextRenderingMode = (PdfTextRenderingMode)(-1);

            // Styles 2 to 8 map to bold, italic and underline combinations. Others, including 0
            // and 1, stay plain. Italic styles shrink the size by 5%, e.g. 9 pt becomes 8.55 pt.
            double l_ObliqueAdjust = 0.950;
            switch (l_Style)
            {
                case 2: // bold
                    l_BaseFont.Bold = true;
                    break;
                case 3: // italic
                    l_BaseFont.Italic = true;
                    l_BaseFont.Size *= l_ObliqueAdjust;
                    break;
                case 4: // bold + italic
                    l_BaseFont.Bold = true;
                    l_BaseFont.Italic = true;
                    l_BaseFont.Size *= l_ObliqueAdjust;
                    break;
                case 5: // underlined
                    l_BaseFont.Underline = true;
                    break;
                case 6: // underlined + italic
                    l_BaseFont.Italic = true;
                    l_BaseFont.Underline = true;
                    l_BaseFont.Size *= l_ObliqueAdjust;
                    break;
                case 7: // underlined + bold
                    l_BaseFont.Bold = true;
                    l_BaseFont.Underline = true;
                    break;
                case 8: // underlined + italic + bold
                    l_BaseFont.Bold = true;
                    l_BaseFont.Italic = true;
                    l_BaseFont.Underline = true;
                    l_BaseFont.Size *= l_ObliqueAdjust;
                    break;
            }

            i_PdfDoc.internal_Font.Add(l_Key, l_BaseFont);
            return l_BaseFont;
        }

        /// <summary>
        /// Converts the pixel font size to whole points, rounding down, e.g. 13 px becomes 9.75 and
        /// then 9 pt.
        /// </summary>
        private double GetPointFontSize()
        {
            return Math.Floor(m_FontSize * m_PixelToPoint);
        }

        /// <summary>
        /// Copies the given standard font at 60% of its size, keeping its face and style. The cast
        /// assumes a PdfStandardFont, which GetFont always returns.
        /// </summary>
        private PdfFont GetSubSuperFont(PdfFont i_OriginalFont)
        {
            PdfStandardFont l_BaseFont = new PdfStandardFont((PdfStandardFont)i_OriginalFont);
            l_BaseFont.Size = i_OriginalFont.Size * 0.6;
            return l_BaseFont;
        }

        /// <summary>
        /// Returns a brush cached on the document by its nine-digit colour string, with the same
        /// format rules as GetPen.
        /// </summary>
        private PdfBrush GetBrush(string i_Color, WPDF_Document i_PdfDoc)
        {
            if (i_PdfDoc.internal_Brushes.ContainsKey(i_Color))
            {
                return i_PdfDoc.internal_Brushes[i_Color];
            }
            PdfBrush l_Brush = new PdfBrush(new PdfRgbColor(Convert.ToByte(i_Color.Substring(0, 3)), Convert.ToByte(i_Color.Substring(3, 3)), Convert.ToByte(i_Color.Substring(6, 3))));
            i_PdfDoc.internal_Brushes.Add(i_Color, l_Brush);
            return l_Brush;
        }

        /// <summary>
        /// The low two alignment bits select the horizontal alignment: 0 left, 1 right, 2 or 3
        /// centre.
        /// </summary>
        private PdfStringHorizontalAlign GetHorizontalTextAlign(int i_TextAlign)
        {
            switch (i_TextAlign & 3)
            {
                case 0: // left
                    return PdfStringHorizontalAlign.Left;
                case 1: // right
                    return PdfStringHorizontalAlign.Right;
                case 2: // center
                    return PdfStringHorizontalAlign.Center;
                default:
                    return PdfStringHorizontalAlign.Center;
            }
        }

        /// <summary>
        /// Bits 2 and 3 select the vertical alignment: 4 centre, 8 bottom, and 0 or 12 top.
        /// </summary>
        private PdfStringVerticalAlign GetVerticalTextAlign(int i_TextAlign)
        {
            switch (i_TextAlign & 12)
            {
                case 0: // top
                    return PdfStringVerticalAlign.Top;
                case 4: // center
                    return PdfStringVerticalAlign.Center;
                case 8: // bottom
                    return PdfStringVerticalAlign.Bottom;
                default:
                    return PdfStringVerticalAlign.Top;
            }
        }
    }
}
