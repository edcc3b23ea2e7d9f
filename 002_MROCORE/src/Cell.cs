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
            // A missing "col" attribute goes through Convert.ToInt32; missing "nbcol" or "nbrow"
            // keep the default span of 1. Row is never read here, so it stays 1 unless set elsewhere.
            this.Column = Convert.ToInt32(TextTools.GetAttribute(i_Node, "col"));
            string colSpan = TextTools.GetAttribute(i_Node, "nbcol");
            if (!String.IsNullOrEmpty(colSpan)) this.ColumnSpan = Convert.ToInt32(colSpan);
            string rowSpan = TextTools.GetAttribute(i_Node, "nbrow");
            if (!String.IsNullOrEmpty(rowSpan)) this.RowSpan = Convert.ToInt32(rowSpan);
            this.Content.Load(i_Node);
        }

        public void WriteRSText()
        {
            // Spans are passed as extra cells beyond the first, so a 1x1 cell passes 0, 0.
            Content.WriteRSText(ColumnSpan - 1, RowSpan - 1);
        }
    }
}
