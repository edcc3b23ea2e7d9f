/*
 * Extends a source text row with table data: row and column spans, a final caption, and the flow
 * text pieces placed inside the cell.
 */
using System.Collections.Generic;
using Xfinium.Pdf.FlowDocument;

namespace MRO.CORE.PDFCreate
{
    public class PdfCell : ROW_Text
    {
        public PdfCell()
        {

        }

        public PdfCell(ROW_Text row)
            : base(row)
        {
        }

        public int RowSpan;
        public int ColSpan;

        public string FinalCaption;

        public List<PdfFlowTextContent> FlowTextContent = new List<PdfFlowTextContent>();
    }
}
