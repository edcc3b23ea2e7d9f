/*
 * Turns a list of positioned ROW_Text rows into Xfinium flow-document content. It works either in
 * list order (ParseRowText, which passes table-like rows to PdfTable) or layer by layer over
 * ZOrder 25 to 59 (ParseV2). Each text row becomes a paragraph of formatted text blocks whose
 * font, colors and inline escapes are decoded by the static helpers, and a row sharing its Top
 * with the next row becomes that row's bullet. Rows are marked consumed by setting Visible to
 * false, which the ZOrder passes rely on so that no row is emitted twice. Each paragraph is
 * wrapped to the page width and its height is added to the height field, from which TotalPage is
 * estimated; GetRowTextByPage separately groups rows into pages by pushing them below page breaks.
 */
#region Using Directive
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xfinium.Pdf;
using Xfinium.Pdf.FlowDocument;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf.Graphics.FormattedContent;
using Xfinium.Pdf.Graphics.Text;
#endregion
namespace MRO.CORE.PDFCreate
{
    public class Parsing
    {
        /// <summary>
        /// Font styles of the publications' rows: head_p is a table header cell (bold, boxed).
        /// </summary>
        public enum PublicationStyles
        {
            head_p = 498
        }

        /// <summary>
        /// Scale factors that GetFont applies to ROW_Text.FontSize, for Helvetica and for Courier.
        /// Being static, they are shared by every instance and by the static helpers.
        /// </summary>
        public static double AjustableFont = 0.5;
        public static double AjustableFontCourier = 0.4;

        /// <summary>
        /// Running sum of wrapped paragraph heights plus outer margins. It is never reset, so it
        /// keeps growing across calls on the same instance.
        /// </summary>
        public int height;
        public int TotalPage;
        /// <summary>
        /// Row list of the ZOrder pass, set by ParseV2. The bullet lookups index it by ROW_Text.ID,
        /// so each row's ID has to equal its index in this list.
        /// </summary>
        private List<ROW_Text> m_rows;
        private PdfFlowDocument Document;

        public Parsing(PdfFlowDocument document)
        {
            Document = document;
            // Overwrites the static scales, so constructing any instance changes the size of every
            // later GetFont call, static callers included. For example, FontSize 40 gives a 12
            // point Helvetica font instead of 20.
            AjustableFont = 0.3;
            AjustableFontCourier = 0.2;
        }

        /// <summary>
        /// List-order pass: rows are visited by index, and each helper may consume more than one
        /// row.
        /// </summary>
        public List<PdfFlowContent> ParseRowText(List<ROW_Text> Rows, int width, int bodyHeight)
        {
            var output = new List<PdfFlowContent>();

            for (int i = 0; i < Rows.Count; i++)
            {
                // Font styles above 8, the Head_p style or any column span send the row to the
                // table builder; everything else becomes a text paragraph. Both helpers return the
                // last index they used, so the loop's i++ moves on to the first unused row.
                if (Rows[i].FontStyle > 8 || Rows[i].Style == "Head_p" || Rows[i].ColSpanRange > -1)
                {
                    i = this.ParseTab(ref output, i, Rows);
                }
                else
                {
                    i = this.ParseText(ref output, i, Rows, width);
                }
            }

            // Integer division plus one: a height of 1500 with bodyHeight 700 gives 2 + 1 = 3
            // pages. A bodyHeight of zero throws DivideByZeroException.
            TotalPage = height / bodyHeight + 1;

            return output;
        }

