/*
 * Holds one table row. Load fills one cell per spec column, replaces cells with the row's CELL
 * nodes and keeps an optional ACTION. Posionate records the row's position and places its marquee.
 * WriteRSText emits the marquee and, when the row has an action, a clickable row covering its
 * area. SubTable, RowNumber and Level must be set before Load, and the Area size before Posionate.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class Row
    {
        public int RowNumber;
        public int Level;
        public List<Cell> Cells = new List<Cell>();
        public Area Area = new Area();
        public int Range;
        public Marquee Marquee;
        public SubTable SubTable;
        public TalledorAction Action;
        public string Tag = "";
        public bool isRevised = false;
        public bool isCocRevised = false;

        public void Load(XmlNode i_Node)
        {
            // Range is a fixed offset that lifts the action row's ZOrder above the row level:
            // Level 2 gives 7.
            this.Range = 5;
            // The column count comes from the parent table's spec, so SubTable has to be set
            // already.
            int l_ColumnCount = this.SubTable.Table.Spec.Widths.Count;
            this.Tag = TextTools.GetAttribute(i_Node, "key");
            
            // Columns without a CELL node keep a blank cell with the default block style and no
            // border.
            for (int i = 0; i < l_ColumnCount; i++)
            {
                Cell iCell = new Cell();
                iCell.Level = this.Level + 1;
                iCell.Content.Level = this.Level + 2;
                iCell.Content.Style = StylesManager_Block.GetStyle("default");
                iCell.Column = i + 1;
                iCell.Row = this.RowNumber;

                iCell.Content.BorderMode = Block.BORDER_DISABLED;
                this.Cells.Add(iCell);
            }
            foreach (XmlNode mNode in i_Node.ChildNodes)
            {
                switch (mNode.Name)
                {
                    case "ACTION":
                        this.Action = new TalledorAction();
                        this.Action.Name = TextTools.GetAttribute(mNode, "name");
                        this.Action.Process = TextTools.GetAttribute(mNode, "process");
                        this.Action.SenderId = TextTools.GetAttribute(mNode, "senderid");
                        break;
                    case "CELL":
                        Cell jCell = new Cell();
                        jCell.Level = this.Level + 1;
                        jCell.Content.Level = this.Level + 2;
                        jCell.Load(mNode);
                        jCell.Row = RowNumber;
                        // A CELL replaces the placeholder at its 1-based Column, so a later
                        // duplicate wins. A column outside 1 to the column count makes the list
                        // index throw.
                        this.Cells[jCell.Column - 1] = jCell;
                        break;
                }
            }
        }
        public void Posionate(int i_Left, int i_Top)
        {
            this.Area.Left = i_Left;
            this.Area.Top = i_Top;
            if (this.Marquee != null)
            {
                // The marquee sits 11 units to the left of the row. Its height follows
                // Area.Height, which has to be set before this call.
                this.Marquee.Posionate(i_Left - 5 - 6, i_Top);
                this.Marquee.Arrange(this.Area.Height);
            }
        }
        public void WriteRSText()
        {
            if (this.Marquee != null)
                this.Marquee.WriteRSText();

            if (this.Action != null)
            {
                ROW_Text row_Text = new ROW_Text();

                row_Text.Style = "";
                row_Text.TextAlign = 0;
                row_Text.FontSize = 1;
                row_Text.FontStyle = 1;
                row_Text.ForeColor = "255255255";
                row_Text.Caption = "";
                row_Text.BackColor = "239127026";
                row_Text.BackgroundType = 0;
                row_Text.Fontname = "Arial";
                // The clickable overlay sits Range levels above the row's own level.
                row_Text.ZOrder = this.Level + this.Range;
                row_Text.Left = this.Area.Left;
                row_Text.Top = this.Area.Top;
                row_Text.Width = this.Area.Width;
                row_Text.Height = this.Area.Height;
                row_Text.Action = this.Action.Name;
                row_Text.Process = this.Action.Process;
                // SenderId must parse as an integer.
                row_Text.SenderID = int.Parse(this.Action.SenderId);
                row_Text.Visible = true;

                Recordsets.RecordsetText.Rows.Add(row_Text);
            }
        }
    }
}
