using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Android.Runtime;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Print;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf.Graphics.Text;
using Xfinium.Pdf.Graphics.FormattedContent;

using Java.IO;
using System.Threading;

namespace TALLEDOR.WRTL
{

    public class TextSplitter
    {
        private static int m_LabelFileNumber = 0;

        public static string ProcessBigLabelFile(string i_caption, string i_workingdir)
        {
            // Escapes &, < and > so the caption can sit inside the TEXT element and be loaded as
            // XML. & is replaced first so the entities added later are not escaped again.
            byte[] b = System.Text.Encoding.UTF8.GetBytes(i_caption.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"));
            String caption = System.Text.Encoding.UTF8.GetString(b);

            // create a temp file to memorize an xml label
            // The name joins the transaction id with a number counted up on each call, so each
            // label in the same transaction gets its own file.
            String l_fileName = TalledorServiceBuilder.TransacID.ToString() + "_LabelTextFile" + Interlocked.Increment(ref m_LabelFileNumber).ToString() + ".xml";
            // The returned value is the file name after a \f marker, not the full path where the
            // file is saved.
            String l_FilePath = @"\f" + l_fileName;
            // build xml content (simulate a label).
            byte[] l_byte = System.Text.Encoding.UTF8.GetBytes(@"<?xml version=""1.0"" encoding=""UTF-8""?><TEXT>" + System.Text.Encoding.UTF8.GetString(b) + "</TEXT>");

            System.Xml.XmlDocument l_Doc = new System.Xml.XmlDocument();
            l_Doc.LoadXml(System.Text.Encoding.UTF8.GetString(l_byte));
            // Loading the XML before saving makes malformed content throw here instead of writing
            // a bad file.
            l_Doc.Save(Path.Combine(i_workingdir, l_fileName));
            return l_FilePath;
        }


        //##########################################################################
        //####################### T E X T   S P L I T ##############################
        //##########################################################################

        public static int MinRequieredWidth(string i_Text, string i_FontStyle, string i_FontName, Int32 i_FontSize, bool i_UsePdfMode)
        {
            if (i_UsePdfMode)
                return PdfMinRequieredWidth(i_Text, i_FontStyle, i_FontName, i_FontSize);

            if (i_Text == "")
                return 0;
            int l_Res = 0;
            // Splitting with a null separator breaks on whitespace. The result is the width of the
            // widest single word, which is the smallest width at which no word has to be cut.
            foreach (string l_SubString in i_Text.Split((string[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                if (l_SubString.Trim() != "")
                {
                    // Int32.MaxValue as the width means the word is measured on one line with no
                    // wrapping.
                    Size l_NewLblSize = TextSplitter.Split(l_SubString, i_FontStyle, i_FontName, i_FontSize, Int32.MaxValue, false);
                    if (l_Res < l_NewLblSize.Width)
                        l_Res = l_NewLblSize.Width;
                }
            }
            return l_Res;
        }

        public static Size Split(string i_Text, string i_FontStyle, string i_FontName, Int32 i_FontSize, int i_WidthMax, Boolean i_UsePdfMode = false)
        {
            if (i_UsePdfMode)
                return PdfSplit(i_Text, i_FontStyle, i_FontName, i_FontSize, i_WidthMax);
            if (i_WidthMax <= 0)
                return new Size(0, 0);

            if (i_Text.Trim() == "")   // cas chaine vide
                return new Size(i_WidthMax, i_FontSize);

            //fix #21269
            string l_itext = i_Text;
            // These spaces are added only for the splitter call; the caller's text is left
            // unchanged.
            if (l_itext.Contains(@"\l")) l_itext = l_itext.Replace(@"\l\-\", @"\l \-\");
            if (l_itext.Contains(@"\n") && !l_itext.Contains(@"\e")) l_itext = l_itext.Replace(@"\n", @" \n");

            Com.Torvodor.Whisplib.TalledorClient l_talledorSplitter = Com.Torvodor.Whisplib.TalledorClient.Instance();
            int l_completelyHeight = l_talledorSplitter.Splitter(0, 0, i_WidthMax,
                i_FontName,
                i_FontSize + 5, // le + 5 ajouté au font Size est un choix arbitraire pour approcher le sizefont en pixel de celui du serveur java.
                1,
                Convert.ToInt32(i_FontStyle),
                l_itext);

            // The width comes from the splitter's TotalWidth property after the call, not from the
            // return value, so the call and the read must stay in this order.
            return new Size(l_talledorSplitter.TotalWidth, l_completelyHeight);
        }

        //##########################################################################
        //####################### P D F   S P L I T ################################
        //##########################################################################

        private static double m_PixelToPoint = 0.75;
        /// <summary>
        /// Both overloads ignore the dpi argument and always set 72/96 = 0.75. For example, 100 px
        /// becomes 75 pt.
        /// </summary>
        public static void PdfInitDpi(string i_Dpi)
        {
            // Il existe 72 points par pouce mais 96 pixel par pouce (classique 72 => 100%, 96 => 133%). il faut donc convertir les pixel en point.
            m_PixelToPoint = 72.0 / 96.0;
        }

        public static void PdfInitDpi(int i_Dpi)
        {
            // Il existe 72 points par pouce mais 96 pixel par pouce (classique 72 => 100%, 96 => 133%). il faut donc convertir les pixel en point.
            m_PixelToPoint = 72.0 / 96.0;
        }

        /// <summary>
        /// Matches a whole link span, from \l through the \-\ separated fields to the closing \l.
        /// The outer group makes Regex.Split keep the link as its own fragment.
        /// </summary>
        private static string m_LinkPattern = "(" + @"\\l.*?\\-\\\w+\\-\\\d+\\-\\.*?\\-\\\\l" + ")";
        /// <summary>
        /// Nine digits, three for each colour channel, with each group's first digit between 0 and
        /// 2.
        /// </summary>
        private static string m_ColorSubPattern = "[0-2][0-9]{2}[0-2][0-9]{2}[0-2][0-9]{2}";
        private static string m_EmphasisHeaderSubPattern = @"\\e \d+\\-\\" + m_ColorSubPattern + @"\\-\\" + m_ColorSubPattern + @"\\-\\.\\-\\";
        private static string m_EmphasisHeaderPattern = @"(" + m_EmphasisHeaderSubPattern + ")";
        /// <summary>
        /// The lazy .*? ends each emphasis span at the first \e after its header.
        /// </summary>
        private static string m_EmphasisPattern = @"(" + m_EmphasisHeaderSubPattern + ".*?" + @"\\e)";

        /// <summary>
        /// The font cache is static and never cleared. A key is the lowercase font name, the style
        /// masked to 4 bits and the size in pixels. It is filled lazily and has no locking.
        /// </summary>
        private static Dictionary<string, PdfFont> m_PdfFontCatalog = new Dictionary<string, PdfFont>();
        public static double PdfLineSpacing = 1.0;

        public static int PdfMinRequieredWidth(string i_Text, string i_FontStyle, string i_FontName, Int32 i_FontSize)
        {
            // Text with a \i code needs no width from text metrics.
            if ((i_Text == "") || (i_Text.Contains("\\i")))
                return 0;

            PdfFont l_PdfFnt = GetPdfFont(i_FontStyle, i_FontName, i_FontSize);
            // Uses the widest word of the cleaned text, with \n removed, converted back to pixels.
            // For example, 30 pt / 0.75 = 40 px.
            string[] l_StrToObs = GetCleanText(i_Text, "").Split();
            double l_WMax = 0;
            foreach (string l_data in l_StrToObs)
            {
                PdfSize l_NeededDim = PdfTextEngine.MeasureString(l_data, l_PdfFnt);
                if (l_WMax < l_NeededDim.Width)
                    l_WMax = l_NeededDim.Width;
            }

            return (int)Math.Ceiling(l_WMax / m_PixelToPoint);
           
        }

        public static Size PdfSplit(string i_Text, string i_FontStyle, string i_FontName, Int32 i_FontSize, int i_WidthMax)   // initialement float 
        {
            if (i_WidthMax <= 0)
                return new Size(0, 0);

            // Blank text, or text that starts with \i, takes one line of the full width.
            if ((i_Text.Trim() == "") || (i_Text.StartsWith("\\i")))   // cas Blanc ou code 128
                return new Size(i_WidthMax, i_FontSize);

            // Converts the pixel width limit to points, because all PDF measuring is done in
            // points.
            double l_IwidthMax = i_WidthMax * m_PixelToPoint;

            //find the potential number of lines

            PdfFont l_PdfFnt = GetPdfFont(i_FontStyle, i_FontName, i_FontSize);
            double l_LnHeight = (l_PdfFnt.Size * PdfLineSpacing);
            // The extra space that line spacing adds above the base font size. It is zero when
            // PdfLineSpacing is 1.0.
            double l_EpsilonHeight = (l_PdfFnt.Size * (PdfLineSpacing - 1.0));

            string l_CleanText = GetCleanText(i_Text, System.Environment.NewLine);

            // GetCleanText turned \n into Environment.NewLine. Splitting on '\n' finds paragraph
            // breaks, and a '\r' may stay at the end of a piece.
            string[] l_Para = l_CleanText.Split('\n');

            if (l_Para.Length > 1)  // il y a plusieurs paragraphes
            {
                int l_LnTot = 0;
                foreach (String l_SubText in l_Para)
                {
                    if (l_SubText.Trim() == "")
                        l_LnTot++;
                    else
                    {
                        // corrige les pbs d'espacements pour la fonction PdfTextEngine.WrapString
                        string l_subTxt = l_SubText;
						// A leading or trailing space is changed to a non-breaking space (char
						// 160) so WrapString keeps it in the measurement.
						if (l_subTxt.StartsWith(" ")) l_subTxt = (char)160 + l_subTxt.Substring(1); //(char)160 equivalent octal\u0240 en c
                        if (l_subTxt.EndsWith(" "))
                            l_subTxt = l_subTxt.Substring(0, l_subTxt.Length - 1) + (char)160;

                        // on fait une mesure de l'ensemble
                        l_LnTot += PdfTextEngine.WrapString(l_subTxt, l_PdfFnt, l_IwidthMax).Count;
                    }
                }
				// Several paragraphs always report the full width. Their height is the total line
				// count times the line height, in pixels. For example, 3 lines × 9 pt / 0.75 = 36
				// px.
				return new Size(i_WidthMax, (int)Math.Ceiling((double)l_LnTot * l_LnHeight / m_PixelToPoint));
            }

            // corrige les pbs d'espacements pour la fonction PdfTextEngine.WrapString
            if (l_CleanText.StartsWith(" ")) l_CleanText = (char)160 + l_CleanText.Substring(1); //(char)160 equivalent octal\u0240 en c
            if (l_CleanText.EndsWith(" "))
                l_CleanText = l_CleanText.Substring(0, l_CleanText.Length - 1) + (char)160;

            PdfFormattedParagraph l_FPara = new PdfFormattedParagraph()
            {
                HorizontalAlign = PdfStringHorizontalAlign.Left,
                SpacingAfter = 0.0,
                SpacingBefore = 0.0,
                LineSpacingMode = PdfFormattedParagraphLineSpacing.Proportional,
                LineSpacing = PdfLineSpacing,
            };
            l_FPara.Blocks.Add(new PdfFormattedTextBlock(l_CleanText, l_PdfFnt));

            PdfFormattedContent m_FC = new PdfFormattedContent();
            m_FC.Paragraphs.Add(l_FPara);
            m_FC.Wrap(l_IwidthMax);    // generation d'un rendu offscreen
            // calcul le nombre de lignes. On procède par arroundi à l'entier le plus proche.
			int l_lineCount = (int)Math.Ceiling((m_FC.Height + l_EpsilonHeight) / m_PixelToPoint);
            // When the wrapped height is more than one line, the full width is reported; only
            // single-line text is measured for its real width.
            if (m_FC.Height > l_LnHeight)
                return new Size(i_WidthMax, l_lineCount);  // estimation sur plusieurs lignes

            // calcul la longueur de la première ligne. On procède par arroundi à l'entier le plus proche.
            IReadOnlyList<PdfTextLine> l_TxtLines = PdfTextEngine.WrapString(l_CleanText, l_PdfFnt, l_IwidthMax);
            
            if (l_TxtLines.Count > 1) // debug on sait jamais
                return new Size(i_WidthMax, l_lineCount);

            double l_ActualWidth = Math.Ceiling(l_TxtLines[0].Rectangle.Width / m_PixelToPoint);

            // Emphasized text gets 2% more width, and the result never goes beyond i_WidthMax.
            if (i_Text.Contains(@"\e")) // facteur de sur estimation du texte emphasis !
                l_ActualWidth = Math.Ceiling(l_ActualWidth * 1.02);

            return new Size((int)Math.Min(l_ActualWidth, (Int32)i_WidthMax), l_lineCount);
        }

        private static PdfFont GetPdfFont(string i_FontStyle, string i_FontName, int i_FontSize)
        {
            // Only the low 4 bits of the style select the font, so higher flag bits never change
            // the cache key or the style. Int32.Parse throws on text that is not a number.
            int l_FontIdStyle = Int32.Parse(i_FontStyle) & 15; // 0000 1111   ligne automatique a <15
            string l_key = i_FontName.ToLower() + "||" + l_FontIdStyle.ToString() + "||" + i_FontSize.ToString();
            if (m_PdfFontCatalog.ContainsKey(l_key))                         // recherche dans le catalogue des fonts PDF
                return m_PdfFontCatalog[l_key] as PdfFont;

            double l_FntSize = i_FontSize * m_PixelToPoint;     // converti la taille des pixels en point.

            PdfStandardFont l_PdfFnt = null;                // creation de la font pdf
            // Any font name containing "courier" maps to Courier. Every other name falls back to
            // Helvetica.
            if (i_FontName.ToLower().Contains("courier")) // font generic type monospace
                l_PdfFnt = new PdfStandardFont(PdfStandardFontFace.Courier, l_FntSize);
            else
                l_PdfFnt = new PdfStandardFont(PdfStandardFontFace.Helvetica, l_FntSize);
            l_PdfFnt.Bold = false;
            l_PdfFnt.Italic = false;
            l_PdfFnt.Underline = false;
            l_PdfFnt.Strikethrough = false;
            // Casts -1 to the rendering-mode enum.
            l_PdfFnt.TextRenderingMode = (PdfTextRenderingMode)(-1); // -1 la valeur par defaut

            // Styles 0, 1 and 9 to 15 leave the font plain.
            switch (l_FontIdStyle)      // detection des modes de rendu des font
            {
                case 0: break;
                case 1: break;
                case 2: l_PdfFnt.Bold = true; break;                                    // FONT_STYLE_BOLD
                case 3: l_PdfFnt.Italic = true; break;                                  // FONT_STYLE_ITALIC
                case 4: l_PdfFnt.Bold = true; l_PdfFnt.Italic = true; break;            // FONT_STYLE_BOLD_ITALIC
                case 5: l_PdfFnt.Underline = true; break;                               // FONT_STYLE_UNDERLINE
                case 6: l_PdfFnt.Italic = true; l_PdfFnt.Underline = true; break;       // FONT_STYLE_ITALIC_UNDERLINE
                case 7: l_PdfFnt.Bold = true; l_PdfFnt.Underline = true; break;         // FONT_STYLE_BOLD_UNDERLINE
                case 8: l_PdfFnt.Bold = true; l_PdfFnt.Italic = true; l_PdfFnt.Underline = true; break;  //FONT_STYLE_BOLD_ITALIC_UNDERLINE
            }

            m_PdfFontCatalog.Add(l_key, l_PdfFnt);
            return l_PdfFnt;
        }

        private static string GetCleanText(string i_Text, string i_NewLineSubstitution)
        {
            // Removes \s markers. Links are reduced to their first field, the text between \l and
            // the first \-\. Emphasis spans keep only the text after their header.
            string l_CleanText = i_Text.Replace(@"\s", ""); // Suprime les soulignés
            if (l_CleanText.Contains(@"\l"))                          // Needs for cleaning link substitution one
            {
                string[] l_LinkFrag = Regex.Split(l_CleanText, m_LinkPattern);
                l_CleanText = "";
                foreach (string l_Frag in l_LinkFrag)
                {
                    if (l_Frag.StartsWith(@"\l"))  // is a link 	= \l<url>\-\lnk\-\000\-\<text to display>\-\\l=
                        l_CleanText += l_Frag.Substring(2, l_Frag.IndexOf(@"\-\") - 2);
                    else
                        l_CleanText += l_Frag;
                }
            }
            if (l_CleanText.Contains(@"\e")) // Needs for cleaning emphasized text substitution character
            {
                string[] l_EmphasisFrag = Regex.Split(l_CleanText, m_EmphasisPattern);
                l_CleanText = "";
                foreach (string l_Frag in l_EmphasisFrag)
                {
                    if (l_Frag.StartsWith(@"\e")) // is a emphasized text \e<3>\-\rrrggbb\-\rrggbb\-\.\-\<text to diplayed>\e
                    {
                        //fix #20932
                        string[] l_Strings = Regex.Split(l_Frag, m_EmphasisHeaderPattern);
                        string l_str = l_Strings[l_Strings.Length - 1];
                        // Removes the closing \e, two characters, from the end of the emphasized
                        // text.
                        l_CleanText += l_str.Substring(0, l_str.Length - 2);
                    }
                    else
                        l_CleanText += l_Frag;
                }
            }
            // Remaining \n markers become the given substitute. An empty string joins the lines,
            // and a newline turns them into paragraphs.
            return l_CleanText.Replace(@"\n", i_NewLineSubstitution); // Supprime les retours à la ligne avec <n> qui sont peu jolis. On reconstitue les retours alternative à la ligne
        }
    }

    public class WPRINT
    {
        // Indicateur du fichier en cours de l'impression
        private string m_File;
        // Indicateur du nom de job
        private string m_JobName;

        // Indicateur de job géré par Android
        private PrintJob m_Job;
        // Indicateur de printManager géré par Android
        private PrintManager m_Print;
        // Indicateur de l'adapter
        private PrintDocumentAdapter m_Adapter;
        // Indicateur des attributs d'impressions
        private PrintAttributes m_Attributes;

        // Indicateur d'event de fin d'impression
        private ManualResetEventSlim m_Event;

        // Indicateur de l'activité en cours appelant l'impression
        public static global::Android.App.Activity ReferenceActivity;

        // Indicateur du type de sortie
        private PrintContentType m_OutputType;

        // Résolution de l'impression
        private PrintAttributes.Resolution m_Resolution = new PrintAttributes.Resolution("pdf", "pdf", 600, 600);

        // Couleur de l'impression
        private PrintColorMode m_IsInColor = PrintColorMode.Color;

        /// <summary>
        /// m_Print is set only when ReferenceActivity was assigned before this constructor ran.
        /// Otherwise PRINT does nothing.
        /// </summary>
        public WPRINT()
        {
            WTrace.LOG("WPRINT", "ANDROID");
            // Initialisation du printManager
            if (ReferenceActivity != null)
                this.m_Print = ReferenceActivity.GetSystemService("print") as PrintManager;
        }

        // Impression du document priroro sur le spooler d'impression.
        public void PRIRORO_PRINT(string i_PrinterName, string i_File, string i_JobName)
        {
            // Config de l'impression
            CONFIG_PRINT(i_PrinterName, i_File, i_JobName, DuplexType.None);

            // Sauvegarde du fichier et nom du job
            this.m_File = i_File;
            // Sauvegarde du jobname
            this.m_JobName = i_JobName;
            
            // Appel de l'impression seulement si l'activity n'est pas null
            if(ReferenceActivity != null)
	            {
                // Event d'attente de reponse distante
                this.m_Event = new ManualResetEventSlim(false);
                // Thread de l'impression
                ReferenceActivity.RunOnUiThread(PRINT);
                // Dans une thread qui attend levent
                this.m_Event.Wait();
	            }
        }

        // Thread d'impression
        public void PRINT()
        {
            // Démarrage de l'impresion
            if (this.m_Print != null)
                this.m_Job = this.m_Print.Print(this.m_JobName, this.m_Adapter, this.m_Attributes);
            // Arret de l'attente.
            this.m_Event.Set();
        }

        // Configuration de l'impression et Attributes
        public void CONFIG_PRINT(string i_PrinterName, string i_FileName, string i_JobName, DuplexType i_Duplex)
        {
            // Init du mode duplex
            DuplexMode l_Duplex;
            // Maps the duplex value by enum name. If no DuplexMode has that name, TryParse leaves
            // l_Duplex at its default value.
            Enum.TryParse(i_Duplex.ToString(), out l_Duplex);

            // Creation de l'adapter d'impression
            this.m_Adapter = new PdfPrintDocumentAdapter(i_FileName, m_OutputType);

            // Définition des attributs pour l'impression
            this.m_Attributes = new PrintAttributes.Builder().
                                    SetColorMode(this.m_IsInColor).
                                    SetDuplexMode(l_Duplex).
                                    SetResolution(this.m_Resolution).
                                    SetMinMargins(PrintAttributes.Margins.NoMargins).
                                    Build();
        }
    }


    public class PdfPrintDocumentAdapter : PrintDocumentAdapter
    {
        // Indicateur du fichier a imprimer
        private string m_File;
        // Indicateur du type de sortie
        private PrintContentType m_OutputType;

        // Constructeur
        public PdfPrintDocumentAdapter(string i_File, PrintContentType i_OutputType)
        {
            // Init des indicateurs
            m_File = i_File;
            // m_OutputType is passed through unchanged into PrintDocumentInfo. The caller decides
            // the content type.
            m_OutputType = i_OutputType;
        }

        //Indique a l'OS l'endroit ou il doit regarder les fichiers à imprimer
        public override void OnLayout(
            PrintAttributes i_OldAttributes,
            PrintAttributes i_NewAttributes,
            Android.OS.CancellationSignal i_CancellationSignal,
            LayoutResultCallback i_Callback,
            Bundle i_Extras)
        {
            // Check si l'impression n'est pas annulé
            if (i_CancellationSignal.IsCanceled)
            {
                // Invokation de l'annulation
                i_Callback.OnLayoutCancelled();
                // Returns right after the cancel callback so no finished or failed callback is
                // sent for the same layout.
                return;
            }

            // Construction des infos de fichier de sortie
            PrintDocumentInfo l_Pdi = new PrintDocumentInfo.Builder(this.m_File)
                .SetContentType(this.m_OutputType)
                .SetPageCount(PrintDocumentInfo.PageCountUnknown)
                .Build();

            // Invocation de la fin du layout avec playback à vrai
            i_Callback.OnLayoutFinished(l_Pdi, true);
        }

        // Ecriture de la transformation qui est demandé a l'OS
        public override void OnWrite(PageRange[] i_Pages,
            Android.OS.ParcelFileDescriptor i_Destination,
            Android.OS.CancellationSignal i_CancellationSignal,
            WriteResultCallback i_Callback)
        {
            // Check si l'impression n'est pas annulé
            if (i_CancellationSignal.IsCanceled)
            {
                // Invokation de l'annulation
                i_Callback.OnWriteCancelled();
                return;
            }

            // Copies the finished PDF file, 1024 bytes at a time, unchanged to the print service's
            // descriptor. Any exception is reported to the system as a failed write.
            try
            {
                // Récupération d'un stream sur le fichier
                using (var entree = new Java.IO.FileInputStream(this.m_File))
                {
                    // Récupération d'un stream sur le buffer d'impression
                    using (var sortie = new Java.IO.FileOutputStream(i_Destination.FileDescriptor))
                    {
                        byte[] buffer = new byte[1024];
                        int bytesRead;
                        // Tant que des données sont présentes 
                        while ((bytesRead = entree.Read(buffer)) > 0)
                        {
                            // Ecriture des données dans le buffer d'impression
                            sortie.Write(buffer, 0, bytesRead);
                        }
                    }
                }
                // Indique a l'os que l'impression est finit
                i_Callback.OnWriteFinished(i_Pages);
            }
            catch (System.Exception l_ex)
            {
                // Log l'erreur
                WTrace.ERROR("WPRINT", l_ex.Message);
                // Indique a l'os que l'impression est en erreur
                i_Callback.OnWriteFailed(l_ex.Message);
            }
        }
    }

}
