// Stand-in for Xfinium.Pdf (not served): text extraction. A page read from a file gives the strings of its
// content stream (read by PdfSharpCore), one positioned piece after another; a page drawn here gives the text
// drawn on it.
using System;
using System.Text;
using PdfSharpCore.Pdf.Content;
using PdfSharpCore.Pdf.Content.Objects;

namespace Xfinium.Pdf.Content
{
    public class PdfContentExtractionContext
    {
    }

    public class PdfContentExtractor
    {
        private readonly PdfPage m_Page;

        public PdfContentExtractor(PdfPage i_Page)
        {
            m_Page = i_Page;
        }

        public string ExtractText(PdfContentExtractionContext i_Context)
        {
            StringBuilder l_Text = new StringBuilder();
            if (m_Page.ImportedPage != null)
            {
                Walk(ContentReader.ReadContent(m_Page.ImportedPage), l_Text);
            }
            foreach (string l_Drawn in m_Page.PageGraphics.DrawnText)
            {
                if (l_Text.Length > 0)
                    l_Text.Append(' ');
                l_Text.Append(l_Drawn);
            }
            return l_Text.ToString().Trim();
        }

        private static void Walk(CObject i_Object, StringBuilder io_Text)
        {
            if (i_Object is CSequence)
            {
                foreach (CObject l_Child in (CSequence)i_Object)
                    Walk(l_Child, io_Text);
                return;
            }
            COperator l_Operator = i_Object as COperator;
            if (l_Operator == null)
                return;
            string l_Name = l_Operator.OpCode.Name;
            if (l_Name == "Td" || l_Name == "TD" || l_Name == "Tm" || l_Name == "T*")
            {
                // Each positioned piece of text is a word, a cell or a line of its own.
                if (io_Text.Length > 0 && io_Text[io_Text.Length - 1] != ' ')
                    io_Text.Append(' ');
            }
            else if (l_Name == "Tj" || l_Name == "'" || l_Name == "\"" || l_Name == "TJ")
            {
                foreach (CObject l_Operand in l_Operator.Operands)
                    AppendStrings(l_Operand, io_Text);
            }
        }

        private static void AppendStrings(CObject i_Operand, StringBuilder io_Text)
        {
            if (i_Operand is CString)
            {
                io_Text.Append(((CString)i_Operand).Value);
            }
            else if (i_Operand is CArray)
            {
                foreach (CObject l_Item in (CArray)i_Operand)
                    AppendStrings(l_Item, io_Text);
            }
        }
    }
}
