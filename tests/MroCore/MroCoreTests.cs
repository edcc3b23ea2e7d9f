/*
 * Tests the MRO core against a small repository built in a temporary folder, with two
 * publications: A320 in the ATA V6 category and E190 in FOPS. MroCoreFixture builds the folders
 * and data bases once and is shared through the "MroCore" collection, whose classes run one at a
 * time because MRO_CONTEXT, Recordsets and the style tables are static. Each test class calls
 * Start in its constructor, so each test begins from a freshly initialized context. Most tests
 * then call GetAllDocuments and SetDocumentationType(0) to make a publication and manual current
 * before exercising requests, exports or the text layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Mono.Data.Sqlite;
using MRO.CORE;
using TALLEDOR.WRTL;
using Xunit;

namespace Tests.MroCore
{
    /// <summary>
    /// A working folder with the request files the app ships, and a repository (one AvionicsDB.xml
    /// with two publications) whose data bases are built from schema.sql and data.sql.
    /// </summary>
    public class MroCoreFixture
    {
        /// <summary>
        /// Both are set once in the constructor and read by Start for every test.
        /// </summary>
        public string WorkingDir;
        public string RepositoryRoot;

        public MroCoreFixture()
        {
            string l_Data = Path.Combine(AppContext.BaseDirectory, "data", "MroCore");
            // A unique folder per fixture keeps a run from reusing the data bases of an earlier
            // run.
            string l_Root = Path.Combine(Path.GetTempPath(), "mrocore_" + Guid.NewGuid().ToString("N"));
            WorkingDir = Path.Combine(l_Root, "work");
            RepositoryRoot = Path.Combine(l_Root, "MRO_DATA");
            Directory.CreateDirectory(WorkingDir);

            string l_Assets = FindAssets();
            // Initialize needs these request files in the working folder;
            // Initialize_WithoutRequestFiles shows it returns DataBasesInit when they are absent.
            foreach (string l_Name in new[] { "ATAV6Requests.xml", "S1000DRequests.xml", "FOPSRequests.xml", "EmbeddedCrossSearchModeRequests.xml" })
            {
                File.Copy(Path.Combine(l_Assets, l_Name), Path.Combine(WorkingDir, l_Name));
            }

            string l_Pub = Path.Combine(RepositoryRoot, "DATA", "FLEET");
            string l_Repo = Path.Combine(l_Data, "repo");
            // Copies the repo tree with its relative paths kept, so its AvionicsDB.xml and TR/TN
            // documents land under RepositoryRoot.
            foreach (string l_File in Directory.GetFiles(l_Repo, "*", SearchOption.AllDirectories))
            {
                string l_Target = Path.Combine(RepositoryRoot, Path.GetRelativePath(l_Repo, l_File));
                Directory.CreateDirectory(Path.GetDirectoryName(l_Target));
                File.Copy(l_File, l_Target);
            }
            // Created here so that the E190 folder exists before its FCOM.db3 is written.
            Directory.CreateDirectory(Path.Combine(l_Pub, "E190"));
            // schema.sql and data.sql are joined into one command text, so each of the three files
            // gets the same tables and rows.
            string l_Sql = File.ReadAllText(Path.Combine(l_Data, "schema.sql")) + File.ReadAllText(Path.Combine(l_Data, "data.sql"));
            foreach (string l_Db in new[] { Path.Combine(l_Pub, "A320", "AMM.db3"), Path.Combine(l_Pub, "A320", "INDEXES.db3"), Path.Combine(l_Pub, "E190", "FCOM.db3") })
            {
                // Opening a connection on a missing file makes SQLite create it.
                using (SqliteConnection l_Connection = new SqliteConnection("Data Source=" + l_Db))
                {
                    l_Connection.Open();
                    using (SqliteCommand l_Command = new SqliteCommand(l_Sql, l_Connection))
                    {
                        l_Command.ExecuteNonQuery();
                    }
                }
            }

            // Set here as well as in Start, so the paths are in place from the moment the fixture
            // exists.
            TalledorContext.WorkingPath = WorkingDir;
            TalledorContext.SetParam("RootStorage", RepositoryRoot);
        }

        /// <summary>
        /// The app's Assets folder, found from this source file (the request files are shipped
        /// from there, not copied with the test data).
        /// </summary>
        private static string FindAssets([CallerFilePath] string i_SourceFile = "")
        {
            // i_SourceFile is filled at build time with this file's path; two levels up from its
            // folder is the folder that holds 004_SmarterPriroro.
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(i_SourceFile), "..", "..", "004_SmarterPriroro", "Assets"));
        }

        /// <summary>
        /// Starts the context afresh, as a new connection does.
        /// </summary>
        public void Start()
        {
            // RootStorage is set again after the context is replaced, so the repository path is in
            // place whatever the new context holds.
            TalledorServiceBuilder.SetContext(new TalledorDCF("<Context><TransacID>0</TransacID></Context>"), WorkingDir);
            TalledorContext.SetParam("RootStorage", RepositoryRoot);
            // Data bases left open by the previous test are closed before Initialize loads the
            // publications again.
            MRO_CONTEXT.CloseAllDataBases();
            Assert.Equal(GeneralErrorEnum.INIT_THEMIS_DONE, MRO_CONTEXT.Initialize(0, WorkingDir));
            Recordsets.Initialize("TEST");
        }

        /// <summary>
        /// Returns the ID of the first publication of that type, or -1 when none has it.
        /// </summary>
        public int PublicationId(string i_Type)
        {
            foreach (DATABASE l_Base in MRO_CONTEXT.Publications.Values)
                if (l_Base.Type == i_Type)
                    return l_Base.ID;
            return -1;
        }
    }

    /// <summary>
    /// The MCM fixture also sets TalledorContext's working path and RootStorage, so this collection
    /// runs apart from others to keep its own paths in place.
    /// </summary>
    [CollectionDefinition("MroCore", DisableParallelization = true)]
    public class MroCoreCollection : ICollectionFixture<MroCoreFixture> { }

    [Collection("MroCore")]
    public class MroContextTests
    {
        private readonly MroCoreFixture m_Fixture;

        public MroContextTests(MroCoreFixture i_Fixture)
        {
            m_Fixture = i_Fixture;
            m_Fixture.Start();
        }

        [Fact]
        public void Initialize_LoadsBothPublicationsWithTheirManualsAndEffectivities()
        {
            // The fixture's repository holds exactly these two publications.
            Assert.Equal(2, MRO_CONTEXT.Publications.Count);

            DATABASE l_A320 = MRO_CONTEXT.Publications[m_Fixture.PublicationId("A320")];
            Assert.Equal(DataBaseCategories.ATA_V6, l_A320.Category);
            Assert.True(l_A320.isAirbus);
            Assert.Equal(ProgramEnum.SA, l_A320.Program);
            Assert.IsType<MRO.CORE.ATA_V6.DB_MANUAL>(l_A320.MANUALS[0]);
            Assert.Equal("AMM", l_A320.MANUALS[0].Type);
            // Keys are compared in order: the A320 lists 0001 before 0005.
            Assert.Equal(new[] { "0001", "0005" }, l_A320.Effectivities.Keys);
            Assert.Equal("F-ABCE", l_A320.Effectivities["0005"].ACN);

            DATABASE l_E190 = MRO_CONTEXT.Publications[m_Fixture.PublicationId("E190")];
            Assert.Equal(DataBaseCategories.FOPS, l_E190.Category);
            Assert.True(l_E190.isEmbraer);
            Assert.Equal("FCOM", l_E190.MANUALS[0].Type);
            Assert.Equal("101", l_E190.Effectivities["0101"].CEC);
        }

        [Fact]
        public void GetAllDocuments_MakesThePublicationCurrentAndListsItsManualsAndAircraft()
        {
            Assert.True(Recordsets.GetAllDocuments(m_Fixture.PublicationId("E190")));

            Assert.Equal("E190", MRO_CONTEXT.CurrentPublication.Type);
            Assert.Single(Recordsets.RecordsetDocuments.Rows);
            Assert.Equal("FCOM", Recordsets.RecordsetDocuments.Rows[0].Type);
            Assert.Single(Recordsets.RecordsetEffectivities.Rows);
            // 99 matches no publication, so the call reports failure.
            Assert.False(Recordsets.GetAllDocuments(99));
        }

        /// <summary>
        /// Picking a row of the documents list of a FOPS publication (rows count from 1) opens its
        /// manual, connects its data base and switches to the FOPS requests.
        /// </summary>
        [Fact]
        public void SetDocumentationType_OpensTheManualOfTheRow()
        {
            Recordsets.GetAllDocuments(m_Fixture.PublicationId("E190"));

            Recordsets.SetDocumentationType(Recordsets.RecordsetDocuments.Rows[0].SenderId);

            Assert.Equal("FCOM", MRO_CONTEXT.CurrentManual.Type);
            Assert.NotNull(MRO_CONTEXT.CurrentDataConnection);
            Assert.Same(MRO_CONTEXT.FOPS_DB_Requests, MRO_CONTEXT.DB_Requests);
            // Switching to the FOPS requests also sets the effectivity type to MSN.
            Assert.Equal("MSN", MRO_CONTEXT.CurrentEffectivityType);
        }

        /// <summary>
        /// The attached documents of the repository's TR/TN folder are found by manual revision,
        /// and listed as documents to open.
        /// </summary>
        [Fact]
        public void AttachedDocuments_OfAManualRevision_AreListedAsDocuments()
        {
            bool l_HasTrAlert;
            // The out flag is checked as well; the test expects it true for this revision.
            List<Anchor> l_Anchors = AnchorManager.ATAV6_GetAnchorsByDocument("XYZ", "A320 FAMILY", "AMM", "2024-01-01", out l_HasTrAlert);

            Assert.Single(l_Anchors);
            Assert.True(l_HasTrAlert);
            Recordsets.RecordsetDocuments.InitFromAnchorsList(l_Anchors);
            Assert.Equal("TR 21-001", Recordsets.RecordsetDocuments.Rows[0].Type);
            Assert.Equal("Mar 5,2024", Recordsets.RecordsetDocuments.Rows[0].RevDate);
            // RootName must end with the document's path in the repository's TR_TN folder.
            Assert.EndsWith(Path.Combine("TR_TN", "TR21-001.pdf"), Recordsets.RecordsetDocuments.Rows[0].RootName);
        }

        /// <summary>
        /// A start from a link (command line) opens the publication, the manual and the reference,
        /// and preselects the aircraft it names.
        /// </summary>
        [Fact]
        public void AnalyseCmd_OpensThePublicationManualAndReferenceOfTheLink()
        {
            // The link names base, document, key and MSN as /NAME:value parts after -cmd=.
            DisplayTypesEnum l_Result = Recordsets.AnalyseCmd("-cmd=/BASE:A320/DOC:AMM/KEY:21-51-00-710-801/MSN:0005");

            Assert.Equal(DisplayTypesEnum.ATA_DU, l_Result);
            Assert.Equal("A320", MRO_CONTEXT.CurrentPublication.Type);
            Assert.Equal("AMM", MRO_CONTEXT.CurrentManual.Type);
            Assert.Equal("21-51-00-710-801", Recordsets.RecordsetTextItem.Key);
            Assert.Equal("0005", MRO_CONTEXT.SID_Effect);
            // SID_Effect and its mode are static, so they are cleared for the tests that follow.
            MRO_CONTEXT.SID_Effect = "";
            MRO_CONTEXT.SID_EffectMode = "";
        }

        [Fact]
        public void AnalyseCmd_WithAnUnknownManual_ShowsTheErrorOnTheDocumentsList()
        {
            // An unknown manual opens no reference: the documents list is returned with the error
            // made visible.
            Assert.Equal(DisplayTypesEnum.DOC_SELECT, Recordsets.AnalyseCmd("-cmd=/BASE:A320/DOC:CMM"));
            Assert.True(Recordsets.RecordSetError.Visible);
            Assert.Equal(GeneralErrorEnum.CmdLineInvalidManual, Recordsets.RecordSetError.ErrorCode);
        }

        [Theory]
        [InlineData("0003", "001005", true)]
        [InlineData("0006", "001005", false)]
        [InlineData("0006", "001005 006999", true)]
        [InlineData("0006", "0001~0005", false)]
        [InlineData("0006", "0001|0006", true)]
        public void isCurrentEffectivityInRange_ReadsEachFormOfRange(string i_Msn, string i_Range, bool i_Expected)
        {
            // With type MSN and length 3, the cases expect 0003 inside 001005 and 0006 outside it.
            // 0006 is expected inside once a second range, 006999, follows after a space. It is
            // expected outside 0001~0005 and inside 0001|0006.
            MRO_CONTEXT.CurrentEffectivityType = "MSN";
            MRO_CONTEXT.CurrentEffectivityLength = 3;
            MRO_CONTEXT.CurrentEffectivities.Clear();
            MRO_CONTEXT.CurrentEffectivities.Add(i_Msn, new EFFECTIVITY(i_Msn, "", ""));

            Assert.Equal(i_Expected, MRO_CONTEXT.isCurrentEffectivityInRange(i_Range));
            // Cleared again so the added effectivity does not stay in the shared context.
            MRO_CONTEXT.CurrentEffectivities.Clear();
        }

        [Fact]
        public void Initialize_WithoutRequestFiles_ReportsTheDataBasesError()
        {
            // A new empty folder with none of the request files.
            string l_Empty = Path.Combine(Path.GetTempPath(), "mrocore_empty_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_Empty);
            Assert.Equal(GeneralErrorEnum.DataBasesInit, MRO_CONTEXT.Initialize(0, l_Empty));
        }

        [Fact]
        public void CopyOfATocColumn_KeepsItsSelectedRow()
        {
            RS_TOCItems l_Chapters = new RS_TOCItems(DocDataTypeEnum.CHAPTER);
            l_Chapters.Rows.Add("21", new ROW_TOCItem { Key = "21", Reference = "CHAPTER 21", BackColor = "240240240", BorderColor = "240240240" });
            l_Chapters.Rows.Add("28", new ROW_TOCItem { Key = "28", Reference = "CHAPTER 28", BackColor = "240240240", BorderColor = "240240240" });
            l_Chapters.SelectedKey = "28";

            // In the copy made with false, the selected row "28" is expected to get BackColor
            // 255255255 while row "21" keeps 240240240; the FOPS copy below checks only the
            // selected key.
            RS_TOCItems l_Copy = new RS_TOCItems(l_Chapters, false);
            Assert.Equal("28", l_Copy.SelectedFormattedKey);
            Assert.Equal("255255255", l_Copy.Rows["28"].BackColor);
            Assert.Equal("240240240", l_Copy.Rows["21"].BackColor);

            RS_FOPS_TOCItems l_Fops = new RS_FOPS_TOCItems(1);
            l_Fops.Rows.Add("5", new ROW_FOPS_TOCItem { Key = "5", Reference = "CHAPTER 5" });
            l_Fops.SelectedKey = "5";
            Assert.Equal("5", new RS_FOPS_TOCItems(l_Fops, false).SelectedFormattedKey);
        }
    }

    [Collection("MroCore")]
    public class RequestFilesTests
    {
        private readonly MroCoreFixture m_Fixture;

        public RequestFilesTests(MroCoreFixture i_Fixture)
        {
            m_Fixture = i_Fixture;
            m_Fixture.Start();
        }

        /// <summary>
        /// Embedded requests: opening a manual connects its data base, and a reference is read with
        /// its service bulletin and configuration change effectivities.
        /// </summary>
        [Fact]
        public void EmbeddedRequests_OpenAReferenceOfTheConnectedManual()
        {
            // Making the A320 AMM current connects its data base, which the reference lookups
            // need.
            Recordsets.GetAllDocuments(m_Fixture.PublicationId("A320"));
            Recordsets.SetDocumentationType(0);

            REFITEM l_Item = REFITEM.GetInternalReferenceByKey("21-51-00-710-801");

            Assert.Equal("OPERATIONAL TEST OF THE PACK", l_Item.TITLE);
            Assert.Equal("21-51-00", l_Item.FORMATTEDKEY);
            Assert.Equal("21-0042", l_Item.EFFECT.SBEffectivitiesList[0].NBR);
            Assert.Equal("C-7", l_Item.EFFECT.COCEffectivitiesList[0].NBR);
            // The two keys are expected to return two references.
            Assert.Equal(2, REFITEM.GetInternalReferenceByKeysList(new List<string> { "21", "21-51" }).Count);
        }

        /// <summary>
        /// ATA V6 requests: the highlights export of a manual, from the publication's indexes.
        /// </summary>
        [Fact]
        public void AtaV6Requests_ExportTheHighlightsOfTheManual()
        {
            Recordsets.GetAllDocuments(m_Fixture.PublicationId("A320"));
            Recordsets.SetDocumentationType(0);

            string l_File = MRO_CONTEXT.CurrentMroManual.CsvExportHighlight();

            string[] l_Lines = File.ReadAllLines(l_File);
            Assert.Equal("Chapter title;Reference;Ref MPD/MMEL/CDL;Reason for change;Revision status;Effectivity", l_Lines[1]);
            Assert.Equal("\"21 - AIR CONDITIONING\";Task 21-51-00-710-801;;\"Valve check added\";R;\"ALL\"", l_Lines[2]);
        }

        /// <summary>
        /// ATA V6 requests: the part data export unzips the catalogue the indexes hold.
        /// </summary>
        [Fact]
        public void AtaV6Requests_ExportThePartsDataUnzipped()
        {
            Recordsets.GetAllDocuments(m_Fixture.PublicationId("A320"));
            Recordsets.SetDocumentationType(0);

            string l_File = MRO_CONTEXT.CurrentMroManual.CsvExportParts();

            // The whole file, with its \n line break, must equal the unzipped catalogue.
            Assert.Equal("PN;NAME\nD1234;VALVE", File.ReadAllText(l_File));
        }

        /// <summary>
        /// FOPS requests: a FOPS manual is applicable to the aircraft its data base lists.
        /// </summary>
        [Fact]
        public void FopsRequests_ReadTheAircraftTheManualAppliesTo()
        {
            MRO_MANUAL l_Fcom = MRO_CONTEXT.Publications[m_Fixture.PublicationId("E190")].MANUALS[0];

            // The E190 FCOM is expected to apply to MSN 101 but not to MSN 103.
            Assert.True(l_Fcom.isApplicableForMsn(101));
            Assert.False(l_Fcom.isApplicableForMsn(103));
        }

        /// <summary>
        /// Every request of the files runs on the publication data base schema.
        /// </summary>
        [Theory]
        [InlineData("ATAV6Requests.xml")]
        [InlineData("S1000DRequests.xml")]
        [InlineData("FOPSRequests.xml")]
        [InlineData("EmbeddedCrossSearchModeRequests.xml")]
        public void EveryRequestOfTheFile_RunsOnTheSchema(string i_File)
        {
            // Each file runs against the A320 AMM connection; since all three data bases share one
            // schema, that connection stands for all of them.
            MRO_MANUAL l_Amm = MRO_CONTEXT.Publications[m_Fixture.PublicationId("A320")].MANUALS[0];
            foreach (MRO_DB_REQUEST l_Request in MRO_DB_REQUEST.LoadRequests(Path.Combine(m_Fixture.WorkingDir, i_File)).Values)
            {
                // Criteria are reset so that values left from an earlier use do not change the
                // query.
                l_Request.ResetCriteria();
                using (SqliteDataReader l_Reader = l_Request.GetReader(l_Amm.DBConnection))
                {
                    // Read is called only to make the query run; a request that does not fit the
                    // schema is expected to throw here and fail the case.
                    l_Reader.Read();
                }
            }
        }

        /// <summary>
        /// A cross search lists its results in the text; opening one lays its text out (the
        /// BLOCK/PARA/NLIST/TABLE model), numbering the list items.
        /// </summary>
        [Fact]
        public void CrossSearch_ListsTheResultsAndOpensOne()
        {
            Recordsets.GetAllDocuments(m_Fixture.PublicationId("A320"));
            Recordsets.SetDocumentationType(0);
            // Highlight words are cleared so that none left from an earlier test change the
            // captions checked below.
            MRO_CONTEXT.WordsToHighlight = "";
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["FULL_TEXT_CROSS_SEARCH"];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = MRO_DB_REQUEST.FormatFullTextSearchCriteria("pack valve*");

            // Perform is expected to return 1, the single match.
            Assert.Equal(1, l_Request.Perform());
            Assert.Contains(Recordsets.RecordsetText.Rows, r => r.Caption.Contains("OPERATIONAL TEST OF THE PACK"));

            Assert.Equal(DisplayTypesEnum.ATA_DU, Recordsets.GetReference(1));
            Assert.Contains(Recordsets.RecordsetText.Rows, r => r.Caption.Contains("Make sure the pack valve opens."));
            // "2." is expected as the number of the second list item.
            Assert.Contains(Recordsets.RecordsetText.Rows, r => r.Caption.Trim() == "2.");
            // A table cell that names no span (nbcol, nbrow) takes one column and one row.
            Assert.Contains(Recordsets.RecordsetText.Rows, r => r.Caption.Contains("CLOSED"));
            // The search found one result, so asking for result 2 is expected to give ERROR.
            Assert.Equal(DisplayTypesEnum.ERROR, Recordsets.GetReference(2));
        }

        /// <summary>
        /// A split of a split block may come wrapped in a revision marquee; it is laid out as the
        /// others are.
        /// </summary>
        [Fact]
        public void Text_WithARevisedSplit_LaysOutEverySplit()
        {
            Recordsets.GetAllDocuments(m_Fixture.PublicationId("A320"));
            Recordsets.SetDocumentationType(0);
            System.Xml.XmlDocument l_Doc = new System.Xml.XmlDocument();
            l_Doc.LoadXml("<BLOCK><NSPLIT><SPLIT><PARA><VALUE>PACK VALVE</VALUE></PARA></SPLIT>" +
                "<MARQUEE type=\"1\"><SPLIT><PARA><VALUE>FLOW SENSOR</VALUE></PARA></SPLIT></MARQUEE></NSPLIT></BLOCK>");

            Assert.True(TextManager.PerformDocument(l_Doc.DocumentElement));
            Assert.Contains(Recordsets.RecordsetText.Rows, r => r.Caption.Contains("PACK VALVE"));
            Assert.Contains(Recordsets.RecordsetText.Rows, r => r.Caption.Contains("FLOW SENSOR"));
        }

        /// <summary>
        /// A picture is right-aligned in the text with its padding; a revision marquee's marker
        /// goes just before it.
        /// </summary>
        [Fact]
        public void Text_PicturesWithPadding_EndAtTheRightEdge()
        {
            Recordsets.GetAllDocuments(m_Fixture.PublicationId("A320"));
            Recordsets.SetDocumentationType(0);
            // Registered in the static style table, so the "padded" style stays for later tests
            // too.
            StylesManager_Picture.Styles["padded"] = new Style_Picture { Id = "padded", Align = "0", PadLeft = 4, PadTop = 4, StretchMode = "0", BackColor = "255255255", BackGroundType = "1" };
            System.Xml.XmlDocument l_Doc = new System.Xml.XmlDocument();
            l_Doc.LoadXml("<BLOCK><PICTURE source=\"a.apx\"/><PICTURE style=\"padded\" source=\"b.apx\"/></BLOCK>");

            Assert.True(TextManager.PerformDocument(l_Doc.DocumentElement));
            List<ROW_Text> l_Pictures = Recordsets.RecordsetText.Rows.FindAll(r => r.PictureSubrows.Count > 0);
            Assert.Equal(2, l_Pictures.Count);
            // Both pictures must end at the same right edge, with and without padding.
            Assert.Equal(l_Pictures[0].Left + l_Pictures[0].Width, l_Pictures[1].Left + l_Pictures[1].Width);

            Picture l_Revised = new Picture { Style = StylesManager_Picture.GetStyle("padded"), Marquee = new Marquee() };
            // Laid out at width 100, then placed at left 10 with width 100: the right edge is
            // expected at 10 + 100 = 110, and the marquee's marker 8 units left of the picture.
            l_Revised.Perform(100);
            l_Revised.Posionate(10, 0, 100, l_Revised.Area.Height);
            Assert.Equal(110, l_Revised.Area.Left + l_Revised.Area.Width);
            Assert.Equal(l_Revised.Area.Left - 8, l_Revised.Marquee.Area.Left);
        }

        /// <summary>
        /// A picture area written hidden keeps its own id, as it is written shown.
        /// </summary>
        [Fact]
        public void PictureArea_WrittenHidden_KeepsItsId()
        {
            System.Text.StringBuilder l_Text = new System.Text.StringBuilder();
            // Fragment conformance allows two top-level rows, and the omitted declaration lets the
            // output compare to a plain string.
            using (System.Xml.XmlWriter l_Writer = System.Xml.XmlWriter.Create(l_Text, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = System.Xml.ConformanceLevel.Fragment }))
            {
                new ROW_PictureArea("area2").XMLWriteNotVisible(l_Writer);
                new ROW_PictureItem("label3").XMLWriteNotVisible(l_Writer);
            }
            Assert.Equal("<row id=\"area2\" visible=\"0\" /><row id=\"label3\" visible=\"0\" />", l_Text.ToString());
        }
    }
}
