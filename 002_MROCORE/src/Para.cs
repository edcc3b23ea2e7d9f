/*
 * Turns one paragraph node into positioned text rows. The constructor reads the content, style,
 * margin, display setting and revision flags. Perform rewrites link markers into inline link
 * markup, wraps the text at the available width into one or more text areas and sizes FinalArea.
 * Posionate places those areas, centres them when the style asks for it and reports revision
 * spans. WriteRSText then adds one text row per area, with an icon subrow per link, to the shared
 * recordset. The calls have to come in that order, since each one reads state left by the one
 * before.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Text.RegularExpressions;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class Para
    {
        public Area InitialArea = new Area();
        public Area FinalArea = new Area();
        public int Level;
        public Marquee Marquee;

        private Style_Text m_Style;
        public Style_Text Style
        {
            get
            {
                return m_Style;
            }
        }
        private string m_StyleId = "";
        public string StyleId
        {
            get
            {
                return this.m_StyleId;
            }
            set
            {
                this.m_StyleId = value;
                // Setting the id looks the style up again, so Style matches the last id assigned.
                this.m_Style = StylesManager_Text.GetStyle(this.m_StyleId);
            }
        }

        private Content m_ParaContent = new Content();
        public Content ParaContent
        {
            get
            {
                return m_ParaContent;
            }
        }

        /// <summary>
        /// Read from the display attribute. "0" hides the paragraph: Perform gives it no height,
        /// and WriteRSText marks its rows invisible and skips the marquee.
        /// </summary>
        private string Display = "1";
        private Area Margin = new Area();
        /// <summary>
        /// Stays false for blank or comma-only text, so Posionate only records the position and
        /// WriteRSText writes nothing.
        /// </summary>
        private bool m_IsValid = false;
        /// <summary>
        /// Filled by Perform with one wrapped area for short text, or one area per line for long
        /// text.
        /// </summary>
        private List<TalledorTextArea> m_TAList = new List<TalledorTextArea>();
        /// <summary>
        /// Holds the links met while rewriting the text, in display order. WriteRSText gives each
        /// text row one icon subrow per entry.
        /// </summary>
        private List<Link> m_LinksList = new List<Link>();
        private bool m_IsRevised = false;
        public bool IsRevised
        {
            get
            {
                return m_IsRevised;
            }
            set
            {
                // The setter only raises the flag: assigning false leaves an earlier true in
                // place.
                if (value == true)
                {
                    this.m_IsRevised = true;
                }
            }
        }
        private bool m_IsCocRevised = false;
        public bool IsCocRevised
        {
            get
            {
                return m_IsCocRevised;
            }
            set
            {
                // Follows the same one-way rule as IsRevised.
                if (value == true)
                {
                    this.m_IsCocRevised = true;
                }
            }
        }
        public Para()
        {
        }

        public Para(XmlNode i_Node)
        {
            // Detect if the paragraph content contains revision marks
            if (i_Node.SelectSingleNode("descendant::REVST") != null)
                this.m_IsRevised = true;

            // Detect if the paragraph content contains CoC marks
            if (i_Node.SelectSingleNode("descendant::COCST") != null)
                this.m_IsCocRevised = true;

            // Retrieve other attributes
            this.Display = TextTools.GetAttribute(i_Node, "display");

            // Content comes from the VALUE child. When that yields empty text, the whole node is
            // read as content instead.
            this.m_ParaContent = new Content(i_Node.SelectSingleNode("VALUE"));
            if (this.m_ParaContent.Text == "") this.m_ParaContent = new Content(i_Node);

            // Graphic text ignores the style attribute and uses the fixed GraphicText style.
            if (m_ParaContent.isGraphicText == true)
            {
                this.StyleId = "GraphicText";
            }
            else
            {
                this.StyleId = TextTools.GetAttribute(i_Node, "style");

                // Cas particulier Effectivite
                if (this.StyleId.ToUpperInvariant() == "EFFECT")
                {
                    // A paragraph styled EFFECT, in any letter case, also publishes its text to
                    // the shared context as the current effectivity text.
                    MRO_CONTEXT.CurrentDisplayedEffectivityText = this.m_ParaContent.Text;
                }
            }

            // The margin shifts the paragraph in Posionate and narrows its wrap width in Perform.
            Margin.Load(TextTools.GetAttribute(i_Node, "margin"));
        }

        public void Perform(int i_Width)
        {
            // Size is reset first, so an early return leaves a zero-sized paragraph.
            FinalArea.Height = 0;
            FinalArea.Width = 0;

            // Récupérer l'article d'origine
            string inputText = m_ParaContent.Text;

            // Blank text leaves m_IsValid false, so nothing from this paragraph is placed or
            // written.
            if (inputText.Trim() == "")
            {
                return;
            }

            if (inputText.Replace(",", "").Trim() == "")
            {
                // Bug Regression : ne pas traiter les paragraphes avec uniquement des virgules (espace forcé dans generator)
                return;
            }

            this.m_IsValid = true;

            // Calculer la largeur max pour le retour a la ligne.
            int maxWidth = i_Width - 5 - Margin.Left;

            // Si il y a un marqueur on reduit la largeur maxi
            if (this.Marquee != null)
            {
                // Example: a width of 400 and a left margin of 10 give 385, and a marquee takes 8
                // more for 377.
                maxWidth -= 5 + 3; // WIDTH + SPACES
            }

            // Areas from an earlier Perform are dropped before the text is wrapped again.
            m_TAList.Clear();

            // Reparser la collection des Liens
            int index = 0;
            bool isInsideLink = false;
            Link currentLink = null;
            // The capturing group keeps the \i and \e markers in the result: "a\ib\ec" splits into
            // a, \i, b, \e, c, so the loop can recognise each marker.
            string[] strTable = Regex.Split(inputText, @"(\\i|\\e)");
            string outputText = "";

            foreach (string str in strTable)
            {
                if (str == "\\i")
                {
                    isInsideLink = true;
                    // The n-th \i marker is paired with the n-th LINK item of the content. index
                    // only advances at the closing \e.
                    currentLink = GetLinkAtIndex(index);
                }
                else if (str == "\\e")
                {
                    isInsideLink = false;
                    // The closing marker records the link for WriteRSText and moves on to the next
                    // LINK item.
                    m_LinksList.Add(currentLink);
                    index++;
                }
                // Link
                else if (isInsideLink == true)
                {
                    // Sous-dossiers
                    if (MRO_CONTEXT.DU_Print)
                    {
                        // In sub-folder print mode every link becomes a RUN action whose process
                        // is a document address built from the publication type, the manual and
                        // the key. %25 is an encoded percent sign that separates the parts.
                        TALLEDOR.WRTL.TalledorAction refAction = new TALLEDOR.WRTL.TalledorAction();

                        refAction.Name = "RUN";
                        // The connected URL is put in front only when the ExecutionMode parameter
                        // is not "1" and a URL is set.
                        if (TALLEDOR.WRTL.TalledorContext.Param("ExecutionMode") != "1" && MRO_CONTEXT.UrlConnected != "")
                        {
                            refAction.Process = "smarteredoc://?URL=" + MRO_CONTEXT.UrlConnected + "?BASE=" + MRO_CONTEXT.CurrentPublication.Type + "%25DOC=" + currentLink.Reference.Manual + "%25KEY=" + currentLink.Reference.Key;
                        }
                        else
                        {
                            refAction.Process = "smarteredoc://?BASE=" + MRO_CONTEXT.CurrentPublication.Type + "%25DOC=" + currentLink.Reference.Manual + "%25KEY=" + currentLink.Reference.Key;
                        }
                        refAction.SenderId = Convert.ToString(currentLink.Reference.Nbr);
                        // Link text becomes \l<text>\-\<action>\-\<number>\-\<process>\-\\l, the
                        // inline link markup carried into the wrapped text.
                        outputText += string.Format(@"\l{3}\-\{0}\-\{1}\-\{2}\-\\l", refAction.Name, currentLink.Reference.Nbr, refAction.Process, str);
                    }
                    // PDF
                    else if (currentLink.Reference.Type == "pdf" || currentLink.Reference.Type == "PDF")
                    {
                        // PDF links, in either case, append their key to the page's external link
                        // list. The sender id is that entry's zero-based position, so the first
                        // PDF on the page gets 0.
                        MRO_CONTEXT.PageExternalLink.Add(currentLink.Reference.Key);
                        TALLEDOR.WRTL.TalledorAction ytube = new TALLEDOR.WRTL.TalledorAction();
                        // Only links whose manual is web get the RUN action name.
                        if (currentLink.Reference.Manual.ToLower() == "web")
                        {
                            ytube.Name = "RUN";
                        }
                        ytube.SenderId = (MRO_CONTEXT.PageExternalLink.Count - 1).ToString();
                        ytube.Process = "SEEPDF";
                        outputText += string.Format(@"\l{3}\-\{0}\-\{1}\-\{2}\-\\l", ytube.Name, ytube.SenderId, ytube.Process, str);
                    }
                    else
                    {
                        TALLEDOR.WRTL.TalledorAction ytube = new TALLEDOR.WRTL.TalledorAction();
                        if (currentLink.Reference.Manual.ToLower() == "web")
                        {
                            ytube.Name = "RUN";
                        }
                        // Other links use the reference number as sender id, and their process is
                        // not set here.
                        ytube.SenderId = Convert.ToString(currentLink.Reference.Nbr);
                        outputText += string.Format(@"\l{3}\-\{0}\-\{1}\-\{2}\-\\l", ytube.Name, currentLink.Reference.Nbr, ytube.Process, str);
                    }
                }
                else
                {
                    outputText += str;
                }
            }

            // Two links that touch get a space between them, so \-\\l\l becomes \-\\l \l.
            outputText = outputText.Replace(@"\-\\l\l", @"\-\\l \l");

            // Text under 3500 characters is wrapped as one area. Longer text is cut at line breaks
            // into one area per line, stacked downwards.
            if (outputText.Length < 3500)
            {
                // Escaped \n sequences become real newlines, and then every newline goes back to
                // the escaped form, so both spellings end up as \n markers inside one area.
                outputText = outputText.Replace("\\n", "\n").Replace("\n", "\\n");
                TalledorTextArea cTalledorTextArea = new TalledorTextArea(
                    outputText
                    , new Point(0, 0)
                    , TextSplitter.Split(outputText, m_Style.FontStyle, m_Style.FontName, m_Style.FontSize, maxWidth, false)
                    );
                // Style TextAlign "1" stretches the area's rectangle to the full wrap width
                // instead of the text's own width.
                if (m_Style.TextAlign == "1") cTalledorTextArea.RectSize = new Size(maxWidth, cTalledorTextArea.Height);
                this.m_TAList.Add(cTalledorTextArea);

                FinalArea.Width = cTalledorTextArea.Width;
                FinalArea.Height = cTalledorTextArea.Height;
            }
            else
            {
                outputText = outputText.Replace("\\n", "\n");
                FinalArea.Width = 0;
                FinalArea.Height = 0;
                // Each piece starts below the earlier ones. FinalArea keeps the widest piece and
                // sums the heights, so pieces 40 and 25 high give a height of 65.
                foreach (string subPara in outputText.Split('\n'))
                {
                    TalledorTextArea taPara = new TalledorTextArea(
                        subPara
                        , new Point(0, FinalArea.Height)
                        , TextSplitter.Split(subPara, m_Style.FontStyle, m_Style.FontName, m_Style.FontSize, maxWidth, false)
                        );
                    this.m_TAList.Add(taPara);

                    if (FinalArea.Width < taPara.Width)
                    {
                        FinalArea.Width = taPara.Width;
                    }
                    FinalArea.Height += taPara.Height;
                }
            }


            if (this.Marquee != null)
            {
                // The marquee spans the text height less the top margin.
                this.Marquee.Arrange(FinalArea.Height - Margin.Top);
            }
            // Centred text keeps the full wrap width in InitialArea, which Posionate uses to
            // centre the measured text.
            if (m_Style.TextAlign == "0")
            {
                this.InitialArea.Width = maxWidth;
                this.InitialArea.Height = this.FinalArea.Height;
            }

            // A hidden paragraph takes no vertical space, but its areas are still kept and written
            // as invisible rows.
            if (this.Display == "0")
            {
                this.FinalArea.Height = 0;
            }
        }

        /// <summary>
        /// Retrouve le lien Table.Links[0]... Table.Links[i_index] (Tri par ordre d'affichage
        /// </summary>
        /// <param name="i_Index">Le numero du lien</param>
        /// <returns>Le lien</returns>
        private Link GetLinkAtIndex(int i_Index)
        {
            // Counts only LINK items, from zero: with item types TEXT, LINK, TEXT, LINK, index 1
            // returns Items[3]. An index past the last link gives null.
            int j = 0;
            for (int i = 0; i < m_ParaContent.ItemsTypes.Count; i++)
            {
                if (m_ParaContent.ItemsTypes[i] == "LINK")
                {
                    if (j == i_Index)
                    {
                        return (Link)(m_ParaContent.Items[i]);
                    }
                    j++;
                }
            }
            return null;
        }


        public void Posionate(int i_Left, int i_Top)
        {
            // Left and top include the margin even for an invalid paragraph, which stops right
            // after.
            this.FinalArea.Left = i_Left + Margin.Left;
            this.FinalArea.Top = i_Top + Margin.Top;

            if (!this.m_IsValid) return;

            if (this.Marquee != null)
            {
                this.Marquee.Posionate(i_Left, i_Top);
                // The text moves right by the 5-unit marker and 3-unit space, matching the 8 that
                // Perform took off the wrap width.
                this.FinalArea.Left += 5 + 3; // WIDTH + SPACES
            }

            if (m_ParaContent.HasHighlights)
            {
                // TextOffset holds the topmost position of any highlighted paragraph so far, with
                // -1 meaning none yet.
                if (MRO_CONTEXT.TextOffset == -1 || FinalArea.Top < MRO_CONTEXT.TextOffset)
                    MRO_CONTEXT.TextOffset = FinalArea.Top;
            }
            // Centrer la ligne
            if (m_Style.TextAlign == "0")
            {
                // Half the unused width is added: a wrap width of 300 and text 200 wide shift the
                // text 50 to the right.
                FinalArea.Left = Convert.ToInt32(FinalArea.Left + 0.5 * (InitialArea.Width - FinalArea.Width));
            }

            // Décaler les coordonnées de la classe interne
            foreach (TalledorTextArea ta in this.m_TAList)
            {
                // Each area keeps its own offset inside the paragraph. The vertical base is i_Top,
                // without the top margin.
                ta.RefPoint = new Point(FinalArea.Left + ta.Left, i_Top + ta.Top);
            }
            if (this.m_IsRevised == true)
            {
                // The revision span runs from the paragraph's top to its top plus its height, and
                // that height is zero when Display is "0".
                TextManager.OpenRevision(this.FinalArea.Top);
                TextManager.CloseRevision(this.FinalArea.Top + this.FinalArea.Height);
            }
            if (this.m_IsCocRevised == true)
            {
                TextManager.OpenCocRevision(this.FinalArea.Top);
                TextManager.CloseCocRevision(this.FinalArea.Top + this.FinalArea.Height);
            }
        }

        public void WriteRSText()
        {
            if (!this.m_IsValid) return;

            // The marquee is written only for displayed paragraphs.
            if (this.Marquee != null && Display == "1") this.Marquee.WriteRSText();

            foreach (TalledorTextArea ta in this.m_TAList)
            {
                // An area whose trimmed caption is ⌦ becomes an inline picture in the same box
                // instead of a text row.
                if (ta.Caption.Trim() == "⌦")
                {
                    Recordsets.RecordsetInlinePictures.AddPicture(ta.Top, ta.Left, ta.Width, ta.Height, "Regulatory.apx", 1);
                    continue;
                }

                ROW_Text row_Text = new ROW_Text();

                row_Text.Style = this.Style.Id;
                // TextAlign, FontStyle and BackGroundType are kept as strings in the style and
                // must parse as integers here.
                row_Text.TextAlign = int.Parse(m_Style.TextAlign);
                row_Text.FontSize = m_Style.FontSize;
                row_Text.FontStyle = int.Parse(m_Style.FontStyle);
                row_Text.ForeColor = m_Style.ForeColor;
                row_Text.Caption = ta.Caption;
                row_Text.BackColor = m_Style.BackColor;
                row_Text.BackgroundType = int.Parse(Style.BackGroundType);
                row_Text.Fontname = m_Style.FontName;
                row_Text.ZOrder = this.Level;
                row_Text.Left = ta.Left;
                row_Text.Top = ta.Top;
                row_Text.Width = ta.Width;
                row_Text.Height = ta.Height;
                row_Text.Action = "";
                row_Text.Process = "";
                row_Text.SenderID = 0;
                row_Text.Visible = (Display != "0");

                // Every text row of the paragraph gets one subrow for each link collected in
                // Perform.
                foreach (Link o_Link in m_LinksList)
                {
                    ROW_PictureListItem Picture = new ROW_PictureListItem();

                    Picture.Picture = o_Link.Reference.IconName();
                    Picture.ZOrder = this.Level + 2;
                    // The icon is a square as tall as the paragraph, at its right edge: left 10,
                    // width 200 and height 15 place it at 195, 15 by 15.
                    Picture.Left = this.FinalArea.Left + this.FinalArea.Width - this.FinalArea.Height;
                    Picture.Top = this.FinalArea.Top;
                    Picture.Width = this.FinalArea.Height;
                    Picture.Height = this.FinalArea.Height;
                    // Non-web links reuse the text area's action. Web links run their key directly
                    // with sender 0.
                    if (o_Link.Reference.Manual.ToLower() != "web")
                    {
                        Picture.Action = ta.Action.Name;
                        Picture.Process = ta.Action.Process;
                        Picture.SenderID = o_Link.Reference.Nbr;
                    }
                    else
                    {
                        Picture.Action = "RUN";
                        Picture.Process = o_Link.Reference.Key;
                        Picture.SenderID = 0;
                    }
                    Picture.Key = o_Link.Reference.Key;
                    Picture.ParentKey = o_Link.Reference.ParentKey;
                    Picture.Manual = o_Link.Reference.Manual;
                    Picture.Type = o_Link.Reference.Type;
                    Picture.RefType = o_Link.Reference.RefType;
                    Picture.Title = o_Link.Value;
                    // Image links whose addin has a non-blank title show that title instead of the
                    // link value.
                    if (o_Link.Reference.Type == "image" && o_Link.Addin != null && o_Link.Addin.Attributes["title"] != null && o_Link.Addin.Attributes["title"].Value.Trim() != "")
                    {
                        Picture.Title = o_Link.Addin.Attributes["title"].Value.Trim();
                    }
                    Picture.Visible = false;

                    row_Text.PictureSubrows.Add(Picture);
                }

                Recordsets.RecordsetText.Rows.Add(row_Text);
            }
            return;
        }
    }
}
