/*
 * Lays out simple tables as positioned text records: a table splits its width into column widths,
 * rows hold cells, and cells turn into ROW_Text entries in Recordsets.RecordsetText. Build a table
 * with one of the constructors, optionally call SetStyles, add rows with AddRow or
 * AddApplicabilityRow, then call Perform. Perform is what places everything. It walks the rows
 * from m_Top downward, each row performs its cells at the same top and stretches them to the
 * tallest one, and each cell writes its records. A cell can hold text, an S1000D_ELEMENT or a
 * nested S1000D_SimpleTable.
 */
namespace MRO.CORE
{
    #region using directives
    using System;
    using System.Collections.Generic;
    using System.Linq;
    #endregion

    public class S1000D_SimpleTable
    {
        private int m_Top;
        private int m_Left;
        private int m_TableWidth;

        public List<S1000D_SimpleRow> Rows
        {
            get { return m_Rows; }
        }
        private List<S1000D_SimpleRow> m_Rows = new List<S1000D_SimpleRow>();
        /// <summary>
        /// Pixel width of each column. Its count caps how many contents AddRow turns into cells.
        /// </summary>
        private List<int> m_ColSpec = new List<int>();

        /// <summary>
        /// Per-column styles used when a row is added with S1000D_StyleEnum.Default.
        /// </summary>
        private List<S1000D_StyleEnum> m_Styles = new List<S1000D_StyleEnum>();

        public S1000D_SimpleTable(int i_Top, int i_Left, int i_Width, int i_NbCols)
        {
            m_Top     = i_Top;
            
            // When MRO_CONTEXT.IsAPJC is set, the caller's left and width are ignored and the
            // current data module's working area is used instead.
            if (MRO_CONTEXT.IsAPJC)
            {
                m_Left = MRO_CONTEXT.CurrentDataModule.WorkingArea.Left;
                m_TableWidth = MRO_CONTEXT.CurrentDataModule.WorkingArea.Width;
            }
            else
            {
               m_Left    = i_Left;
               m_TableWidth = i_Width;
            }

            int l_TotalWidth = 0;
            // Every column gets an equal integer share, e.g. a width of 100 over 3 columns gives
            // 33 each. An i_NbCols of zero throws a DivideByZeroException.
            int l_PPC        = m_TableWidth / i_NbCols;

            for (int l_Ndx = 0; l_Ndx < i_NbCols; l_Ndx++)
            {
                m_ColSpec.Add(l_PPC);
                l_TotalWidth += l_PPC;
            }

            if (l_TotalWidth != l_PPC * i_NbCols)
            {
                m_ColSpec[i_NbCols - 1] += (l_TotalWidth - l_PPC * i_NbCols);
            }
        }

        public S1000D_SimpleTable(int i_Top, int i_Left, int i_Width, List<double> i_ColSpec)
        {
            m_Top          = i_Top;

            if (MRO_CONTEXT.IsAPJC)
            {
                m_Left = MRO_CONTEXT.CurrentDataModule.WorkingArea.Left;
                m_TableWidth = MRO_CONTEXT.CurrentDataModule.WorkingArea.Width;
            }
            else
            {
                m_Left = i_Left;
                m_TableWidth = i_Width;
            }

            double l_TotalSpec = 0;

            foreach (double l_ColSpec in i_ColSpec)
            {
                l_TotalSpec += l_ColSpec;
            }

            // The table width is divided by the sum of the weights, so the weights act as
            // proportions, not pixels.
            double l_PPU        = m_TableWidth / l_TotalSpec;
            int    l_prevWidth = m_TableWidth;

            // Every column but the last is truncated to an int, and the last takes whatever width
            // is left, so the widths add up to m_TableWidth. Example: width 100 and weights
            // [1,1,1] give a unit of 33.33, so the widths are 33, 33 and 34.
            for (int l_Ndx = 0; l_Ndx < i_ColSpec.Count; l_Ndx++)
            {
                int l_Width = l_prevWidth;

                if (l_Ndx < i_ColSpec.Count - 1)
                {
                    l_Width     = (int)(i_ColSpec[l_Ndx] * l_PPU);
                    l_prevWidth -= l_Width;
                }

                m_ColSpec.Add(l_Width);
            }
        }
        
