/*
 * Checks two TextSplitter features. One measures a caption for PDF output at a given width, and
 * long text wraps to fill that full width. The other moves a big caption into a label file, and
 * the PDF renderer reads that file back as the original text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using TALLEDOR.WRTL;
using Xunit;

namespace Tests.Talledor
{
    [Collection("TalledorServiceBuilder")]
    public class TextSplitterTests
    {
        [Fact]
        public void PdfSplitMeasuresOneLineAndWrapsLongText()
        {
            // A five-letter caption at size 20 fits the 400 width on one line, so its measured
            // width stays below 400.
            Size shortText = TextSplitter.Split("Hello", "0", "Arial", 20, 400, true);
            Assert.InRange(shortText.Width, 1, 399);

            // At width 100 the ten words wrap, so the width reaches the limit and the height
            // exceeds two single lines.
            Size longText = TextSplitter.Split("one two three four five six seven eight nine ten", "0", "Arial", 20, 100, true);
            Assert.Equal(100, longText.Width);
            Assert.True(longText.Height > 2 * shortText.Height);
        }

        // A caption too big for the srx line goes to a label file that the PDF reads back.
        [Fact]
        public void BigLabelFileCaptionIsPrinted()
        {
            string dir = Directory.CreateTempSubdirectory("labels").FullName;
            // The builder context is set first because the label files belong to the transaction
            // it names.
            TalledorServiceBuilder.SetContext(new TalledorDCF("<Context><TransacID>0</TransacID></Context>"), dir);
            string caption = TextSplitter.ProcessBigLabelFile("Big <label> & text", dir);
            Assert.StartsWith(@"\f0_LabelTextFile", caption);
            // Each big label of the transaction gets its own file.
            Assert.Equal(50, Enumerable.Range(0, 50).Select(i => TextSplitter.ProcessBigLabelFile("Label " + i, dir)).Distinct().Count());

            XmlDocument srx = new XmlDocument();
            srx.LoadXml("<Service><Page PageIndex=\"0\"/></Service>");
            XmlElement obj = srx.CreateElement("Object");
            obj.InnerText = "0,0,**LABEL_TXT*1*0*0*0*-1*20*20*400*40*1*0*Arial*20*0*000000000*255255255*0*" + caption + "*NONE*0*PROC**";
            srx.DocumentElement.FirstChild.AppendChild(obj);
            WPDF_Document document = new WPDF_Document();
            document.AppendSrx(srx);
            Assert.Equal("Big <label> & text", document.InnerText);
        }
    }
}
