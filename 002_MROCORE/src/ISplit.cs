/*
 * Wraps one content block one level deeper than its owner, sizes it to the given width and places
 * it at a given position. Marquee is never assigned here; when an owner sets one, Perform reserves
 * 8 units for it and fits the marquee to the content height.
 */
using System.Xml;

namespace MRO.CORE
{
    public class ISplit
    {
        public Block Content = new Block();
        public Area Area = new Area();
        public Marquee Marquee = null;

        public int Level = 0;

        #region Load
        public void Load(XmlNode i_Node)
        {
            // Level is set before loading so the block loads at its nested level.
            this.Content.Level = this.Level + 1;
            this.Content.Load(i_Node);
        }
        #endregion

        #region Perform
        public void Perform(int i_Width)
        {
            int l_Width = i_Width;

            // setup size depending on marquee
            if (this.Marquee != null)
                l_Width -= 8;

            // setup Width
            this.Content.Perform(l_Width);
            this.Area.Width = l_Width;
            this.Area.Height = this.Content.TextArea.Height;
            if (this.Marquee != null)
                this.Marquee.Arrange(this.Area.Height);
        }

        public void Posionate(int i_Left, int i_Top)
        {
            this.Area.Left = i_Left;
            this.Area.Top = i_Top;
            this.Content.Posionate(i_Left, i_Top);
        }

        public void WriteRSText()
        {
            this.Content.WriteRSText(0, 0);
        }
        #endregion
    }
}