        public S1000D_SimpleTable(int i_Top, int i_Left, List<int> i_ColSpec)
        {
            m_Top = i_Top;

            // In IsAPJC mode the integer widths are rescaled to the working area, using the same
            // proportional split as the double-weight constructor.
            if (MRO_CONTEXT.IsAPJC)
            {
                m_Left = MRO_CONTEXT.CurrentDataModule.WorkingArea.Left;
                m_TableWidth = MRO_CONTEXT.CurrentDataModule.WorkingArea.Width;

                double l_TotalSpec = 0;

                foreach (int l_ColSpec in i_ColSpec)
                {
                    double l_Temp = l_ColSpec;
                    l_TotalSpec += l_Temp;
                }
                double l_PPU = m_TableWidth / l_TotalSpec;
                int l_prevWidth = m_TableWidth;

                for (int l_Ndx = 0; l_Ndx < i_ColSpec.Count; l_Ndx++)
                {
                    int l_Width = l_prevWidth;

                    if (l_Ndx < i_ColSpec.Count - 1)
                    {
                        l_Width = (int)(i_ColSpec[l_Ndx] * l_PPU);
                        l_prevWidth -= l_Width;
                    }

                    m_ColSpec.Add(l_Width);
                }
            }
            else
            {
                m_Left = i_Left;
                // Outside IsAPJC mode the widths are used as given, and the table width is their
                // sum.
                foreach (int l_ColSpec in i_ColSpec)
                {
                    m_ColSpec.Add(l_ColSpec);
                    m_TableWidth += l_ColSpec;
                }
            }
        }

        public void SetStyles(List<S1000D_StyleEnum> i_Styles)
        {
            // The styles are copied into the table's own list, so later changes to the caller's
            // list have no effect.
            m_Styles.Clear();
            foreach (S1000D_StyleEnum l_Style in i_Styles)
            {
                m_Styles.Add(l_Style);
            }
        }

        public void AddRow(S1000D_StyleEnum i_Style, List<string> i_Contents, bool i_isRevMarked = false)
        {
            // The strings are passed on as objects so that the cell constructor stores each one as
            // text.
            List<object> l_Contents = new List<object>();
            foreach (string l_Content in i_Contents)
            {
                l_Contents.Add(l_Content);
            }

            AddRow(i_Style, l_Contents, i_isRevMarked);
        }

        public void AddRow(S1000D_StyleEnum i_Style, List<object> i_Contents, bool i_isRevMarked = false)
        {
            int l_NbCol = i_Contents.Count;

            // Contents beyond the column count are dropped. If there are fewer contents than
            // columns, only those leading columns get cells.
            if (l_NbCol > m_ColSpec.Count)
            {
                l_NbCol = m_ColSpec.Count;
            }

            int l_Left = m_Left;

            S1000D_SimpleRow l_Row = new S1000D_SimpleRow();

            for (int l_Ndx = 0; l_Ndx < l_NbCol; l_Ndx++)
            {
                S1000D_StyleEnum l_Style = i_Style;

                if (l_Style == S1000D_StyleEnum.Default)
                {
                    if (l_Ndx < m_Styles.Count)
                    {
                        l_Style = m_Styles[l_Ndx];
                    }
                    else
                    {
                        l_Style = S1000D_StyleEnum.Cell_Standard;
                    }
                }

                int l_CellLeft = l_Left;
                int l_CellWidth = m_ColSpec[l_Ndx];
                // Outside print mode, neighbouring cells are widened so they overlap by one pixel,
                // while l_Left still advances by the unadjusted width. Example: widths [30,40,30]
                // from left 10 give cells at 10/31, 39/42 and 79/31. A single-column row takes
                // only the first branch.
                if (!MRO_CONTEXT.DU_Print)
                {
                    if (l_Ndx == 0)
                    {
                        l_CellWidth++;
                    }
                    else if (l_Ndx == l_NbCol - 1)
                    {
                        l_CellLeft--;
                        l_CellWidth++;
                    }
                    else
                    {
                        l_CellLeft--;
                        l_CellWidth += 2;
                    }
                }

                l_Row.Cells.Add(new S1000D_SimpleCell(l_Style, i_Contents[l_Ndx], l_CellLeft, l_CellWidth));
                l_Left += m_ColSpec[l_Ndx];
            }

            l_Row.isRevMarked = i_isRevMarked;
            m_Rows.Add(l_Row);
        }

        public int AddApplicabilityRow(string i_ApplicText,bool i_isRevMarked=false)
        {
            // An empty applicability text adds no row and returns 0.
            if (i_ApplicText == "") { return 0; }
            S1000D_SimpleRow l_Row = new S1000D_SimpleRow();
            // The cell spans the whole table width and gets the column count, which sends its
            // Perform into the applicability branch.
            S1000D_SimpleCell applicCell = new S1000D_SimpleCell(S1000D_StyleEnum.Applic,   i_ApplicText,                     m_Left, m_TableWidth,m_ColSpec.Count);
            applicCell.ApplicRow=true;
            l_Row.Cells.Add(applicCell);
            l_Row.isRevMarked = i_isRevMarked;

            m_Rows.Add(l_Row);
            return l_Row.Height;
        }