        private int ParseText(ref List<PdfFlowContent> output, int i, List<ROW_Text> Rows, int width)
        {
            int j = i;
            //Create formattedContent
            var formattedContent = new PdfFormattedContent();
            //Create paragraph
            var paragraph = new PdfFormattedParagraph();

            PdfFlowTextContent flowContent;

            ROW_Text row = null;
            ROW_Text bullet = null;

            // Two rows with the same Top are read as bullet then text, and j is advanced so the
            // caller skips the text row already used. The bounds test keeps the last row from
            // looking past the end of the list.
            if (i + 1 < Rows.Count && Rows[i].Top == Rows[i + 1].Top)
            {
                bullet = Rows[i];
                row = Rows[i + 1];
                j++;
            }
            else
            {
                row = Rows[i];
            }

            foreach (var item in GetTextBlocks(row))
            {
                paragraph.Blocks.Add(item);
            }
            //Calculate Indentation
            if (bullet != null)
            {
                paragraph.Bullet = GetSimpleTextBlock(bullet);
                paragraph.LeftIndentation = bullet.Left;
            }
            else if (row.Style.Contains("bigTitle"))
            {
                // A bigTitle style centres the paragraph and ignores Left; otherwise the row's
                // Left becomes the left indent.
                paragraph.HorizontalAlign = PdfStringHorizontalAlign.Center;
            }
            else
            {
                paragraph.LeftIndentation = row.Left;
            }

            paragraph.SpacingAfter = 10;
            //add paragraph to collection
            formattedContent.Paragraphs.Add(paragraph);

            //Return the content
            flowContent = new PdfFlowTextContent(formattedContent);
            output.Add(flowContent);

            // The height read below is taken after wrapping to the page width, so it reflects the
            // line breaks at that width.
            formattedContent.Wrap(width);

            // Fractional heights are truncated to int paragraph by paragraph before being summed.
            height += (int)(formattedContent.Height + flowContent.OuterMargins.Top + flowContent.OuterMargins.Bottom);

            return j;
        }

        private int ParseTab(ref List<PdfFlowContent> output, int i, List<ROW_Text> Rows)
        {
            // The table builder gets the whole list and the start index; its CurrentIndex decides
            // where parsing resumes.
            var pdftab = new PdfTable(i, Rows);
            var table = (PdfFlowTableContent)pdftab.CreateTab();

            if (table == null)
            {
                // Returning i unchanged lets the caller's i++ skip just this row when no table is
                // built.
                return i;
            }

            //Ajoute le tableau uniquement si il contient des ligne
            //(cas ou tab = le fond contenant la grille)
            if (table.Rows.Count > 0)
            {
                output.Add(table);
            }

            // Minus one because the caller's loop increments i, so parsing resumes exactly at
            // CurrentIndex.
            return pdftab.CurrentIndex - 1;
        }

        /// <summary>
        /// Layered pass: rows are emitted ZOrder by ZOrder, and within one ZOrder in list order.
        /// </summary>
        public List<PdfFlowContent> ParseV2(List<ROW_Text> Rows, int width, int bodyHeight)
        {
            // Kept in m_rows so that ParseRow can find the row that follows any given row through
            // its ID.
            m_rows = Rows;
            var output = new List<PdfFlowContent>();
            //Pour i allant de 25 à 60 (la lecture des elements du fichier PDF se fait par ZOrder)
            for (int i = 25; i < 60; i++)
            {
                //pour element i de rows lorsque le ZOrder = i et qu'il est visible
                foreach (ROW_Text ZOrder in Rows.FindAll(rows => ((rows.ZOrder == i) && (rows.Visible))))
                {
                    // FindAll took its snapshot before this loop, while ParseRow hides the rows it
                    // consumes, such as a bullet's text row. This re-check skips rows hidden since
                    // the snapshot. Rows with a ZOrder outside 25 to 59 are never emitted.
                    if (ZOrder.Visible)
                    {
                        ParseRow(ref output, ZOrder, width);
                    }
                }
            }
            // Same page estimate as ParseRowText; height also includes anything accumulated by
            // earlier calls.
            TotalPage = height / bodyHeight + 1;

            return output;
        }

