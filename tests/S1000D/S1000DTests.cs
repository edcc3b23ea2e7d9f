/*
 * Runs the S1000D reader end to end against a throwaway copy of the test publication. The
 * constructor copies the request files and the DATA tree into a new temporary root, builds the CIR
 * and HIGHLIGHTS SQLite data bases there, and points TalledorContext and MRO_CONTEXT at that root.
 * Each test then picks the publication and an aircraft with Open, drives the TOC, link, search,
 * history or display managers, and reads what they wrote to the static record sets. Because that
 * state is static, the calls must keep their order: Open first, then a display, and only then
 * Captions, LinkTable or the load positions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Mono.Data.Sqlite;
using MRO.CORE;
using TALLEDOR.WRTL;
using Xunit;

namespace Tests.S1000D
{
    /// <summary>
    /// The S1000D publication of data/S1000D (PUB_S, repository AMM, MSN 0101 and 0202): its CIR
    /// data base is built from MroCore/schema.sql and data.sql, with the two data modules of dm/
    /// as contents; the working folder holds the request files the app ships.
    /// </summary>
    [Collection("MroCore")]
    public class S1000DTests
    {
        /// <summary>
        /// Data module codes of the procedure and description modules, as FormattedReference and
        /// the history's Info2 give them.
        /// </summary>
        private const string PROCEDURE = "TSTA-A-21-31-00-00A-720A-A";
        private const string DESCRIPTION = "TSTA-A-21-31-00-00A-040A-A";

        /// <summary>
        /// Source data copied next to the test assembly. The DATA tree is copied out of it, while
        /// data.sql and dm/ are only read.
        /// </summary>
        private static readonly string Data = Path.Combine(AppContext.BaseDirectory, "data", "S1000D");
        /// <summary>
        /// Holds the working folder of this instance; xUnit builds a new instance for each test, so
        /// each test gets its own temporary root.
        /// </summary>
        private readonly string m_WorkingDir;

        public S1000DTests()
        {
            // CreateTempSubdirectory makes a new, uniquely named folder, so the copies below never
            // meet files from another test.
            string l_Root = Directory.CreateTempSubdirectory("s1000d").FullName;
            m_WorkingDir = Path.Combine(l_Root, "work");
            Directory.CreateDirectory(m_WorkingDir);
            // MRO_CONTEXT.Initialize is later given this folder, so the request files it reads
            // must be copied here first.
            foreach (string l_Name in new[] { "ATAV6Requests.xml", "S1000DRequests.xml", "FOPSRequests.xml", "EmbeddedCrossSearchModeRequests.xml" })
            {
                File.Copy(Path.Combine(Assets(), l_Name), Path.Combine(m_WorkingDir, l_Name));
            }
            string l_Repository = Path.Combine(l_Root, "MRO_DATA");
            // GetFiles with AllDirectories returns files only, so each file's folder under
            // MRO_DATA/DATA is created before the copy keeps its relative path. CreateDirectory
            // does nothing when the folder already exists.
            foreach (string l_File in Directory.GetFiles(Path.Combine(Data, "DATA"), "*", SearchOption.AllDirectories))
            {
                string l_Target = Path.Combine(l_Repository, "DATA", Path.GetRelativePath(Path.Combine(Data, "DATA"), l_File));
                Directory.CreateDirectory(Path.GetDirectoryName(l_Target));
                File.Copy(l_File, l_Target);
            }
            // CIR.db3 is built from SQL rather than copied, under PUB_S/S1K of the copied
            // repository.
            string l_DataBase = Path.Combine(l_Repository, "DATA", "PUB_S", "S1K", "CIR.db3");
            MakeCirDataBase(l_DataBase);
            // SQLite creates HIGHLIGHTS.db3 on open, next to CIR.db3. The schema and two
            // highlighted chapters go in one batch, and the highlights test expects chapters 21
            // and 29 in this order.
            using (SqliteConnection l_Connection = new SqliteConnection("Data Source=" + Path.Combine(Path.GetDirectoryName(l_DataBase), "HIGHLIGHTS.db3")))
            {
                l_Connection.Open();
                new SqliteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "MroCore", "schema.sql"))
                    + "INSERT INTO S1000D_HIGHLIGHTED_CHAPTERS VALUES ('21', 'AIR CONDITIONING', '1'), ('29', 'HYDRAULIC POWER', '2');", l_Connection).ExecuteNonQuery();
            }

            // Working path and context come first, then RootStorage names the copied repository,
            // and only then is MRO_CONTEXT initialized from them.
            TalledorContext.WorkingPath = m_WorkingDir;
            TalledorServiceBuilder.SetContext(new TalledorDCF("<Context><TransacID>0</TransacID></Context>"), m_WorkingDir);
            TalledorContext.SetParam("RootStorage", l_Repository);
            // MRO_CONTEXT is static, so the data bases it holds from an earlier test are closed
            // before Initialize reads this test's repository.
            MRO_CONTEXT.CloseAllDataBases();
            // A failed initialization throws here, which fails every test of the class before it
            // starts.
            Assert.Equal(GeneralErrorEnum.INIT_THEMIS_DONE, MRO_CONTEXT.Initialize(0, m_WorkingDir));
            Recordsets.Initialize("TEST");
        }

        /// <summary>
        /// The CIR data base of PUB_S, made from the schema and data.sql, with the modules of dm/ as contents.
        /// </summary>
        internal static void MakeCirDataBase(string i_DataBase)
        {
            // The target folder may not exist yet, for instance when the copied DATA tree has no
            // PUB_S/S1K, and SQLite does not create folders.
            Directory.CreateDirectory(Path.GetDirectoryName(i_DataBase));
            using (SqliteConnection l_Connection = new SqliteConnection("Data Source=" + i_DataBase))
            {
                l_Connection.Open();
                // The schema and the rows of data.sql run as one batch, so data.sql may only fill
                // tables the schema creates.
                string l_Sql = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "MroCore", "schema.sql")) + File.ReadAllText(Path.Combine(Data, "data.sql"));
                new SqliteCommand(l_Sql, l_Connection).ExecuteNonQuery();
                // Each module file is named by its DMC; for example TSTA-A-21-31-00-00A-720A-A.xml
                // fills the row of PROCEDURE. A file whose name matches no row updates nothing and
                // raises no error.
                foreach (string l_File in Directory.GetFiles(Path.Combine(Data, "dm")))
                {
                    // Parameters carry the module XML, so its quotes need no escaping in the SQL.
                    SqliteCommand l_Command = new SqliteCommand("UPDATE S1000D_DM SET CONTENT = @Content WHERE DMC = @Dmc", l_Connection);
                    l_Command.Parameters.AddWithValue("@Content", File.ReadAllText(l_File));
                    l_Command.Parameters.AddWithValue("@Dmc", Path.GetFileNameWithoutExtension(l_File));
                    l_Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// CallerFilePath supplies the path this source file had when it was built. Going up two
        /// folders from tests/S1000D reaches the tree that holds 004_SmarterPriroro/Assets, so the
        /// source tree must be present when the tests run.
        /// </summary>
        private static string Assets([CallerFilePath] string i_SourceFile = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(i_SourceFile), "..", "..", "004_SmarterPriroro", "Assets"));
        }

        /// <summary>
        /// Selects the publication, its manual and the aircraft, as the DB, document and
        /// effectivity selections do.
        /// </summary>
        private void Open(string i_Msn)
        {
            // Takes the first publication of type S1K; First throws if there is none.
            MRO_CONTEXT.CurrentPubicationID = MRO_CONTEXT.Publications.Values.First(p => p.Type == "S1K").ID;
            Recordsets.SetDocumentationType(0);
            // The effectivities are cleared first so that only the given MSN applies to what is
            // displayed next.
            MRO_CONTEXT.CurrentEffectivities.Clear();
            MRO_CONTEXT.CurrentEffectivities.Add(i_Msn, MRO_CONTEXT.CurrentPublication.Effectivities[i_Msn]);
        }

        /// <summary>
        /// Gives the captions in row order as the last display wrote them; the tests rely on
        /// neighbouring positions, such as a step's number sitting just before its text.
        /// </summary>
        private static List<string> Captions()
        {
            return Recordsets.RecordsetText.Rows.Select(r => r.Caption).ToList();
        }

        /// <summary>
        /// Looks only in the TOC as the last ProcessTocSelect left it, and First throws if the
        /// reference is not listed there.
        /// </summary>
        private static int TocSenderId(string i_Reference)
        {
            return S1000D_TocManager.TocRecordset.Rows.Values.First(r => r.Reference == i_Reference).senderId;
        }

        /// <summary>
        /// Opens the procedure through the table of contents: chapter 21, then its data module.
        /// </summary>
        private static DisplayTypesEnum OpenProcedure()
        {
            // Each step needs the one before it: 0 lists the chapters, 21 expands its modules, and
            // only then does the module's row have a sender id.
            S1000D_TocManager.ProcessTocSelect(0, false);
            S1000D_TocManager.ProcessTocSelect(TocSenderId("21"), false);
            return S1000D_TocManager.ProcessTocSelect(TocSenderId("21-31-00-00A-720A-A"), false);
        }

        [Fact]
        public void TocListsTheChapterThenItsDataModules()
        {
            Open("0101");

            Assert.Equal(DisplayTypesEnum.S1000D_TOC, S1000D_TocManager.ProcessTocSelect(0, false));
            // At the root only the chapter row is listed.
            Assert.Equal(new[] { "AIR CONDITIONING" }, S1000D_TocManager.TocRecordset.Rows.Values.Select(r => r.Title));

            Assert.Equal(DisplayTypesEnum.S1000D_TOC, S1000D_TocManager.ProcessTocSelect(TocSenderId("21"), false));
            Assert.Equal(new[] { "AIR CONDITIONING", "CABIN PRESSURE CONTROLLER - DESCRIPTION", "CABIN PRESSURE CONTROLLER - INSTALLATION" },
                S1000D_TocManager.TocRecordset.Rows.Values.Select(r => r.Title));
            // The chapter row has DmID 0; the description (2) comes before the installation (1),
            // so the rows are not in DmID order.
            Assert.Equal(new[] { 0, 2, 1 }, S1000D_TocManager.TocRecordset.Rows.Values.Select(r => r.DmID));
        }

        [Fact]
        public void CopyOfTheTocKeepsItsSelectedRow()
        {
            Open("0101");
            S1000D_TocManager.ProcessTocSelect(0, false);
            RS_S1000D_TOCItems l_Toc = S1000D_TocManager.TocRecordset;
            // The selection is set by hand to the first row, chapter 21, as a user's pick would
            // set it.
            l_Toc.SelectedKey = l_Toc.Rows.Keys.First();

            // The copies the history keeps and BACK restores.
            RS_S1000D_TOCItems l_Copy = new RS_S1000D_TOCItems(l_Toc, false);
            Assert.Equal("21", l_Toc.SelectedFormattedKey);
            Assert.Equal(l_Toc.SelectedFormattedKey, l_Copy.SelectedFormattedKey);
        }

        [Fact]
        public void DataModuleSelectedInTheTocIsDisplayedWithItsWarningBeforeItsStep()
        {
            Open("0101");

            Assert.Equal(DisplayTypesEnum.ATA_DU, OpenProcedure());

            Assert.Equal(PROCEDURE, MRO_CONTEXT.CurrentDataModule.FormattedReference);
            Assert.Equal(S1000D_LayoutType.PROCEDURE, MRO_CONTEXT.CurrentDataModule.LayoutType);
            List<string> l_Captions = Captions();
            // Both indexes are -1 when their caption is missing, so the test checks that the
            // warning exists and that the step comes after it.
            int l_Warning = l_Captions.IndexOf("WARNING:");
            int l_Step = l_Captions.FindIndex(c => c.StartsWith("Install the pressure controller"));
            Assert.True(l_Warning >= 0 && l_Step > l_Warning);
            Assert.Contains("Make sure that the cabin is depressurized.", l_Captions);
            // The step's number is a caption of its own, written just before the step text.
            Assert.Equal("1.", l_Captions[l_Step - 1]);
        }

        [Fact]
        public void ElementsOfAnotherAircraftAreLeftOutAndComeBackWhenItIsSelected()
        {
            Open("0101");
            OpenProcedure();
            List<string> l_Captions = Captions();
            // Under MSN 0101 the 0101 text is shown, and the 0202 step and its applicability label
            // are left out.
            Assert.Contains("The rack of this aircraft has two latches.", l_Captions);
            Assert.DoesNotContain("Do the leak test of the rack.", l_Captions);
            Assert.DoesNotContain("ON A/C MSN 0202", l_Captions);

            // The module shown is displayed again for the other aircraft, as a new display of it
            // does: its own applic (app-0101) and the CIR map (MAP-0202) are read against MSN 0202.
            MRO_CONTEXT.CurrentEffectivities.Clear();
            // Only MSN 0202 now applies, so the second display reads the same module against that
            // aircraft alone.
            MRO_CONTEXT.CurrentEffectivities.Add("0202", MRO_CONTEXT.CurrentPublication.Effectivities["0202"]);
            Assert.Equal(DisplayTypesEnum.ATA_DU, MRO_CONTEXT.CurrentDataModule.Display());

            l_Captions = Captions();
            Assert.DoesNotContain("The rack of this aircraft has two latches.", l_Captions);
            // The applicability label comes first, then the step number and then the step text,
            // three captions in a row.
            int l_Applic = l_Captions.IndexOf("ON A/C MSN 0202");
            Assert.True(l_Applic >= 0);
            Assert.Equal("2.", l_Captions[l_Applic + 1]);
            Assert.Equal("Do the leak test of the rack.", l_Captions[l_Applic + 2]);
        }

        [Fact]
        public void ReferenceToTheOtherModuleIsFollowedAsALink()
        {
            Open("0101");
            OpenProcedure();
            // Single throws unless the module has exactly one DmRef link.
            S1000D_LINK l_Link = MRO_CONTEXT.CurrentDataModule.LinkTable.Single(l => l.Type == S1000D_LinkTypes.DmRef);
            Assert.Equal(DESCRIPTION, l_Link.Reference);
            // The link's caption is part of a displayed text row, not a row of its own.
            Assert.Contains(Captions(), c => c.Contains(l_Link.Caption));

            Assert.Equal(DisplayTypesEnum.ATA_DU, S1000D_LinkManager.OpenLink(l_Link.SenderId, false));

            // Assert.Same checks that the manager keeps the very link object that was opened, not
            // an equal copy.
            Assert.Same(l_Link, S1000D_LinkManager.SELECTED_LINK);
            Assert.Equal(DESCRIPTION, MRO_CONTEXT.CurrentDataModule.FormattedReference);
            Assert.Contains(Captions(), c => c.StartsWith("The controller keeps the cabin altitude in its limits."));
        }

        [Fact]
        public void KeywordSearchOpensTheModuleThatHoldsTheWords()
        {
            Open("0101");

            // Finding the phrase in a module opens that module directly rather than showing a
            // result list.
            Assert.Equal(DisplayTypesEnum.ATA_DU, S1000D_SearchManager.KeywordsAccess("keeps the cabin"));

            Assert.Equal(DESCRIPTION, MRO_CONTEXT.CurrentDataModule.FormattedReference);
            Assert.Contains(Captions(), c => c.StartsWith("The controller keeps the cabin altitude"));
        }

        // The modules opened and the search page's searches enter the history, not again when BACK redraws them;
        // an entry opens its module again.
        [Fact]
        public void ModulesAndSearchesEnterTheHistoryOnceAndAnEntryOpensItsModule()
        {
            Open("0101");
            OpenProcedure();
            S1000D_LinkManager.OpenLink(MRO_CONTEXT.CurrentDataModule.LinkTable.Single(l => l.Type == S1000D_LinkTypes.DmRef).SenderId, false);
            // The new context carries field 10 with the keywords, which is what the Perform calls
            // below search for.
            TalledorServiceBuilder.SetContext(new TalledorDCF("<Context><TransacID>0</TransacID><Form><Field FieldID=\"10\" Value=\"keeps the cabin\"/></Form></Context>"), m_WorkingDir);
            S1000D_SearchManager.Perform((int)SendersIdEnum.SearchByKeywords, false);
            // Inside Replay the repeated search and the TOC select add nothing to the history.
            // Replay is reset afterwards because BackManager.Replay is static and would carry into
            // later code.
            BackManager.Replay = true;
            S1000D_SearchManager.Perform((int)SendersIdEnum.SearchByKeywords, true);
            S1000D_TocManager.ProcessTocSelect(0, true);
            BackManager.Replay = false;

            MRO_History l_History = MRO_CONTEXT.CurrentPublication.SmartHistory;
            // Four entries: the procedure, the linked description, the keyword search with its
            // words in Info3, and the description the search opened.
            Assert.Equal(new[] { PROCEDURE, DESCRIPTION, "KEYWORD", DESCRIPTION }, l_History.Select(e => e.Info2));
            Assert.Equal("keeps the cabin", l_History[2].Info3);
            // Replaying the first entry opens the procedure again as the current module.
            Assert.Equal(DisplayTypesEnum.ATA_DU, l_History[0].Replay());
            Assert.Equal(PROCEDURE, MRO_CONTEXT.CurrentDataModule.FormattedReference);
        }

        [Fact]
        public void SearchThatFindsNothingShowsAnErrorAndKeepsTheModuleShown()
        {
            Open("0101");
            OpenProcedure();
            S1000D_DM l_Shown = MRO_CONTEXT.CurrentDataModule;

            // CURRENT tells the caller to keep the page it has. The module object is left in
            // place, and the error record set receives UnknownReference.
            Assert.Equal(DisplayTypesEnum.CURRENT, S1000D_SearchManager.KeywordsAccess("hydraulic reservoir"));

            Assert.Same(l_Shown, MRO_CONTEXT.CurrentDataModule);
            Assert.Equal(GeneralErrorEnum.UnknownReference, Recordsets.RecordSetError.ErrorCode);
        }

        [Fact]
        public void SearchWithItsFieldsEmptyStaysOnTheSearchPageWithAnError()
        {
            Open("0101");

            // The context set in the constructor has no form fields, so the search has no input
            // and returns the search page with ERROR_1E.
            Assert.Equal(DisplayTypesEnum.SEARCH_PAGE, S1000D_SearchManager.Perform((int)SendersIdEnum.SearchByKeywords, false));

            Assert.Equal(GeneralErrorEnum.ERROR_1E, Recordsets.RecordSetError.ErrorCode);
        }

        [Fact]
        public void FigureOfTheDescriptionIsWrittenOutAsItsIllustration()
        {
            Open("0101");
            // Repository 0, ID "2" is the description, the module with DmID 2 in the TOC test.
            S1000D_DmManager.DisplayDM_FromRepIdAndID(0, "2");
            S1000D_DM l_DM = MRO_CONTEXT.CurrentDataModule;
            Assert.Equal(new[] { "fig-0001" }, l_DM.FigureList.Select(f => f.InternalId));

            // Writing out the figure's illustration puts the picture file in the working folder,
            // and the picture list row names it by a path relative to that folder.
            Assert.True(l_DM.DisplayCurrentICN());

            ROW_PictureListItem l_Picture = Recordsets.RecordsetPictureList.Rows.Single();
            Assert.Equal("Controller location", l_Picture.Title);
            // The written file must equal the PNG of the copied repository byte for byte.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Data, "DATA", "PUB_S", "ICN", "ICN-TSTA-A-213100-A-00001-00001-A-01-1.png")),
                File.ReadAllBytes(Path.Combine(m_WorkingDir, l_Picture.Picture)));
        }

        [Fact]
        public void HighlightsListTheHighlightedChaptersAndOneOpensItsModule()
        {
            Open("0101");
            // After a jump inside a module, the list starts at its top.
            S1000D_DmManager.DisplayDM_FromRepIdAndID(0, "3");
            // Link 2 of module 3 is a jump to a step, which moves the text's vertical position, as
            // the isolation test shows; the highlights display must still start at the top.
            S1000D_LinkManager.OpenLink(MRO_CONTEXT.CurrentDataModule.LinkTable[2].SenderId, false);
            // A new, empty module is made current so that the highlights are displayed in a module
            // of their own.
            MRO_CONTEXT.CurrentDataModule = new S1000D_DM();

            Assert.Equal(DisplayTypesEnum.ATA_DU, MRO_CONTEXT.CurrentDataModule.Display(MRO_CONTEXT.DB_Requests["S1000D_HIGHLIGHTED_CHAPTERS"],
                MRO_CONTEXT.CurrentPublication.S1000D_HIGHLIGHTS.DBConnection, true));
            Assert.Equal(new[] { "21 AIR CONDITIONING", "29 HYDRAULIC POWER" }, MRO_CONTEXT.CurrentDataModule.LinkTable.Select(l => l.Text));
            // Position 0;0;0 shows the scroll left by the jump was not carried over.
            Assert.Equal("0;0;0", Recordsets.RecordsetLoads.GetPosition(TextPadIndexEnum.TextLoad));

            Assert.Equal(DisplayTypesEnum.ATA_DU, S1000D_LinkManager.OpenLink(1000001, false));
            Assert.Equal(DESCRIPTION, MRO_CONTEXT.CurrentDataModule.FormattedReference);
        }

        [Fact]
        public void IsolationStepsAreNumberedInTurnAndTheirAnswersLeadToTheEnds()
        {
            Open("0101");
            S1000D_DmManager.DisplayDM_FromRepIdAndID(0, "3");

            List<string> l_Captions = Captions();
            // Step labels are the two-character captions made of a letter and a dot; they run from
            // A. to E. without a gap.
            Assert.Equal(new[] { "A.", "B.", "C.", "D.", "E." }, l_Captions.Where(c => c.Length == 2 && char.IsLetter(c[0]) && c[1] == '.'));
            Assert.Equal("Replace the controller.", l_Captions[l_Captions.IndexOf("D.") + 1]);
            // The third and fourth links are the YES and NO answers of the decision step, each
            // naming the step it leads to.
            Assert.Equal(new[] { "YES (Go to Step 1.D.)", "NO (Go to Step 1.C.)" }, MRO_CONTEXT.CurrentDataModule.LinkTable.Skip(2).Take(2).Select(l => l.Text));

            S1000D_LINK l_End = MRO_CONTEXT.CurrentDataModule.LinkTable[2];
            // Following the answer stays inside the module, so the display type is UD and the text
            // scrolls to the target step.
            Assert.Equal(DisplayTypesEnum.UD, S1000D_LinkManager.OpenLink(l_End.SenderId, false));
            Assert.NotEqual(0, Recordsets.RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.TextLoad));

            // The module opened after that jump starts at its top.
            Assert.Equal(DisplayTypesEnum.ATA_DU, OpenProcedure());
            Assert.Equal(0, Recordsets.RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.TextLoad));
        }

        // The ends apply to the other aircraft only: the answers that lead to them are still shown.
        [Fact]
        public void AnswersLeadingToEndsOfAnotherAircraftAreShown()
        {
            Open("0101");
            MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
            // The module is loaded from its file with the end alternatives made to apply to
            // MAP-0202 only, so under MSN 0101 the ends are left out.
            MRO_CONTEXT.CurrentDataModule.LoadXml(File.ReadAllText(Path.Combine(Data, "dm", "TSTA-A-21-31-00-00A-421A-A.xml"))
                .Replace("<isolationProcedureEndAlts>", "<isolationProcedureEndAlts applicRefId=\"MAP-0202\">"));

            Assert.Equal(DisplayTypesEnum.ATA_DU, MRO_CONTEXT.CurrentDataModule.Display());

            Assert.DoesNotContain("Replace the controller.", Captions());
            // The YES answer still exists, but it now leads to 1.B rather than to 1.D as in the
            // unchanged module, in line with the steps that remain shown.
            Assert.Equal("YES (Go to Step 1.B.)", MRO_CONTEXT.CurrentDataModule.LinkTable[0].Text);
        }

        // A supplier known by its post office box has no street.
        [Fact]
        public void SupplierWithoutStreetShowsItsAddress()
        {
            Open("0101");
            MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
            // A minimal module whose only content is a supplier entry with a post office box, a
            // city and a country.
            MRO_CONTEXT.CurrentDataModule.LoadXml("<dmodule><content><commonRepository><repository><enterpriseSpec><enterpriseIdent manufacturerCodeValue=\"K0123\"/>"
                + "<enterpriseName>ACME VALVES</enterpriseName><businessUnit><businessUnitAddress><postOfficeBox>PO Box 12</postOfficeBox><city>Toulouse</city>"
                + "<country>France</country></businessUnitAddress></businessUnit></enterpriseSpec></repository></commonRepository></content></dmodule>");

            Assert.Equal(DisplayTypesEnum.ATA_DU, MRO_CONTEXT.CurrentDataModule.Display());

            // The city and the country are joined with " - " in the same caption as the box.
            Assert.Contains(Captions(), c => c.Contains("PO Box 12") && c.Contains("Toulouse - France"));
        }

        [Fact]
        public void StatusPageShowsTheIdentificationOfTheModuleShown()
        {
            Open("0101");
            OpenProcedure();

            Assert.Equal(DisplayTypesEnum.S1000D_DM_STATUS, S1000D_DmManager.DisplayDM_Satus());

            List<string> l_Captions = Captions();
            // On the status page each value sits two captions after its label.
            Assert.Equal(PROCEDURE, l_Captions[l_Captions.IndexOf("DM Code") + 2]);
            Assert.Equal("2024-01-15", l_Captions[l_Captions.IndexOf("Issue Date") + 2]);
        }

        [Fact]
        public void TableCellsShareTheWidthByTheirColumnsAndAnEntryCanSpanThem()
        {
            Open("0101");
            S1000D_DmManager.DisplayDM_FromRepIdAndID(0, "2");

            List<ROW_Text> l_Rows = Recordsets.RecordsetText.Rows;
            // The casts need these rows to be CALS_Entry cells; InvalidCastException fails the
            // test otherwise.
            CALS_Entry l_Item = (CALS_Entry)l_Rows.Single(r => r.Caption == "Item");
            CALS_Entry l_Value = (CALS_Entry)l_Rows.Single(r => r.Caption == "Value");
            CALS_Entry l_Weight = (CALS_Entry)l_Rows.Single(r => r.Caption == "Weight");
            ROW_Text l_Span = l_Rows.Single(r => r.Caption == "Both channels are monitored.");
            Assert.True(l_Item.isHeaderCell && !l_Weight.isHeaderCell);
            // The Value column gets three times the width of the Item column, within one unit of
            // rounding, and starts where Item ends.
            Assert.Equal(3 * l_Item.Width, l_Value.Width, 1.0);
            Assert.Equal(l_Item.Left + l_Item.Width, l_Value.Left);
            // Weight is a body row, so it starts below the bottom of the header cells.
            Assert.True(l_Weight.Top >= l_Item.Bottom);
            // An entry spanning both columns is as wide as their two widths together.
            Assert.Equal(l_Item.Width + l_Value.Width, l_Span.Width);
            Assert.Contains("TABLE - Controller data", Captions());
        }

        [Fact]
        public void BoldCaptionWithAPairAroundPlainTextKeepsItsText()
        {
            // No module is open here: the row and the record set come straight from the state left
            // by the constructor.
            ROW_Text l_Row = new ROW_Text(S1000D_StyleEnum.Bold, 0, 0, 300);
            // Setting SplittedCaption fills Caption with the \l pairs kept and gives the row a
            // height greater than zero.
            l_Row.SplittedCaption = @"See \lTABLE 1\l for the limits";
            Assert.Equal(@"See \lTABLE 1\l for the limits", l_Row.Caption);
            Assert.True(l_Row.Height > 0);

            // A table title added through the record set also keeps its \l markers in Caption.
            l_Row = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Table_Title, @"TABLE - \lController\l data", 0, 0, 300);
            Assert.Equal(@"TABLE - \lController\l data", l_Row.Caption);
        }
    }
}
