/*
 * Checks WPDF_Document in two directions. An srx page built in memory is rendered to a PDF, saved,
 * loaded again and inspected for its page count, its extracted text and its drawing operators. The
 * second test appends another PDF's pages after the pages of an srx. The PDF content stream is
 * read with PdfSharpCore and flattened by a recursive helper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using PdfSharpCore.Pdf.Content;
using PdfSharpCore.Pdf.Content.Objects;
using PdfSharpCore.Pdf.IO;
using TALLEDOR.WRTL;
using Xunit;

namespace Tests.Talledor
{
    public class PdfTests
    {
        static string Data(string name) => Path.Combine(AppContext.BaseDirectory, "data", "Talledor", name);

        /// <summary>
        /// Walks the parsed content depth first, going into nested sequences and adding each
        /// operator's name in stream order, so the test can find drawing operators wherever they
        /// sit.
        /// </summary>
        static void Operators(CObject item, List<string> names)
        {
            if (item is CSequence sequence)
                foreach (CObject child in sequence)
                    Operators(child, names);
            else if (item is COperator op)
                names.Add(op.OpCode.Name);
        }

        [Fact]
        public void SrxPageIsRenderedIntoAPdfWithItsTextLinesRectanglesAndPicture()
        {
            string dir = Directory.CreateTempSubdirectory("wpdf").FullName;
            string apx = Path.Combine(dir, "picture.apx");
            // Copied into the temp folder because the picture object below names its file by this
            // full path.
            File.Copy(Data("picture.apx"), apx);
            XmlDocument srx = new XmlDocument();
            // A boxed label on a background, a label with a left line, a picture.
            srx.LoadXml("<Service><ProcessInstr>SFCR=000000000</ProcessInstr><Page PageIndex=\"0\">" +
                "<Object>0,0,**LABEL_TXT*1*0*0*0*-1*20*20*400*40*1*1*Arial*20*242*000000000*255255000*0*Hello PDF*NONE*0*PROC**</Object>" +
                "<Object>0,1,**LABEL_TXT*1*0*0*0*-1*20*80*400*40*1*0*Courier New*20*16*000000000*255255255*0*Second line*NONE*0*PROC**</Object>" +
                "<Object>0,2,**PICTURE*1*0*0*0*-1*20*140*96*64*1*0*32*48*1*" + apx + "*NONE*0*PROC**</Object>" +
                "</Page></Service>");
            string pdf = Path.Combine(dir, "out.pdf");

            WPDF_Document document = new WPDF_Document();
            // Rendered on an A4 portrait paper; the second test calls AppendSrx without giving a
            // paper.
            document.AppendSrx(srx, new WPDF_Paper(PaperFormat.A4, PaperOrientation.Portrait));
            Assert.True(document.Save(pdf));

            WPDF_Document reread = new WPDF_Document();
            Assert.True(reread.Load(pdf));
            Assert.Equal(1, reread.NbPages);
            // The two labels' texts come back in object order, joined by one space.
            Assert.Equal("Hello PDF Second line", reread.InnerText);

            List<string> operators = new List<string>();
            // Opened in Import mode only to read the content stream of page 0.
            Operators(ContentReader.ReadContent(PdfReader.Open(pdf, PdfDocumentOpenMode.Import).Pages[0]), operators);
            Assert.Contains("re", operators);  // background and box
            Assert.Contains("l", operators);   // left line
            Assert.Contains("Do", operators);  // picture
        }

        [Fact]
        public void PagesOfAnotherPdfAreAppended()
        {
            string dir = Directory.CreateTempSubdirectory("wpdf").FullName;
            XmlDocument srx = new XmlDocument();
            srx.LoadXml("<Service><Page PageIndex=\"0\"><Object>0,0,**LABEL_TXT*1*0*0*0*-1*20*20*400*40*1*0*Arial*20*0*000000000*255255255*0*First*NONE*0*PROC**</Object></Page></Service>");
            WPDF_Document first = new WPDF_Document();
            first.AppendSrx(srx);
            first.Save(Path.Combine(dir, "first.pdf"));

            WPDF_Document merged = new WPDF_Document();
            // The same srx document is reused with a new page, so merged holds its own page before
            // the appended file's page.
            srx.DocumentElement.InnerXml = "<Page PageIndex=\"0\"><Object>0,0,**LABEL_TXT*1*0*0*0*-1*20*20*400*40*1*0*Arial*20*0*000000000*255255255*0*Second*NONE*0*PROC**</Object></Page>";
            merged.AppendSrx(srx);
            Assert.True(merged.AppendPdf(Path.Combine(dir, "first.pdf")));
            merged.Save(Path.Combine(dir, "merged.pdf"));

            WPDF_Document reread = new WPDF_Document();
            reread.Load(Path.Combine(dir, "merged.pdf"));
            Assert.Equal(2, reread.NbPages);
            // The order shows that the srx page comes first and the pages of first.pdf follow it.
            Assert.Equal("Second First", reread.InnerText);
        }
    }
}