        /// <summary>
        /// Builds a paragraph the same way ParseText does, but the follower row is found through
        /// Rows.ID in m_rows rather than a loop index. Nothing is returned: GetTextBlocks hides the
        /// consumed follower, so the ZOrder loop skips it later.
        /// </summary>
        private void ParseRow(ref List<PdfFlowContent> output, ROW_Text Rows, int width)
        {
            //Cree un formattedContext (environnement contenant le/les paragraphes)
            var formattedContent = new PdfFormattedContent();
            //Cree un paragraph (qui contiendra le texte)
            var paragraph = new PdfFormattedParagraph();

            ROW_Text bullet = null;
            ROW_Text row = null;
            //SI il existe une ligne apres l'element courant et qu'elle à le même Top
            if ((Rows.ID + 1 < m_rows.Count) && (Rows.Top == m_rows[Rows.ID+1].Top))
            {
                //l'element discerné est une puce
                bullet = Rows;
                //element est une ligne
                row = m_rows[Rows.ID + 1];
            }
            else
            {
                //ligne discerné est une ligne
                row = Rows;
            }
            //Pour chaque element obtenu, on l'ajoute au paragraph
            foreach (var item in GetTextBlocks(row))
            {
                paragraph.Blocks.Add(item);
            }
            //Si la ligne est une puce
            if (bullet != null)
            {
                paragraph.Bullet = GetSimpleTextBlock(bullet);
                paragraph.LeftIndentation = bullet.Left;
            }
            //Sinon si les attributs de la ligne contiennent bigTitle
            else if (row.Style.Contains("bigTitle"))
            {
                paragraph.HorizontalAlign = PdfStringHorizontalAlign.Center;
            }
            //Sinon
            else
            {
                paragraph.LeftIndentation = row.Left;
            }
            paragraph.SpacingAfter = 10;

            formattedContent.Paragraphs.Add(paragraph);

            var flowContent = new PdfFlowTextContent(formattedContent);
            output.Add(flowContent);

            formattedContent.Wrap(width);
            //Calcul de la hauteur du contenu formaté
            height += (int)(formattedContent.Height + flowContent.OuterMargins.Top + flowContent.OuterMargins.Bottom);
        }

        /// <summary>
        /// Gathers a row and, recursively through Child, every visible row of the next ZOrder that
        /// lies vertically inside it. Those are rows whose Top is at or below its Top and whose
        /// Bottom is at or above its Bottom. They all go into one formatted content with a light
        /// gray background, which is measured and added as a single block.
        /// </summary>
        private void Parent(ref List<PdfFlowContent> output, ROW_Text i_rows, int width)
        {
            var formattedContent = new PdfFormattedContent();

            // The paragraph shape each row gets comes from the dispatch in the PdfFormattedContent
            // overload of ParseRow.
            ParseRow(ref formattedContent, i_rows);
            //Pour chaque element i du tableau Rows lorsque ZOrder - 1
            foreach (ROW_Text rows in m_rows.FindAll(rows => ((rows.ZOrder == i_rows.ZOrder + 1) && (rows.Top >= i_rows.Top) && (rows.Bottom <= i_rows.Bottom) && (rows.Visible))))
            {
                Child(ref formattedContent, rows);
            }
            var flowContent = new PdfFlowTextContent(formattedContent);

            flowContent.Background.Color = PdfRgbColor.LightGray;

            formattedContent.Wrap(width);
            //Calcul de la hauteur du contenu formaté
            height += (int)(formattedContent.Height + flowContent.OuterMargins.Top + flowContent.OuterMargins.Bottom);

            output.Add(flowContent);
        }

        /// <summary>
        /// Each level appends to the same formatted content in depth-first order. The recursion
        /// stops at a row that has no visible rows of the next ZOrder inside its vertical range.
        /// </summary>
        private void Child(ref PdfFormattedContent i_formattedContent, ROW_Text i_rows)
        {
            //Append ROW_Text to PdfFormattedContent result
            ParseRow(ref i_formattedContent, i_rows);
            //Pour chaque element i de Rows lorsque rows lorsque ZOrder - 1, recursif
            foreach (ROW_Text rows in m_rows.FindAll(rows => ((rows.ZOrder == i_rows.ZOrder + 1) && (rows.Top >= i_rows.Top) && (rows.Bottom <= i_rows.Bottom) && (rows.Visible))))
            {
                Child(ref i_formattedContent, rows);
            }
        }

