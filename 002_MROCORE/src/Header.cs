/*
 * Lays out a heading: a title block with a text block beside it on the same line, optionally
 * framed by a marquee. It also records whether the heading carries revision or COC revision marks.
 * Load reads the XML node, Perform sizes both blocks from an available width, and Posionate places
 * them and sends revision ranges to TextManager. WriteRSText then writes the marquee, title and
 * text in that order. Posionate uses the widths and height that Perform computes, so Perform must
 * run first.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class Header
    {
        #region Properties

        public Area Area = new Area();
        public Block Title = new Block();
        public Block Text = new Block();
        public int Level = 0;

        public Marquee Marquee = null;

        private bool m_IsRevised = false;
        private bool m_IsCocRevised = false;

        /// <summary>
        /// The setter only latches: assigning true sets the flag and assigning false does nothing,
        /// so once set it stays set.
        /// </summary>
        public bool IsRevised
        {
            get
            {
                return this.m_IsRevised;
            }
            set
            {
                if (value) this.m_IsRevised = true;
            }
        }

        /// <summary>
        /// Latches the same way as IsRevised, so a false assignment never clears it.
        /// </summary>
        public bool IsCocRevised
        {
            get
            {
                return this.m_IsCocRevised;
            }
            set
            {
                if (value) this.m_IsCocRevised = true;
            }
        }
        #endregion

        #region Load
        public void Load(XmlNode i_Node)
        {
            // A REVST anywhere below the node, not only a direct child, marks the whole header as
            // revised; COCST does the same for the COC flag.
            if (i_Node.SelectSingleNode("descendant::REVST") != null)
                this.m_IsRevised = true;
            if (i_Node.SelectSingleNode("descendant::COCST") != null)
                this.m_IsCocRevised = true;
            foreach (XmlNode l_Node in i_Node.ChildNodes)
            {
                switch (l_Node.Name)
                {
                    case "TEXT":
                        // Title and text blocks sit one level below the header.
                        this.Text.Level = this.Level + 1;
                        this.Text.Load(l_Node);
                        break;
                    case "TITLE":
                        this.Title.Level = this.Level + 1;
                        this.Title.Load(l_Node);
                        break;
                    case "MARQUEE":
                        // An empty MARQUEE element is skipped and leaves Marquee null, so no frame
                        // width is reserved later.
                        if (l_Node.ChildNodes.Count > 0)
                        {
                            Marquee l_Marquee = new Marquee();
                            l_Marquee.Level = this.Level;
                            l_Marquee.Load(l_Node);
                            this.Marquee = l_Marquee;
                            // The marquee's content replaces the Title or Text object itself, so a
                            // TEXT or TITLE child that comes after the MARQUEE loads into the
                            // marquee's content block.
                            switch (l_Marquee.ContentType)
                            {
                                case "TEXT":
                                    this.Text.Level = this.Level + 1;
                                    this.Text = (Block)l_Marquee.Content;
                                    break;
                                case "TITLE":
                                    this.Title.Level = this.Level + 1;
                                    this.Title = (Block)l_Marquee.Content;
                                    break;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region Execute
        public void Perform(int i_Width)
        {
            // Ten units of the given width are held back, plus eight for a marquee frame; for
            // example, 100 with a marquee leaves 82.
            int l_Width = i_Width - 10;

            // setup size depending on marquee
            if (this.Marquee != null)
                l_Width -= 8;

            // setup Width
            this.Title.Perform(l_Width);
            // The title is sized first at full width, and the text gets what remains after the
            // title and a 5-unit gap; for example, 82 minus a 20-wide title leaves 57.
            this.Text.Perform(l_Width - this.Title.TextArea.Width - 5);
            this.Area.Width = l_Width;
            // The title and text share one line, so the header is as tall as the taller of the
            // two.
            this.Area.Height = Math.Max(this.Text.TextArea.Height, this.Title.TextArea.Height);
            if (this.Marquee != null)
                this.Marquee.Arrange(this.Area.Height);
        }

        public void Posionate(int left, int top)
        {
            this.Area.Left = left;

            // marquee
            if (Marquee != null)
            {
                this.Marquee.Posionate(left, top);
                // Content starts 8 units to the right of the marquee, matching the 8 units taken
                // from the width in Perform.
                this.Area.Left += 8;
            }

            this.Area.Top = top;

            // text
            this.Title.Posionate(this.Area.Left, top);
            // The text starts after the title plus the same 5-unit gap used in Perform.
            this.Text.Posionate(this.Area.Left + this.Title.TextArea.Width + 5, top);

            // rev
            if (this.m_IsRevised)
            {
                // The revision range covers the header's full height as computed by Perform.
                TextManager.OpenRevision(this.Area.Top);
                TextManager.CloseRevision(this.Area.Top + this.Area.Height);
            }
            if (this.m_IsCocRevised)
            {
                TextManager.OpenCocRevision(this.Area.Top);
                TextManager.CloseCocRevision(this.Area.Top + this.Area.Height);
            }
        }

        public void WriteRSText()
        {
            // The marquee is written before the title and the text, and both blocks are written
            // with zero column and row spans.
            if (Marquee != null)
                this.Marquee.WriteRSText();
            this.Title.WriteRSText(0, 0);
            this.Text.WriteRSText(0, 0);
        }
        #endregion
    }
}
