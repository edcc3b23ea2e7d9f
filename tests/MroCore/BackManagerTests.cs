using MRO.CORE;
using Xunit;

namespace Tests.MroCore
{
    [Collection("MroCore")]
    public class BackManagerTests
    {
        private readonly MroCoreFixture m_Fixture;

        public BackManagerTests(MroCoreFixture i_Fixture)
        {
            m_Fixture = i_Fixture;
            m_Fixture.Start();
        }

        /// <summary>
        /// Each page pushes a snapshot; going back drops the last one and restores the context the
        /// previous page was built on (publication, manual, display type, documents list).
        /// </summary>
        [Fact]
        public void Pop_RestoresTheContextOfThePreviousPage()
        {
            int l_A320 = m_Fixture.PublicationId("A320");
            int l_E190 = m_Fixture.PublicationId("E190");
            BackManager.PushEnabled = true;
            BackManager.Init();

            Recordsets.GetAllDocuments(l_A320);
            Recordsets.SetDocumentationType(0);
            DisplayManager.DisplayType = DisplayTypesEnum.DOC_SELECT;
            BackManager.Push();
            Recordsets.GetAllDocuments(l_E190);
            DisplayManager.DisplayType = DisplayTypesEnum.EFFECTIVITY_PAGE;
            BackManager.Push();
            BackManager.Push();
            Assert.Equal(4, BackManager.BakEntries.Count);

            Assert.True(BackManager.Pop());

            Assert.Equal(3, BackManager.BakEntries.Count);
            Assert.Equal(l_A320, MRO_CONTEXT.CurrentPubicationID);
            Assert.Equal(0, MRO_CONTEXT.CurrentManualIndex);
            Assert.Equal("AMM", MRO_CONTEXT.CurrentManual.Type);
            Assert.Equal(DisplayTypesEnum.DOC_SELECT, DisplayManager.DisplayType);
            Assert.Equal("AMM", Recordsets.RecordsetDocuments.Rows[0].Type);
        }

        /// <summary>
        /// The first two entries are the start of the session: there is nothing to go back to.
        /// </summary>
        [Fact]
        public void Pop_WithOnlyTheStartEntries_DoesNothing()
        {
            BackManager.Init();
            BackManager.Push();

            Assert.False(BackManager.Pop());
            Assert.Equal(2, BackManager.BakEntries.Count);
        }
    }
}