        /// <summary>
        /// Order of the tests matters: a bullet pairing wins over a transparent background, and
        /// only rows with a nonzero BackgroundType reach plain text output.
        /// </summary>
        private void ParseRow(ref PdfFormattedContent i_formattedContent, ROW_Text Rows)
        {
            //If next ROW_Text is at the same Y place, it's a "bullet"
            if ((Rows.ID + 1 < m_rows.Count) && (Rows.Top == m_rows[Rows.ID + 1].Top))
            {
                ParseBullet(ref i_formattedContent, Rows.ID);
            }
            else if (Rows.BackgroundType == 0)
            {
                ParseTransparent(ref i_formattedContent, Rows);
            }
            else
            {
                ParseSimpleText(ref i_formattedContent, Rows);
            }
        }

        private void ParseBullet(ref PdfFormattedContent i_formattedContent, int id)
        {
            //Create a PdfFormattedParagraph Bullet
            ROW_Text bullet = m_rows[id++];
            // The post-increment above leaves id on the row after the bullet, where the first
            // gathering pass starts.
            bool res = true;

            while (res)
            {
                // Every pass reuses the first bullet's text, font and Left, also for later items
                // of the list.
                var paragraph = new PdfFormattedParagraph()
                {
                    Bullet = GetSimpleTextBlock(bullet),
                    LeftIndentation = bullet.Left
                };

                //Catch all ROW_Text at the same Top to get all the elements of the bullet.
                foreach (ROW_Text rows in m_rows.FindAll(rows => ((rows.ZOrder == m_rows[id].ZOrder) && (rows.Top == m_rows[id].Top) && (rows.Visible))))
                {
                    // FindAll is evaluated once, before id changes, so it gathers all visible rows
                    // sharing ZOrder and Top with m_rows[id]. id is then advanced once per
                    // gathered row, which assumes these rows sit consecutively in m_rows.
                    foreach (var item in GetTextBlocks(rows))
                    {
                        paragraph.Blocks.Add(item);
                    }
                    id++;
                }

                i_formattedContent.Paragraphs.Add(paragraph);

                // Stops when no row is left at index id after the gathering step above.
                if (id >= m_rows.Count || m_rows[id].Caption != bullet.Caption)
                {
                    // Another item follows only when the row now at id has exactly the bullet's
                    // caption, for example a second row reading •. In that case the loop builds
                    // one more paragraph starting from that row.
                    res = false;
                }
            }
        }

        private void ParseCondition(ref PdfFormattedContent i_formattedContent, ROW_Text Rows)
        {
        }

        private void ParseDotDash(ref PdfFormattedContent i_formattedContent, ROW_Text Rows)
        {
            // Rendering the row first hides it, so the FindAll below, evaluated after this call,
            // leaves it out. The FindAll then emits every visible row of the same ZOrder at or
            // below this row's Top, each as its own paragraph.
            ParseSimpleText(ref i_formattedContent, Rows);
            foreach (ROW_Text row in m_rows.FindAll(rows => ((rows.ZOrder == m_rows[Rows.ID].ZOrder) && (rows.Top >= m_rows[Rows.ID].Top) && (rows.Visible))))
            {
                ParseSimpleText(ref i_formattedContent, row);
            }
        }

