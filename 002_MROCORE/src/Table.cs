/*
 * Models a table read from XML: a shared column spec plus head, body and foot sections, each a
 * SubTable that points back to this table. Load reads the style and SPEC before any section,
 * because loading a section reads the column count from Spec. Perform reserves width for padding
 * and marquees, computes the column widths, lays out the three sections and totals their height.
 * Posionate then stacks head, body and foot and marks revision ranges over the whole table, and
 * WriteRSText writes them in that order.
 */
using System.Xml;

namespace MRO.CORE
{
    public class Table
    {
        public string StyleId;
        public Style_Table Style;
        public Area Area = new Area();
        public int Level;
        public Spec Spec = new Spec();
        public SubTable Head = new SubTable();
        public SubTable Foot = new SubTable();
        public SubTable Body = new SubTable();
        public Marquee Marquee;
        /// <summary>
        /// Set by Perform when any row in the three sections has a marquee; nothing sets it back to
        /// false, and while it is true Posionate shifts the content 8 units right.
        /// </summary>
        private bool m_HasMarqueRow = false;
        private bool m_IsRevised = false;
        private bool m_IsCocRevised = false;

        /// <summary>
        /// Latching flag: assigning true marks the table and assigning false is ignored, so once
        /// revised it stays revised. IsCocRevised works the same way.
        /// </summary>
        public bool IsRevised
        {
            get { return m_IsRevised; }
            set
            {
                if (value) m_IsRevised = true;
            }
        }

        public bool IsCocRevised
        {
            get { return m_IsCocRevised; }
            set
            {
                if (value) m_IsCocRevised = true;
            }
        }

        public void Load(XmlNode i_Node)
        {
            StyleId = TextTools.GetAttribute(i_Node, "style");
            Style = StylesManager_Table.GetStyle(StyleId);
            // Levels and the Table back-reference are set, and Spec is loaded, before the child
            // loop, since SubTable.Load uses Level and Table.Spec.Widths.
            Head.Level = Level + 1;
            Body.Level = Level + 1;
            Foot.Level = Level + 1;
            XmlNode mSpec = i_Node.SelectSingleNode("SPEC");
            if (mSpec != null) Spec.Load(mSpec);
            Head.Table = this;
            Body.Table = this;
            Foot.Table = this;
            foreach (XmlNode node in i_Node.ChildNodes)
            {
                switch (node.Name)
                {
                    case "HEAD":
                        {
                            Head.Load(node);
                            break;
                        }
                    case "BODY":
                        {
                            Body.Load(node);
                            break;
                        }
                    case "FOOT":
                        {
                            Foot.Load(node);
                            break;
                        }
                    case "MARQUEE":
                        {
                            // A non-empty MARQUEE replaces the whole section named by its
                            // ContentType with the marquee's content, discarding any section
                            // loaded before it; a content type outside HEAD, BODY and FOOT is
                            // dropped.
                            if (node.ChildNodes.Count > 0)
                            {
                                Marquee marquee = new Marquee();
                                marquee.Load(node);
                                switch (marquee.ContentType)
                                {
                                    case "HEAD":
                                        {
                                            Head = (SubTable)marquee.Content;
                                            break;
                                        }
                                    case "BODY":
                                        {
                                            Body = (SubTable)marquee.Content;
                                            break;
                                        }
                                    case "FOOT":
                                        {
                                            Foot = (SubTable)marquee.Content;
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                }
            }
        }

        public void Perform(int i_Width)
        {
            #region
            // Width for columns is the total minus a 5-unit margin and one PadLeft per column
            // boundary, both outer edges included: i_Width 500, three columns and PadLeft 4 leave
            // 500 - 5 - 16 = 479. Each kind of marquee present (on the table, on a section, on a
            // row) takes a further 8 off both this and the table width.
            Area.Width = i_Width - 5;
            //Deck number specification
            int m_SpecAvailableWidth = i_Width - 5 - (Spec.Widths.Count + 1) * Style.PadLeft;
            if (Marquee != null)
            {
                m_SpecAvailableWidth -= 8;
                Area.Width -= 8;
            }
            if (Head.Marquee != null || Body.Marquee != null || Foot.Marquee != null)
            {
                m_SpecAvailableWidth -= 8;
                Area.Width -= 8;
            }
            // Stops at the first row found with a marquee; later sections are scanned only while
            // none has been found.
            foreach (Row row in Head.Rows)
            {
                if (row.Marquee != null)
                {
                    m_HasMarqueRow = true;
                    break;
                }
            }
            if (!m_HasMarqueRow)
            {
                foreach (Row row in Body.Rows)
                {
                    if (row.Marquee != null)
                    {
                        m_HasMarqueRow = true;
                        break;
                    }
                }
            }
            if (!m_HasMarqueRow)
            {
                foreach (Row row in Foot.Rows)
                {
                    if (row.Marquee != null)
                    {
                        m_HasMarqueRow = true;
                        break;
                    }
                }
            }
            if (m_HasMarqueRow)
            {
                m_SpecAvailableWidth -= 8;
                Area.Width -= 8;
            }

            // Spec must be computed before the sections, whose Perform reads Spec.CellsWidths;
            // sections get the table width, not the column width.
            Spec.Perform(m_SpecAvailableWidth);
            Head.Perform(Area.Width);
            Body.Perform(Area.Width);
            Foot.Perform(Area.Width);
            Area.Height = Head.Area.Height + Body.Area.Height + Foot.Area.Height;
            if (Marquee != null) Marquee.Arrange(Area.Height);
            #endregion
        }

        public void Posionate(int i_Left, int i_Top)
        {
            #region
            Area.Left = i_Left;
            Area.Top = i_Top;
            if (Marquee != null)
            {
                Marquee.Posionate(i_Left, i_Top);
                //Decalage spacieux entre marquee et contenu du tableau
                Area.Left += 5 + 3;
            }
            if (m_HasMarqueRow) Area.Left += 5 + 3;
            // Sections are stacked with no gap: body starts below the head's height, foot below
            // both.
            Head.Posionate(Area.Left, i_Top);
            Body.Posionate(Area.Left, i_Top + Head.Area.Height);
            Foot.Posionate(Area.Left, i_Top + Head.Area.Height + Body.Area.Height);
            // Revision ranges span the whole table from its top down by the height set in Perform.
            if (m_IsRevised)
            {
                TextManager.OpenRevision(Area.Top);
                TextManager.CloseRevision(Area.Top + Area.Height);
            }
            if (m_IsCocRevised)
            {
                TextManager.OpenCocRevision(Area.Top);
                TextManager.CloseCocRevision(Area.Top + Area.Height);
            }
            #endregion
        }

        public void WriteRSText()
        {
            if (Marquee != null)
            {
                Marquee.WriteRSText();
            }
            Head.WriteRSText();
            Body.WriteRSText();
            Foot.WriteRSText();
        }
    }
}
