using System.Collections.Generic;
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
    }
}
