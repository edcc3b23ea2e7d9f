/*
 * One table row: a header flag, cell size tracking, and its cells in order.
 */
using System.Collections.Generic;

namespace MRO.CORE.PDFCreate
{
    public class PdfRow
    {
        public PdfRow()
        {

        }

        public bool IsHeader;
        public int CurrentCellWidth;
        public int CurrentCellHeight;
        public List<PdfCell> Cells = new List<PdfCell>();
    }
}