        /// <summary>
        /// Only rows with FontStyle above 9 are handled here. Blank captions (empty or a single
        /// space) are hidden and add nothing, and styles 57 to 60 go through ParseDotDash. Any
        /// other transparent row adds no paragraph and stays visible.
        /// </summary>
        private void ParseTransparent(ref PdfFormattedContent i_formattedContent, ROW_Text Rows)
        {
            //Supprime tous les icones possedant un fond transparent
            //SI le fontStyle est plus grand que 9, suppression de l'element
            if (Rows.FontStyle > 9)
            {
                if ((Rows.Caption == "") || (Rows.Caption == " "))
                {
                    Rows.Visible = false;
                    return;
                }
                //SINON si fontStyle est compris entre 57 et 60
                else if (Rows.FontStyle >= 57 && Rows.FontStyle <= 60)
                {
                    ParseDotDash(ref i_formattedContent, Rows);
                    return;
                }
            }
        }

        private void ParseSimpleText(ref PdfFormattedContent i_formattedContent, ROW_Text Rows)
        {
            //Initialisation de paragraph (stockage du texte)
            var paragraph = new PdfFormattedParagraph();
            ROW_Text row = null;

            row = Rows;

            //Pour chaque element de texte obtenu a partir de Rows, on ajoute a paragraph
            foreach (var item in GetTextBlocks(row))
            {
                paragraph.Blocks.Add(item);
            }
            //Cas si les attributs de la ligne discernée est bigTitle
            if (row.Style.Contains("bigTitle"))
            {
                paragraph.HorizontalAlign = PdfStringHorizontalAlign.Center;
            }
            //Sinon
            else
            {
                //Le padding gauche de paragraph est égale au padding gauche de la ligne courante représentée par row
                paragraph.LeftIndentation = row.Left;
            }
            //Les parametres posterieurs du paragraph sont la marge entre chaque ligne
            paragraph.SpacingAfter = 10;

            //Ajout du paragraph à l'élément FormattedContent correspondant
            i_formattedContent.Paragraphs.Add(paragraph);
        }

