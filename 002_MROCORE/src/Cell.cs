using System;
using System.Xml;


namespace MRO.CORE
{
    public class Cell
    {
        public int Column = 1;
        public int Row = 1;
        public int ColumnSpan = 1;
        public int RowSpan = 1;

        public int Level = 0;
        public Block Content = new Block();

        public bool isColumnSpawned = false;
        public bool isRowSpawned = false;

        public void Load(XmlNode i_Node)
        {
            // Missing "col", "nbcol" or "nbrow" attributes go through Convert.ToInt32; Row is
            // never read here, so it stays 1 unless set elsewhere.
            this.Column = Convert.ToInt32(TextTools.GetAttribute(i_Node, "col"));
            this.ColumnSpan = Convert.ToInt32(TextTools.GetAttribute(i_Node, "nbcol"));
            this.RowSpan = Convert.ToInt32(TextTools.GetAttribute(i_Node, "nbrow"));
            this.Content.Load(i_Node);
        }

        public void WriteRSText()
        {
            // Spans are passed as extra cells beyond the first, so a 1x1 cell passes 0, 0.
            Content.WriteRSText(ColumnSpan - 1, RowSpan - 1);
        }
    }
}