        public int Perform(S1000D_DM i_DUContext = null )
        {
            // Remembers where this table's records start, so that only its records are retagged
            // below.
            int l_TableStart = Recordsets.RecordsetText.Rows.Count;

            int l_Ndx = m_Top;
            // Each row's Perform returns the top for the next row, so the rows stack vertically.
            foreach (S1000D_SimpleRow l_Row in m_Rows)
            {
                l_Ndx = l_Row.Perform(l_Ndx, i_DUContext);
            }

            // When a TableId is set, every record produced since l_TableStart is marked as Header.
            // This includes records from nested tables.
            if (MRO_CONTEXT.TableId != "")
            {
                for (int l_Ndx1 = l_TableStart; l_Ndx1 < Recordsets.RecordsetText.Rows.Count; l_Ndx1++)
                {
                    Recordsets.RecordsetText.Rows[l_Ndx1].TableMode = TableModeEnum.Header;
                }
            }

            // Returns the vertical position just below the last row.
            return l_Ndx;
        }

        public bool AddCellDesignation(S1000D_SimpleCell i_cell, S1000D_LINK i_Link)
        {
            // With a link, a blank record is laid over the cell one z-level above it and carries
            // the link's action, process and sender. Without a link, nothing is added and the
            // method returns false.
            if (i_Link != null)
                {
               ROW_Text l_Row = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, " ", i_cell.Top, i_cell.Left, i_cell.Width, i_cell.ZOrder + 1);
                l_Row.Width = i_cell.Width;
                l_Row.Height = i_cell.Height;
                l_Row.Action = i_Link.Action;
                l_Row.Process = i_Link.ProcessName;
                l_Row.SenderID = i_Link.SenderId;
                Recordsets.RecordsetText.S1000D_AddRow(l_Row);
                return true;
                }
            return false;
        }
    }

    public class S1000D_SimpleRow
    {
        private bool m_isRevMarked;
        private int m_Top;
        private int m_Height;

        public List<S1000D_SimpleCell> Cells
        {
            get { return m_Cells; }
        }

        public bool isRevMarked
        {
            get { return m_isRevMarked; }
            set
            {
                m_isRevMarked = value;
            }

        }
        public int Top
        {
            get { return m_Top; }
        }

        public int Height
        {
            get { return m_Height; }
        }


        public S1000D_SimpleRow()
        {

        }
        private List<S1000D_SimpleCell> m_Cells = new List<S1000D_SimpleCell>();

        /// <summary>
        /// Each cell is performed at the same top. The row's height becomes the tallest cell's
        /// height, and then every cell record is stretched to that height.
        /// </summary>
        public int Perform(int i_Top,S1000D_DM i_DUContext)
        {
            m_Top = i_Top;

            List<ROW_Text> l_Rows = new List<ROW_Text>();
            
            foreach (S1000D_SimpleCell l_Cell in m_Cells)
            {
                ROW_Text l_Row = l_Cell.Perform(i_Top, i_DUContext);

                if (l_Row.Height > m_Height)
                {
                    m_Height = l_Row.Height;
                }

                l_Rows.Add(l_Row);
            }

            foreach (ROW_Text l_Row in l_Rows)
            {
                l_Row.Height = m_Height;
            }

            if (isRevMarked)
            {
                // The revision mark covers the row's final top and height, so it is drawn only
                // after the heights are settled.
                Recordsets.RecordsetText.S1000D_AddRevMark(this.Top, this.Height);
            }

            // In print mode, rows follow each other exactly. Otherwise the next row starts 2
            // pixels higher so their borders overlap. Example: top 100 and cell heights 20 and 35
            // give 135 in print mode and 133 otherwise.
            if (MRO_CONTEXT.DU_Print)
            {
                return i_Top + m_Height;
            }
            return i_Top + m_Height - 2;
        }
    }

    public class S1000D_SimpleCell
    {
        private int              m_Left;
        private int              m_Width;
        private int              m_Top;
        private int              m_Height;
        private int              m_Zorder;
        private string           m_Text;
        private object           m_Element;
        private S1000D_StyleEnum m_Style = S1000D_StyleEnum.Default;
        /// <summary>
        /// The record produced by the most recent Perform.
        /// </summary>
        public ROW_Text          RowTextCell;
        /// <summary>
        /// Set by AddApplicabilityRow. Together with a non-zero m_nbCol it selects the
        /// applicability layout.
        /// </summary>
        public bool              ApplicRow;
        private int              m_nbCol;
        
        public bool isValid
        {
            // Content that is neither a string, an S1000D_ELEMENT nor a S1000D_SimpleTable leaves
            // both fields null, and the cell is then invalid.
            get { return (m_Text != null) || (m_Element != null); }
        }
        public int Left
        {
            get { return m_Left; }
        }
        public int Width
        {
            get { return m_Width; }
        }
        public int Top
        {
            get { return m_Top; }
        }
        public int Bottom
        {
            get { return m_Top + m_Height; }
        }
        public int Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }
        public int ZOrder
        {
            get { return m_Zorder; }
            set { m_Zorder = value; }
        }

        public S1000D_SimpleCell(S1000D_StyleEnum i_Style, object i_Content, int i_Left, int i_Width,int i_nbCol=0)
        {
            if (i_Content is string)
            {
                m_Text = i_Content.ToString();
                // An empty string is replaced by a single space, so the cell still gets a text
                // record.
                if (m_Text == "")
                {
                    m_Text = " ";
                }
            }
            else if(i_Content is S1000D_ELEMENT)
            {
                m_Element = (S1000D_ELEMENT)i_Content;
            }
            else if(i_Content is S1000D_SimpleTable)
            {
                m_Element = (S1000D_SimpleTable)i_Content;
            }
            m_Style = i_Style;
            m_Left  = i_Left;
            m_Width = i_Width;
            // Zero, the default, marks an ordinary cell. AddApplicabilityRow passes the table's
            // column count.
            m_nbCol = i_nbCol;
        }

        public ROW_Text Perform(int i_Top,S1000D_DM i_DUContext)
        {
            m_Top = i_Top;
            
            // The inner padding is 5. It is halved by integer division to 2 when the style's
            // FontStyle has neither bit 32 nor bit 128 set (mask 160).
            int l_Offset = 5;
            
            if ((S1000D_StylesManager.Styles[m_Style].FontStyle & 160) == 0)
            {
                l_Offset /= 2;
            }

            if ((ApplicRow == true && (m_nbCol != 0)))
            {
                // The applicability record is inset by 5 at the top, narrowed by 10, placed at
                // z-order 30 and spans m_nbCol - 1 extra columns. Its height is increased by 5.
                RowTextCell = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Cell_Applic,m_Text, i_Top + 5, m_Left, m_Width - 10, 30);
                RowTextCell.SplittedCaption = m_Text;
                RowTextCell.ColSpanRange = m_nbCol - 1;
                RowTextCell.Height = RowTextCell.Height + 5;
                m_Zorder = RowTextCell.ZOrder;
                m_Height        = RowTextCell.Height;
                return RowTextCell;
            }
            if (m_Text != null)
            {
                // The text is laid out 10 pixels narrower and shifted down by the padding. The
                // record is then widened back to the full cell width and grown by the padding on
                // both sides. Example: padding 5 and text height 20 give 30.
                RowTextCell = Recordsets.RecordsetText.S1000D_AddRow(m_Style, m_Text, i_Top + l_Offset, m_Left, m_Width - 10, 0);
                RowTextCell.Height = RowTextCell.Height + 2 * l_Offset;
                RowTextCell.Width = m_Width;

                m_Zorder = RowTextCell.ZOrder;
                m_Height = RowTextCell.Height;
                return RowTextCell;
            }

            // Without a data module context or an element, a blank full-size placeholder record
            // keeps the cell's place in the row.
            if (i_DUContext == null || m_Element == null)
            {
                RowTextCell = Recordsets.RecordsetText.S1000D_AddRow(m_Style,  " ", i_Top, m_Left, m_Width, -1); 
                
                m_Zorder = RowTextCell.ZOrder;
                m_Height = RowTextCell.Height;
                return RowTextCell;
            }

            int l_Bottom = i_Top;

            if (m_Element is S1000D_ELEMENT)
            {
                // The element is performed inside the cell, inset by padding + 2 at the top and 5
                // at each side. Its return value is taken as its bottom.
                l_Bottom = ((S1000D_ELEMENT)m_Element).Perform(i_Top + l_Offset + 2, m_Left + 5, m_Width - 10);
            }
            else if(m_Element is S1000D_SimpleTable)
            {
                // A nested table is placed at the top given to its own constructor, not at this
                // cell's top.
                l_Bottom = ((S1000D_SimpleTable)m_Element).Perform(i_DUContext);
            }
            else
            {
                RowTextCell = Recordsets.RecordsetText.S1000D_AddRow(m_Style, " ", i_Top, m_Left, m_Width, -1); 
               
                m_Zorder = RowTextCell.ZOrder;
                m_Height = RowTextCell.Height;
                return RowTextCell;
            }

            // A blank background record reaches from 5 below the top to 5 below the content.
            // Example: top 100 and bottom 160 give a height of 65.
            RowTextCell = Recordsets.RecordsetText.S1000D_AddRow(m_Style, " ", i_Top + 5, m_Left, m_Width, -1);
            RowTextCell.Height = l_Bottom + 5 - i_Top;
            RowTextCell.Width = m_Width;

            m_Zorder = RowTextCell.ZOrder;
            m_Height = RowTextCell.Height;
            return RowTextCell;
        }
    }
}
