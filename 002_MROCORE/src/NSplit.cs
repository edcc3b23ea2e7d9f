/*
 * Lays out a vertical stack of split items. Load builds child ISplit items from SPLIT and MARQUEE
 * nodes. Perform measures the items at a given width and gives them one shared height. Posionate
 * spreads a target height evenly over the items and stacks them from top to bottom, and
 * WriteRSText emits their rows. Perform and Posionate fill the Area values that the later steps
 * read, so the calls run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace MRO.CORE
{
    public class NSplit
    {
        public List<ISplit> Items = new List<ISplit>();
        public string StyleId;
        public Style_Block Style;
        public int Level;
        public Area Area = new Area();
        public Marquee Marquee;
        public int SplitHeight;

        public void Load(XmlNode i_Node)
        {
            this.StyleId = TextTools.GetAttribute(i_Node, "style");
            this.Style = StylesManager_Block.GetStyle(this.StyleId);

            foreach (XmlNode mNode in i_Node.ChildNodes)
            {
                switch (mNode.Name)
                {
                    case "SPLIT":
                        ISplit iSplit = new ISplit();
                        // Children sit one level deeper than this split, and that level carries
                        // into their own children.
                        iSplit.Level = this.Level + 1;
                        iSplit.Load(mNode);
                        this.Items.Add(iSplit);
                        break;
                    case "MARQUEE":
                        // An empty MARQUEE node is skipped. Otherwise the marquee's Content is
                        // added as an item through a cast, so that content has to be an ISplit.
                        if (mNode.ChildNodes.Count > 0)
                        {
                            Marquee nMarquee = new Marquee();
                            nMarquee.Level = this.Level + 1;
                            nMarquee.Load(mNode);
                            Items.Add((ISplit)(nMarquee.Content));
                        }
                        break;
                }
            }
        }

        public void Perform(int i_Width)
        {
            int availableWidth = i_Width;

            // Correction for the width of the marquee, if there is one
            if (this.Marquee != null) availableWidth -= 8;

            //Calcul des largeurs indépendemment des hauteurs
            SplitHeight = 0;
            foreach (ISplit Split in this.Items)
            {
                // Each item is measured at the same width. Area.Width keeps the widest item and
                // SplitHeight the tallest, so items 18 and 24 high give a SplitHeight of 24.
                Split.Perform(availableWidth);
                this.Area.Width = Math.Max(this.Area.Width, Split.Area.Width);
                SplitHeight = Math.Max(SplitHeight, Split.Area.Height);
            }

            //Calcul des hauteurs
            foreach (ISplit Split in this.Items)
            {
                // Every item is stretched to the tallest item's height, so the rows line up.
                Split.Area.Height = SplitHeight;
            }

            // Every item counts at the shared height, plus the style's top padding: three items at
            // 24 with PadTop 4 give 76.
            this.Area.Height = (this.Items.Count * SplitHeight) + this.Style.PadTop;

            if (Marquee != null)
                this.Marquee.Arrange(this.Area.Height);
        }
        public void Posionate(int i_Left, int i_Top, int i_Height)
        {
            this.Area.Left = i_Left;

            if (this.Marquee != null)
            {
                this.Marquee.Posionate(i_Left, i_Top);
                this.Area.Left += 5 + 3; // WIDTH + SPACE
            }

            this.Area.Top = i_Top;

            //Modifer la Hauteur et la Position pour etre sur de remplir entierement le cadre

            SplitHeight = Convert.ToInt32(i_Height / (double)this.Items.Count);

            foreach (ISplit Split in this.Items)
            {
                Split.Area.Height = SplitHeight;
            }

            this.Area.Height = this.Items.Count * SplitHeight;

            int posY = i_Top;

            foreach (ISplit Split in this.Items)
            {
                // Items start after the style's left padding, and each one begins where the
                // previous one ended.
                Split.Posionate(this.Area.Left + this.Style.PadLeft, posY);
                posY += Split.Area.Height;
            }
        }
        public void WriteRSText()
        {
            if (Marquee != null)
                this.Marquee.WriteRSText();

            foreach (ISplit Split in this.Items)
            {
                Split.WriteRSText();
            }
        }
    }
}
