using System.Collections.Generic;
using System.Linq;
using MRO.CORE;
using TALLEDOR.WRTL;
using Xunit;

namespace Tests.MroCore
{
    [Collection("MroCore")]
    public class PrintTests
    {
        public PrintTests(MroCoreFixture i_Fixture)
        {
            i_Fixture.Start();
        }

        /// <summary>
        /// Printing splits the text into pages: rows go on a page while they fit in its area, and
        /// a row that does not fit opens the next page, at its top.
        /// </summary>
        [Fact]
        public void Split_PutsTheRowsThatDoNotFitOnTheNextPage()
        {
            RS_Text l_Text = new RS_Text();
            foreach (int l_Top in new[] { 0, 500, 1000 })
                l_Text.Rows.Add(new ROW_Text { Caption = "row " + l_Top, Top = l_Top, Left = 10, Width = 100, Height = 500, Visible = true });
            TalledorArea l_Page = new TalledorArea { Left = 40, Top = 40, Width = 714, Height = 1043 };

            List<PrintablePage> l_Pages = PrintablePagesManager.Split(l_Text, l_Page, "");

            Assert.Equal(2, l_Pages.Count);
            Assert.Equal(new[] { 40, 540 }, l_Pages[0].Rows.ConvertAll(r => r.Top));
            Assert.Equal("row 1000", l_Pages[1].Rows[0].Caption);
            Assert.Equal(40, l_Pages[1].Rows[0].Top);
        }

        /// <summary>
        /// In each paper format the printed text runs under the print templates' header separator
        /// (at 110, one pixel high) and above their footer box (41 + 28 above the bottom of the
        /// page); a long text goes on over the pages, each row once and in order.
        /// </summary>
        [Fact]
        public void Split_KeepsTheTextBetweenTheHeaderAndTheFooterOfEachFormat()
        {
            RS_Text l_Text = new RS_Text();
            for (int l_Index = 0; l_Index < 200; l_Index++)
                l_Text.Rows.Add(new ROW_Text { Caption = "row " + l_Index, Top = l_Index * 20, Left = 40, Width = 100, Height = 20, Visible = true });
            foreach (var (l_Area, l_PageHeight) in new[] { (MRO_CONTEXT.Print_PDF_A4, 1123), (MRO_CONTEXT.Print_PDF_A4_Landscape, 794), (MRO_CONTEXT.Print_PDF_A3, 1587), (MRO_CONTEXT.Print_PDF_A3_Landscape, 1123) })
            {
                List<ROW_Text> l_Rows = PrintablePagesManager.Split(l_Text, l_Area, "").SelectMany(p => p.Rows).ToList();
                Assert.Equal(l_Text.Rows.ConvertAll(r => r.Caption), l_Rows.ConvertAll(r => r.Caption));
                Assert.All(l_Rows, r => Assert.InRange(r.Top, 111, l_PageHeight - 41 - 28 - r.Height));
            }
        }
    }
}
