/*
 * Builds one section of a table (the rows of a HEAD, BODY or FOOT element) from XML, then sizes
 * and places it. Load turns each ROW or non-empty MARQUEE child into a Row with a 1-based number,
 * and carries revision markers onto the row they precede or contain. It then sets border bits on
 * every cell, spreading style and borders across merged cells. Perform must follow Load: it widens
 * each cell over the columns it spans, grows row heights until every row-spanning cell fits, and
 * totals the section height. Posionate then stacks the rows from a top coordinate and emits
 * revision ranges, and WriteRSText writes the marquee and every cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Holds the rows in document order, so Rows[k] is the row numbered k+1; the span code indexes
    /// both Rows and each row's Cells by (number - 1).
    /// </summary>
    public class SubTable
    {
        public List<Row> Rows = new List<Row>();
        public Area Area = new Area();
        /// <summary>
        /// Nesting depth; rows and marquees created by Load get Level + 1.
        /// </summary>
        public int Level;
        /// <summary>
        /// Optional frame; when set, Perform arranges it to the section height and Posionate draws
        /// it and shifts the rows 8 units right.
        /// </summary>
        public Marquee Marquee;
        /// <summary>
        /// Owning table; must be set before Load and Perform, which read its Spec column count and
        /// column widths.
        /// </summary>
        public Table Table;

        public void Load(XmlNode i_Node)
        {
            #region
                       
            // Revision flags apply to the next ROW only: a REVST or COCST sibling sets them, a ROW
            // also sets them when it contains such a marker, and both are cleared after each ROW
            // is built.
            bool isRow_RevStartTree = false;
            bool isRow_CocRevStartTree = false;
            //Parcourt les noeuds pour creer les ROW
            int maxRowNumber = 0;
            // Row numbers start at 1 and are shared by ROW and MARQUEE children; maxRowNumber
            // records the highest number given to a ROW and marks the bottom edge in the border
            // pass.
            int rowNumber = 1;
            foreach (XmlNode node in i_Node.ChildNodes)
            {
                switch (node.Name)
                {
                    case "REVST"://Revisions
                        {
                            isRow_RevStartTree = true;
                            break;
                        }
                    case "COCST"://Coc Revisions
                        {
                            isRow_CocRevStartTree = true;
                            break;
                        }
                    case "ROW":
                        {
                            if (isRow_RevStartTree == false)
                            {
                                // Searches the whole subtree of the row, so a marker nested inside
                                // a cell still flags this row.
                                if (node.SelectSingleNode("descendant::REVST") != null)
                                {
                                    isRow_RevStartTree = true;
                                }
                            }
                            if (isRow_CocRevStartTree == false)
                            {
                                if (node.SelectSingleNode("descendant::COCST") != null)
                                {
                                    isRow_CocRevStartTree = true;
                                }
                            }
                            
                            // Number, level, flags and owner are set before row.Load so they are
                            // in place when it runs.
                            Row row = new Row();                            
                            row.isRevised = isRow_RevStartTree;
                            row.isCocRevised = isRow_CocRevStartTree;
                            row.Level = Level + 1;
                            row.RowNumber = rowNumber;
                            row.SubTable = this;
                            row.Load(node);
                            Rows.Add(row);
                            if (rowNumber > maxRowNumber) maxRowNumber = rowNumber;
                            rowNumber++;
                            isRow_RevStartTree = false;
                            isRow_CocRevStartTree = false;
                            break;
                        }
                    case "MARQUEE":
                        {
                            // Empty MARQUEE elements are ignored; otherwise the marquee's loaded
                            // Content is cast to a Row and added like any other row, taking the
                            // current row number.
                            if (node.ChildNodes.Count > 0)
                            {
                                Marquee marquee = new Marquee();
                                marquee.Level = Level + 1;
                                marquee.RowNumber = rowNumber;
                                marquee.Parent = this;
                                marquee.Load(node);
                                Row mRow = (Row)marquee.Content;
                                
                                Rows.Add(mRow);
                                rowNumber++;
                            }
                            break;
                        }
                }
            }
            #endregion
            #region
            //Inserts bordures
            foreach (Row row in Rows)
            {
                // Cells are visited row by row, left to right, so the isColumnSpawned and
                // isRowSpawned flags that an origin sets on cells to its right or below are in
                // place before those cells are reached, and a covered cell skips the matching span
                // block. Outer edges come first: row 1 gets a top border, the highest ROW number a
                // bottom border, column 1 a left border and the column equal to Spec.Widths.Count
                // a right border. Borders are OR-ed bits, so marks from several steps add up and
                // none is cleared.
                foreach (Cell cell in row.Cells)
                {
                    //Bordure haut
                    if (cell.Row == 1)
                        cell.Content.BorderMode |= Block.BORDER_TOP;
                    //Bordure bas
                    if (cell.Row == maxRowNumber)
                        cell.Content.BorderMode |= Block.BORDER_BOTTOM;
                    //Bordure gauche
                    if (cell.Column == 1)
                        cell.Content.BorderMode |= Block.BORDER_LEFT;
                    //Bordure droite:
                    if (cell.Column == Table.Spec.Widths.Count)
                        cell.Content.BorderMode |= Block.BORDER_RIGHT;
                    //Bordure "CollSpan"
                    if (!cell.isColumnSpawned)
                    {
                        // Zero-based index of the last column the cell covers: Column 2 with
                        // ColumnSpan 3 gives 3, the fourth column. With ColumnSpan 1 it is the
                        // cell's own index, so an unmerged cell gets both side borders. The
                        // indexing assumes each row's Cells holds one entry per column, in column
                        // order.
                        int mEndColumn = cell.Column + cell.ColumnSpan - 2;
                        cell.Content.BorderMode |= Block.BORDER_LEFT;
                        Rows[cell.Row - 1].Cells[mEndColumn].Content.BorderMode |= Block.BORDER_RIGHT;
                        if (cell.RowSpan > 1)
                        {
                            // For each row below the origin within its RowSpan, the cell in the
                            // same column is marked as covered and takes the origin's style and a
                            // left border, and the cell under the last spanned column takes a
                            // right border, so the merged block is outlined on both sides.
                            for (int i = 1; i < cell.RowSpan; i++)
                            {
                                Rows[cell.Row - 1 + i].Cells[cell.Column - 1].isRowSpawned = true;
                                Rows[cell.Row - 1 + i].Cells[cell.Column - 1].Content.BorderMode |= Block.BORDER_LEFT;
                                Rows[cell.Row - 1 + i].Cells[cell.Column - 1].Content.StyleId = cell.Content.StyleId;
                                Rows[cell.Row - 1 + i].Cells[cell.Column - 1].Content.Style = cell.Content.Style;
                                Rows[cell.Row - 1 + i].Cells[mEndColumn].Content.BorderMode |= Block.BORDER_RIGHT;
                            }
                        }
                    }
                    //Bordure "RowSpan"
                    if (!cell.isRowSpawned)
                    {
                        // Zero-based index of the last row the cell covers: Row 3 with RowSpan 2
                        // gives 3, the fourth row. With RowSpan 1 it is the cell's own row, so an
                        // unmerged cell also gets a bottom border.
                        int mEndRow = cell.Row + cell.RowSpan - 2;
                        cell.Content.BorderMode |= Block.BORDER_TOP;
                        Rows[mEndRow].Cells[cell.Column - 1].Content.BorderMode |= Block.BORDER_BOTTOM;
                        if (cell.ColumnSpan > 1)
                        {
                            // Cells to the right within the ColumnSpan are marked as covered and
                            // take the origin's style and a top border, and the cells in the last
                            // spanned row take a bottom border.
                            for (int i = 1; i < cell.ColumnSpan; i++)
                            {
                                Rows[cell.Row - 1].Cells[cell.Column - 1 + i].isColumnSpawned = true;
                                Rows[cell.Row - 1].Cells[cell.Column - 1 + i].Content.BorderMode |= Block.BORDER_TOP;
                                Rows[cell.Row - 1].Cells[cell.Column - 1 + i].Content.StyleId = cell.Content.StyleId;
                                Rows[cell.Row - 1].Cells[cell.Column - 1 + i].Content.Style = cell.Content.Style;
                                Rows[mEndRow].Cells[cell.Column - 1 + i].Content.BorderMode |= Block.BORDER_BOTTOM;
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Lays the section out to width l_Width; Table.Spec.CellsWidths must already be computed,
        /// since every cell width is read from it.
        /// </summary>
        public void Perform(int l_Width)
        {
            #region
            Area.Width = l_Width;
            //Aligne sur les lignes
            foreach (Row row in Rows)
            {
                row.Area.Width = l_Width;
                foreach (Cell cell in row.Cells)
                {
                    // A cell's width is the sum of the widths of the columns it spans: Column 2
                    // with ColumnSpan 2 adds CellsWidths[1] and CellsWidths[2]. The text area
                    // width is then forced to that sum.
                    int mWidth = Table.Spec.CellsWidths[cell.Column - 1];
                    for (int i = cell.Column; i <= cell.Column + cell.ColumnSpan - 2; i++)
                    {
                        mWidth += Table.Spec.CellsWidths[i];
                    }
                    cell.Content.Perform(mWidth);
                    cell.Content.TextArea.Width = mWidth;
                    // Only single-row cells set a row's height here; cells spanning several rows
                    // are fitted by the loop below.
                    if (cell.RowSpan == 1)
                    {
                        row.Area.Height = Math.Max(row.Area.Height, cell.Content.TextArea.Height);
                    }
                }
            }

            //Insert les cellules dans un dictionnaire pour pouvoir faire les calculs
            Dictionary<int, Dictionary<int, List<Cell>>> cellsAll = new Dictionary<int, Dictionary<int, List<Cell>>>();
            //Prime clef contenant le numero de ligne
            for (int i = 0; i < Rows.Count; i++)
            {
                // Index from row number (1-based) to RowSpan to the cells starting in that row
                // with that span; every row number gets an entry, even a row with no cells.
                cellsAll.Add(i + 1, new Dictionary<int, List<Cell>>());
            }

            //Insertion des cellules
            foreach (Row row in Rows)
            {
                foreach (Cell cell in row.Cells)
                {
                    if (!cellsAll[cell.Row].ContainsKey(cell.RowSpan))
                        cellsAll[cell.Row].Add(cell.RowSpan, new List<Cell>());

                    cellsAll[cell.Row][cell.RowSpan].Add(cell);
                }
            }
            //Uniformisation des lignes avec RowSpan            
            bool isOnGoing = true;
            // Repeats until no multi-row cell is taller than the rows it covers. Each shortfall is
            // split evenly over the spanned rows, at least 1 per row, and added to the row heights
            // and their single-row cells; a delta of 10 over RowSpan 2 adds 5 to each row.
            // Convert.ToInt32 rounds halves to even, so a share can come out short, and a later
            // pass covers the rest. Each pass that finds a shortfall adds at least 1 per row, so
            // the loop ends.
            while (isOnGoing)
            {
                isOnGoing = false;
                foreach (int line in cellsAll.Keys)
                {
                    foreach (int rowSpan in cellsAll[line].Keys)
                    {
                        if (rowSpan > 1)
                        {
                            foreach (Cell cell in cellsAll[line][rowSpan])
                            {
                                int hCalculee = 0;
                                //Calcule la hauteur actuelle de toutes les cellules fusionnees
                                for (int i = cell.Row; i < cell.Row + cell.RowSpan; i++)
                                {
                                    hCalculee += Rows[i - 1].Area.Height;
                                }
                                //Calcule du delta
                                int delta = cell.Content.TextArea.Height - hCalculee;
                                if (delta > 0)//On ajoute de la hauteur aux rows fusionnee
                                {
                                    isOnGoing = true;
                                    for (int j = line; j < line + rowSpan; j++)
                                    {
                                        // Reads the single-row cells of each spanned row, so every
                                        // such row needs at least one cell with RowSpan 1, or the
                                        // dictionary lookup throws KeyNotFoundException.
                                        foreach (Cell c in cellsAll[j][1])
                                        {
                                            c.Content.TextArea.Height = Convert.ToInt32(c.Content.TextArea.Height + Math.Max((double)delta / (double)rowSpan, 1));
                                        }
                                        Rows[j - 1].Area.Height = Convert.ToInt32(Rows[j - 1].Area.Height + Math.Max((double)delta / (double)rowSpan, 1));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            //Mise en forme des cellules fusionnee
            foreach (Row row in Rows)
            {
                foreach (Cell cell in row.Cells)
                {
                    // Every cell's text height is reset to the summed height of the rows it spans,
                    // so merged cells fill their block and single-row cells match their final row
                    // height.
                    int h = Rows[cell.Row - 1].Area.Height;
                    for (int i = cell.Row; i <= cell.Row + cell.RowSpan - 2; i++)
                    {
                        h += Rows[i].Area.Height;
                    }
                    cell.Content.TextArea.Height = h;
                }
            }

            //Calcul de la hauteur totale
            Area.Height = 0;
            foreach (Row row in Rows)
            {
                Area.Height += row.Area.Height;
            }

            // The marquee is sized only once the total height is known.
            if (Marquee != null) Marquee.Arrange(Area.Height);
            #endregion
        }

        /// <summary>
        /// Places the section with its top-left at (i_Left, i_Top); Perform must have run, because
        /// positions come from row heights and column widths.
        /// </summary>
        public void Posionate(int i_Left, int i_Top)
        {
            #region
            Area.Left = i_Left;
            Area.Top = i_Top;
            if (Marquee != null)
            {
                // The marquee sits at the original left edge and the content moves 8 units right
                // to clear it; Table.Perform takes 8 off the width when a section has a marquee.
                Marquee.Posionate(i_Left, i_Top);
                //Decalage spacieux entre marquee et contenu du tableau
                Area.Left += 5 + 3;
            }
            int mCursor = i_Top;
            foreach (Row row in Rows)
            {
                row.Posionate(Area.Left, mCursor);
                foreach (Cell cell in row.Cells)
                {
                    // A cell's left is the content left plus the widths of all earlier columns,
                    // and its top is i_Top plus the heights of all earlier rows: a cell at Column
                    // 3, Row 2 sits at Area.Left + CellsWidths[0] + CellsWidths[1] and i_Top +
                    // Rows[0].Area.Height.
                    int mProvColonne = Area.Left;
                    for (int i = 0; i <= cell.Column - 2; i++)
                    {
                        mProvColonne += Table.Spec.CellsWidths[i];
                    }
                    int mProvligne = i_Top;
                    for (int i = 0; i <= cell.Row - 2; i++)
                    {
                        mProvligne += Rows[i].Area.Height;
                    }
                    cell.Content.Posionate(mProvColonne, mProvligne);
                }
                mCursor += row.Area.Height;
                // Revision ranges cover the row from row.Area.Top down by its height, read after
                // row.Posionate has run for this row.
                if (row.isRevised)
                {
                    TextManager.OpenRevision(row.Area.Top);
                    TextManager.CloseRevision(row.Area.Top + row.Area.Height);
                }
                if (row.isCocRevised)
                {
                    TextManager.OpenCocRevision(row.Area.Top);
                    TextManager.CloseCocRevision(row.Area.Top + row.Area.Height);
                }
            }
            #endregion
        }

        /// <summary>
        /// Writes the marquee first, then each cell row by row; the rows themselves are not asked
        /// to write.
        /// </summary>
        public void WriteRSText()
        {
            if (Marquee != null)
            {
                Marquee.WriteRSText();
            }
            foreach (Row row in Rows)
            {
                foreach (Cell cell in row.Cells)
                {
                    cell.WriteRSText();
                }
            }
        }
    }
}
