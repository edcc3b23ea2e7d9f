/*
 * Reads an unordered list from XML and lays it out vertically. Load turns each UITEM, and the
 * content of each non-empty MARQUEE, into a ListItem in document order. Each item gets the list's
 * bullet, and UITEMs also get the revision state set by the REVST/REVEND and COCST/COCEND markers
 * met so far. Perform then sizes the items with a 5-unit gap above, between and below them,
 * Posionate places them with the same gaps, and WriteRSText writes the marquee and then each item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace MRO.CORE
{
    public class Ulist
    {
        #region "Variables"

        public string Bullet;
        public List<ListItem> Items = new List<ListItem>();
        public Area Area = new Area();
        public int Level;
        /// <summary>
        /// Revision state while reading; it can be set through the properties before Load to start
        /// inside a revision, and it keeps its last value after Load.
        /// </summary>
        private bool m_RevInProgress = false;
        private bool m_CocRevInProgress = false;
        public Marquee Marquee;

        #endregion

        #region "Properties"
        public bool RevInProgress
        {
            get { return m_RevInProgress; }
            set { m_RevInProgress = value; }
        }

        public bool CocRevInProgress
        {
            get { return m_CocRevInProgress; }
            set { m_CocRevInProgress = value; }
        }

        #endregion     

        #region "Events"

        public void Load(XmlNode i_Node)
        {
            Bullet = TextTools.GetAttribute(i_Node, "bullet");
            foreach (XmlNode node in i_Node.ChildNodes)
            {
                switch (node.Name)
                {
                    case "UITEM":
                        {
                            ListItem item = new ListItem();
                            item.Level = Level + 1;
                            item.Bullet = Bullet;
                            // Items take the state current at their position, so only UITEMs
                            // between a start marker and its end marker are flagged.
                            item.RevInProgress = m_RevInProgress;
                            item.CocRevInProgress = m_CocRevInProgress;
                            item.Load(node);
                            Items.Add(item);
                            break;
                        }
                    case "MARQUEE":
                        {
                            if (node.ChildNodes.Count > 0)
                            {
                                // Marquee content is cast to a ListItem and gets this list's
                                // bullet, Level + 1 and a Number equal to its zero-based position;
                                // it is not given the revision flags.
                                Marquee marquee = new Marquee();
                                marquee.Level = Level;
                                marquee.Load(node);
                                ListItem mItem;
                                mItem = ((ListItem)marquee.Content);
                                mItem.Level = Level + 1;
                                mItem.Bullet = Bullet;
                                mItem.Number = Items.Count;
                                Items.Add((ListItem)marquee.Content);
                            }
                            break;
                        }
                    case "REVST":
                        {
                            m_RevInProgress = true;
                            break;
                        }
                    case "REVEND":
                        {
                            m_RevInProgress = false;
                            break;
                        }
                    case "COCST":
                        {
                            m_CocRevInProgress = true;
                            break;
                        }
                    case "COCEND":
                        {
                            m_CocRevInProgress = false;
                            break;
                        }
                }
            }
        }

        public void Perform(int l_Width)
        {
            #region
            // Items get 5 units less than the list width, and 8 less again when there is a
            // marquee. Height is 5 plus each item's height plus 5, so items of 20 and 30 give 65,
            // matching the cursor steps in Posionate. Width and height are added onto the Area's
            // current values.
            int mWidth = l_Width - 5;
            if (Marquee != null) mWidth -= 8;
            foreach (ListItem item in Items)
            {
                item.Perform(mWidth);
                Area.Width = Math.Max(Area.Width, item.Area.Width);
                Area.Height += item.Area.Height + 5;
            }
            Area.Height += 5;
            if (Marquee != null) Marquee.Arrange(Area.Height);
            #endregion
        }

        public void Posionate(int l_Left, int l_Top)
        {
            #region
            Area.Left = l_Left;
            if (Marquee != null)
            {
                Marquee.Posionate(l_Left, l_Top);
                Area.Left += 8;
            }
            Area.Top = l_Top;
            // The first item starts 5 units below the top, and each later one 5 units below the
            // end of the item before it.
            int mCursor = l_Top + 5;
            foreach (ListItem item in Items)
            {
                item.Posionate(Area.Left, mCursor);
                mCursor += item.Area.Height + 5;
            }
            #endregion
        }

        public void WriteRSText()
        {
            if (Marquee != null) Marquee.WriteRSText();
            foreach (ListItem item in Items)
            {
                item.WriteRSText();
            }
        }
        #endregion        
    }
}