        /// <summary>
        /// Splits the caption on the two-character sequence backslash-n and puts a NewLine entry
        /// between each pair of pieces. It then makes one text block per entry, so line breaks are
        /// blocks of their own: the caption A\nB yields the three blocks A, NewLine and B. An empty
        /// caption yields no blocks.
        /// </summary>
        public static List<PdfFormattedTextBlock> GetTextBlocks(ROW_Text row)
        {
            var textBlocks = new List<PdfFormattedTextBlock>();

            var brokenStrRow = new List<List<string>>();
            var endLineRow = new List<string>();

            // Marks the row consumed; the ZOrder passes rely on this to skip it later.
            row.Visible = false;

            string[] test = row.Caption.Split(new string[] { "\\n" }, StringSplitOptions.RemoveEmptyEntries);

            int pml = 0;

            for (int i = 0; i < test.Length; i++)
            {
                endLineRow.Add(test[i]);
                pml++;

                if (i < test.Length - 1)
                {
                    endLineRow.Add(Environment.NewLine);
                    pml++;
                }
            }

            foreach (var tmp in endLineRow)
            {
                //S'il contient \l ou \s
                if (tmp.Contains("\\l") || tmp.Contains("\\s"))
                {
                    var tmpArray = new List<string>();
                    // Pieces holding \l or \s are split on those markers, and each fragment is cut
                    // at its first remaining backslash, dropping the escape text that follows. For
                    // example, x\lLink\y splits into x and Link\y, which become x and Link and are
                    // joined back to xLink.
                    var tmpSplit = tmp.Split(new string[] { "\\l", "\\s" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (var tmp2 in tmpSplit)
                    {
                        if (tmp2.Contains("\\"))
                        {
                            tmpArray.Add(tmp2.Substring(0, tmp2.IndexOf("\\")));
                        }
                        else
                        {
                            tmpArray.Add(tmp2);
                        }
                    }

                    brokenStrRow.Add(tmpArray);
                }
                else
                {
                    brokenStrRow.Add(new List<string> { tmp });
                }
            }

            foreach (var tmpBrokenStr in brokenStrRow)
            {
                var textBlock = new PdfFormattedTextBlock();

                // A new font and new brushes are created for every block, so the changes below
                // touch only this block.
                textBlock.Font = GetFont(row);
                textBlock.TextColor = GetForeColor(row);
                textBlock.BackgroundColor = GetBackColor(row);

                // The test looks at the whole caption, so a single \s anywhere turns every block
                // of the row light green and underlined, NewLine blocks included.
                if (row.Caption.Contains("\\s"))
                {
                    textBlock.TextColor.Color = PdfRgbColor.LightGreen;
                    textBlock.Font.Underline = true;
                }

                var res = "";
                foreach (var item in tmpBrokenStr)
                {
                    res += item;
                }
                textBlock.Text = res;

                textBlocks.Add(textBlock);
            }

            return textBlocks;
        }

        public static PdfFormattedTextBlock GetSimpleTextBlock(ROW_Text row)
        {
            // Hides the row like GetTextBlocks does, but keeps the caption verbatim with no escape
            // decoding; the parsers use it for bullets.
            row.Visible = false;

            return new PdfFormattedTextBlock
            {
                Font = GetFont(row),
                TextColor = GetForeColor(row),
                BackgroundColor = GetBackColor(row),
                Text = row.Caption
            };
        }

        /// <summary>
        /// ForeColor is read as nine decimal digits, three per channel: 255128000 gives R 255, G
        /// 128 and B 0. A null, short or non-numeric string, or a channel above 255 (where
        /// Convert.ToByte overflows), lands in the catch, which logs the message and falls back to
        /// black.
        /// </summary>
        public static PdfBrush GetForeColor(ROW_Text row)
        {
            var tmp = new PdfBrush();

            try
            {
                var pdfColor = new PdfRgbColor();
                int r = int.Parse(row.ForeColor.Substring(0, 3));
                int g = int.Parse(row.ForeColor.Substring(3, 3));
                int b = int.Parse(row.ForeColor.Substring(6, 3));
                pdfColor.R = System.Convert.ToByte(r);
                pdfColor.G = System.Convert.ToByte(g);
                pdfColor.B = System.Convert.ToByte(b);

                tmp.Color = pdfColor;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                tmp.Color = PdfRgbColor.Black;
            }

            return tmp;
        }

        /// <summary>
        /// Same digit layout and fallback as GetForeColor, so a malformed BackColor gives a black
        /// background.
        /// </summary>
        public static PdfBrush GetBackColor(ROW_Text row)
        {
            var tmp = new PdfBrush();

            try
            {
                var pdfColor = new PdfRgbColor();
                int r = int.Parse(row.BackColor.Substring(0, 3));
                int g = int.Parse(row.BackColor.Substring(3, 3));
                int b = int.Parse(row.BackColor.Substring(6, 3));
                pdfColor.R = System.Convert.ToByte(r);
                pdfColor.G = System.Convert.ToByte(g);
                pdfColor.B = System.Convert.ToByte(b);

                tmp.Color = pdfColor;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                tmp.Color = PdfRgbColor.Black;
            }

            return tmp;
        }

        /// <summary>
        /// Returns the horizontal and then the vertical alignment, boxed in a two-element object
        /// array, so callers have to cast each element. Values outside 0 to 8 keep the Justified
        /// and Top defaults; 0 and 5 both give Center and Middle.
        /// </summary>
        public static object[] GetTextAlign(ROW_Text i_row)
        {
            PdfStringHorizontalAlign horizontalAlign = PdfStringHorizontalAlign.Justified;
            PdfStringVerticalAlign verticalAlign = PdfStringVerticalAlign.Top;

            switch (i_row.TextAlign)
            {
                case 0:
                    horizontalAlign = PdfStringHorizontalAlign.Center;
                    verticalAlign = PdfStringVerticalAlign.Middle;
                    break;

                case 1:
                    horizontalAlign = PdfStringHorizontalAlign.Right;
                    verticalAlign = PdfStringVerticalAlign.Top;
                    break;

                case 2:
                    horizontalAlign = PdfStringHorizontalAlign.Left;
                    verticalAlign = PdfStringVerticalAlign.Top;
                    break;

                case 3:
                    horizontalAlign = PdfStringHorizontalAlign.Left;
                    verticalAlign = PdfStringVerticalAlign.Bottom;
                    break;

                case 4:
                    horizontalAlign = PdfStringHorizontalAlign.Right;
                    verticalAlign = PdfStringVerticalAlign.Bottom;
                    break;

                case 5:
                    horizontalAlign = PdfStringHorizontalAlign.Center;
                    verticalAlign = PdfStringVerticalAlign.Middle;
                    break;

                case 6:
                    horizontalAlign = PdfStringHorizontalAlign.Center;
                    verticalAlign = PdfStringVerticalAlign.Bottom;
                    break;

                case 7:
                    horizontalAlign = PdfStringHorizontalAlign.Left;
                    verticalAlign = PdfStringVerticalAlign.Middle;
                    break;

                case 8:
                    horizontalAlign = PdfStringHorizontalAlign.Right;
                    verticalAlign = PdfStringVerticalAlign.Middle;
                    break;
            }

            return new object[] { horizontalAlign, verticalAlign };
        }

        /// <summary>
        /// Courier is chosen when Fontname contains courier in any letter case, otherwise
        /// Helvetica. The size is FontSize times the matching static scale, so FontSize 40 with the
        /// constructor's 0.3 gives 12.
        /// </summary>
        public static PdfStandardFont GetFont(ROW_Text row)
        {
            PdfStandardFont font;

            //Si le nom du fond contient courier
            if (row.Fontname.ToLower().Contains("courier"))
            {
                font = new PdfStandardFont(PdfStandardFontFace.Courier, (row.FontSize * AjustableFontCourier));
            }
            else
            {
                font = new PdfStandardFont(PdfStandardFontFace.Helvetica, (row.FontSize * AjustableFont));
            }

            /* Determination du format de police
             *
             * - Regular
             * - Bold
             * - Italic
             * - Underline
             * - Bold BItalic
             * - BoldUnderline
             * - BoldItalicUnderline
             *
             */
            switch (row.FontStyle)
            {
                // Styles 1 to 8 set combinations of bold, italic and underline. Any other style,
                // including the table styles above 8, falls to the default plain font.
                case 1:
                    font.Bold = false;
                    font.Italic = false;
                    font.Underline = false;
                    font.Strikethrough = false;
                    font.TextRenderingMode = (PdfTextRenderingMode)(-1);
                    break;

                case 2:
                    font.Bold = true;
                    font.Italic = false;
                    font.Underline = false;
                    font.Strikethrough = false;
                    font.TextRenderingMode = (PdfTextRenderingMode)(-1);
                    break;

                case 3:
                    font.Bold = false;
                    font.Italic = true;
                    font.Underline = false;
                    font.Strikethrough = false;
                    font.TextRenderingMode = (PdfTextRenderingMode)(-1);
                    break;

                case 4:
                    font.Bold = true;
                    font.Italic = true;
                    font.Underline = false;
                    font.Strikethrough = false;
                    font.TextRenderingMode = (PdfTextRenderingMode)(-1);
                    break;

                case 5:
                    font.Bold = false;
                    font.Italic = false;
                    font.Underline = true;
                    font.Strikethrough = false;
                    font.TextRenderingMode = (PdfTextRenderingMode)(-1);
                    break;

                case 6:
                    font.Bold = false;
                    font.Italic = true;
                    font.Underline = true;
                    font.Strikethrough = false;
                    font.TextRenderingMode = (PdfTextRenderingMode)(-1);
                    break;

                case 7:
                    font.Bold = true;
                    font.Italic = false;
                    font.Underline = true;
                    font.Strikethrough = false;
                    font.TextRenderingMode = (PdfTextRenderingMode)(-1);
                    break;

                case 8:
                    font.Bold = true;
                    font.Italic = true;
                    font.Underline = true;
                    font.Strikethrough = false;
                    font.TextRenderingMode = (PdfTextRenderingMode)(-1);
                    break;

                default:
                    font.Bold = false;
                    font.Italic = false;
                    font.Underline = false;
                    font.Strikethrough = false;
                    font.TextRenderingMode = (PdfTextRenderingMode)(-1);
                    break;
            }

            return font;
        }

        /// <summary>
        /// Rewrites the caller's row caption in place, replacing every \e...\e segment with the
        /// fifth field of that segment, and always returns an empty list. For example, Hi
        /// \e1\-\2\-\3\-\4\-\Word\e! becomes Hi Word!, because the segment splits on \-\ and \e
        /// into 1, 2, 3, 4 and Word.
        /// </summary>
        public static List<ROW_Text> GetEmphRowText(ref ROW_Text i_row)
        {
            var key = new List<ROW_Text>();
            int i = 0;

            string caption = "";

            while (i < i_row.Caption.Length)
            {
                int index1 = i_row.Caption.IndexOf("\\e", i);
                int index2;

                if (index1 >= 0)
                {
                    // Adding 2 moves past the closing marker. With no closing \e, IndexOf returns
                    // -1, index2 becomes 1 and the Substring below throws; a segment with fewer
                    // than five fields makes split[4] throw.
                    index2 = i_row.Caption.IndexOf("\\e", index1 + 2) + 2;

                    string str1 = i_row.Caption.Substring(i, index1 - i);
                    string str2 = i_row.Caption.Substring(index1, index2 - index1);

                    if (str1 != "")
                    {
                        caption += str1;
                    }

                    string[] split = str2.Split(new string[] { "\\-\\", "\\e" }, StringSplitOptions.RemoveEmptyEntries);

                    caption += split[4];

                    i = index2;
                }
                else
                {
                    var lastStr = i_row.Caption.Substring(i);

                    if (lastStr != "")
                    {
                        caption += lastStr;
                    }

                    // Setting i to Length + 1 ends the while loop once the tail has been copied.
                    i = i_row.Caption.Length + 1;
                }
            }

            i_row.Caption = caption;

            return key;
        }

        /// <summary>
        /// Walks the rows in list order and groups them into pages of i_UsefullHeight units, keyed
        /// from 1. Each row's Top is first shifted down by the total push applied so far, and a row
        /// whose Bottom crosses the current page limit closes that page and starts the next.
        /// nb_page grows by the number of pages produced, so an empty list still adds one page with
        /// no rows.
        /// </summary>
        public static Dictionary<int, List<ROW_Text>> GetRowTextByPage(ref int nb_page, List<ROW_Text> i_Rows, int i_UsefullHeight)
        {
            var nbPage = 1;
            var HeightPdf = 0;
            var key = new Dictionary<int, List<ROW_Text>>();
            var rowTextbyPage = new List<ROW_Text>();

            foreach (var row in i_Rows)
            {
                row.Top += HeightPdf;

                if (row.Bottom > nbPage * i_UsefullHeight)
                {
                    int dTop = 0;

                    // A row that starts on the current page is pushed to the top of the next one.
                    // With 700 per page, Top 680 and Bottom 720, dTop is 20: the row moves to 700
                    // and every later row moves 20 down. A row already past the limit is not
                    // moved, and one row opens at most one new page.
                    if (row.Top <= nbPage * i_UsefullHeight)
                    {
                        dTop = nbPage * i_UsefullHeight - row.Top;
                    }

                    row.Top += dTop;
                    HeightPdf += dTop;

                    key.Add(nbPage, rowTextbyPage);
                    nbPage++;

                    rowTextbyPage = new List<ROW_Text>();
                }
                rowTextbyPage.Add(row);
            }

            key.Add(nbPage, rowTextbyPage);

            //Ajout de new pdf page
            nb_page = nb_page + nbPage;

            return key;
        }
    }
}
