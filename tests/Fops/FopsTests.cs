using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Mono.Data.Sqlite;
using MRO.CORE;
using TALLEDOR.WRTL;
using Xunit;

namespace Tests.Fops
{
    /// <summary>
    /// A small FOPS publication (tests/data/Fops, its data base built from MroCore/schema.sql and
    /// data.sql with the DUs of du/): a folder PROCEDURES holding the DU "ENGINE START"
    /// (a procedure with a note, a table, an illustration and a link to "BATTERY CHECK") and the DU
    /// "BATTERY CHECK", plus a LOM front-matter page; its QRH holds no DU. The context is set up as the app does it:
    /// MRO_CONTEXT.Initialize with the app's request files, then the publication and manual choice.
    /// </summary>
    public class FopsTests : IDisposable
    {
        private static readonly string Data = Path.Combine(AppContext.BaseDirectory, "data", "Fops");
        private static string s_WorkingDir;

        public FopsTests()
        {
            string l_Root = Directory.CreateTempSubdirectory("fops").FullName;
            s_WorkingDir = Path.Combine(l_Root, "work");
            Directory.CreateDirectory(s_WorkingDir);
            foreach (string l_File in Directory.GetFiles(Assets(), "*Requests.xml"))
            {
                File.Copy(l_File, Path.Combine(s_WorkingDir, Path.GetFileName(l_File)));
            }
            string l_Repository = Path.Combine(l_Root, "MRO_DATA");
            string l_Publication = Path.Combine(l_Repository, "DATA", "PUB_F");
            Directory.CreateDirectory(Path.Combine(l_Publication, "FOPS"));
            File.Copy(Path.Combine(Data, "DATA", "PUB_F", "AvionicsDB.xml"), Path.Combine(l_Publication, "AvionicsDB.xml"));
            using (SqliteConnection l_Connection = new SqliteConnection("Data Source=" + Path.Combine(l_Publication, "FOPS", "FCOM.db3")))
            {
                l_Connection.Open();
                string l_Sql = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "MroCore", "schema.sql")) + File.ReadAllText(Path.Combine(Data, "data.sql"));
                new SqliteCommand(l_Sql, l_Connection).ExecuteNonQuery();
                foreach (string l_File in Directory.GetFiles(Path.Combine(Data, "du")))
                {
                    SqliteCommand l_Command = new SqliteCommand("UPDATE FOPS_DU SET XML = @Xml WHERE ID = @Id", l_Connection);
                    l_Command.Parameters.AddWithValue("@Xml", File.ReadAllText(l_File));
                    l_Command.Parameters.AddWithValue("@Id", Path.GetFileNameWithoutExtension(l_File));
                    l_Command.ExecuteNonQuery();
                }
                SqliteCommand l_Picture = new SqliteCommand("INSERT INTO ILLUS (NAME, DATA) VALUES ('PANEL1', @Data)", l_Connection);
                l_Picture.Parameters.AddWithValue("@Data", File.ReadAllBytes(Path.Combine(Data, "PANEL1.apx")));
                l_Picture.ExecuteNonQuery();
            }
            using (SqliteConnection l_Connection = new SqliteConnection("Data Source=" + Path.Combine(l_Publication, "FOPS", "QRH.db3")))
            {
                l_Connection.Open();
                new SqliteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "MroCore", "schema.sql")), l_Connection).ExecuteNonQuery();
            }

            SetTextPad("", "", "");
            TalledorContext.WorkingPath = s_WorkingDir;
            TalledorContext.SetParam("RootStorage", l_Repository);
            MRO_CONTEXT.CloseAllDataBases();
            Assert.Equal(GeneralErrorEnum.INIT_THEMIS_DONE, MRO_CONTEXT.Initialize(0, s_WorkingDir));
            Recordsets.Initialize("TEST");

            // The publication and its manual are picked as the DB and document selections do (which clear the searched words).
            Assert.True(Recordsets.GetAllDocuments(MRO_CONTEXT.Publications.Values.First(p => p.Category == DataBaseCategories.FOPS).ID));
            Recordsets.SetDocumentationType(1);
            MRO_CONTEXT.WordsToHighlight = "";
            Assert.Same(MRO_CONTEXT.FOPS_DB_Requests, MRO_CONTEXT.DB_Requests);
            FOPS_TocManager.TocRecordset.Rows.Clear();
        }

        /// <summary>
        /// Connecting the FOPS manual set the effectivity format of the context: the next classes
        /// start from the app's own.
        /// </summary>
        public void Dispose()
        {
            MRO_CONTEXT.CloseAllDataBases();
            MRO_CONTEXT.CurrentEffectivityLength = 3;
            MRO_CONTEXT.CurrentEffectivityType = "MSN";
        }

        private static string Assets([CallerFilePath] string i_SourceFile = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(i_SourceFile), "..", "..", "004_SmarterPriroro", "Assets"));
        }

        /// <summary>
        /// Makes current a request of the client with the search fields 10 to 12.
        /// </summary>
        private static void SetTextPad(string i_Keyword, string i_Code, string i_FuncCode)
        {
            TalledorServiceBuilder.SetContext(new TalledorDCF("<Context><TransacID>0</TransacID><ProcessName>SEARCH</ProcessName><SenderID>1</SenderID>" +
                "<Form><Field FieldID=\"10\" Value=\"" + i_Keyword + "\"/><Field FieldID=\"11\" Value=\"" + i_Code + "\"/><Field FieldID=\"12\" Value=\"" + i_FuncCode + "\"/></Form></Context>"), s_WorkingDir);
        }

        private static List<string> TocTitles()
        {
            return FOPS_TocManager.TocRecordset.Rows.Values.Select(r => r.Title).ToList();
        }

        private static List<string> TextCaptions()
        {
            return Recordsets.RecordsetText.Rows.Select(r => r.Caption).ToList();
        }

        /// <summary>
        /// Sender id of the TOC row with this title (rows are numbered from 60000 + level * 1000 + 1).
        /// </summary>
        private static int TocSenderId(string i_Title)
        {
            int l_Index = TocTitles().IndexOf(i_Title);
            Assert.True(l_Index >= 0, i_Title + " is not listed");
            return 60000 + FOPS_TocManager.TocRecordset.Level * 1000 + l_Index + 1;
        }

        private static void OpenEngineStart()
        {
            FOPS_TocManager.ProcessTocSelect(0, false);
            FOPS_TocManager.ProcessTocSelect(TocSenderId("PROCEDURES"), false);
            Assert.Equal(DisplayTypesEnum.ATA_DU, FOPS_TocManager.ProcessTocSelect(TocSenderId("ENGINE START"), false));
        }

        [Fact]
        public void Toc_ListsTheFolderThenItsDataUnits()
        {
            Assert.Equal(DisplayTypesEnum.FOPS_TOC, FOPS_TocManager.ProcessTocSelect(0, false));
            Assert.Equal(new List<string> { "PROCEDURES" }, TocTitles());

            FOPS_TocManager.ProcessTocSelect(TocSenderId("PROCEDURES"), false);
            Assert.Equal(new List<string> { "PROCEDURES", "ENGINE START", "BATTERY CHECK" }, TocTitles());
            Assert.Equal(2, FOPS_TocManager.ActiveLevel);
            // The page gets the rows that are listed.
            Assert.Equal(3, TalledorServiceBuilder.XmlRecordsetCatalog["TOC_S1000D"].SelectNodes("//row").Count);
        }

        [Fact]
        public void Toc_SelectingTheOpenFolderAgainClosesIt()
        {
            FOPS_TocManager.ProcessTocSelect(0, false);
            FOPS_TocManager.ProcessTocSelect(TocSenderId("PROCEDURES"), false);
            FOPS_TocManager.ProcessTocSelect(TocSenderId("PROCEDURES"), false);
            Assert.Equal(new List<string> { "PROCEDURES" }, TocTitles());
            Assert.Equal(1, FOPS_TocManager.ActiveLevel);
        }

        [Fact]
        public void DataUnit_IsDisplayedIntoRecordsetTextThroughTheElementFactory()
        {
            OpenEngineStart();

            Assert.Equal("NP-001", MRO_CONTEXT.CurrentDU.Code);
            List<string> l_Captions = TextCaptions();
            Assert.Equal("ENGINE START", l_Captions[0]);
            Assert.Contains("Set the BAT switch to ON.", l_Captions);
            Assert.Contains("Note: ", l_Captions);
            Assert.Contains("Check the battery voltage before the start.", l_Captions);
            Assert.Contains("ITEM", l_Captions);
            Assert.Contains("28 V", l_Captions);
            Assert.Contains(l_Captions, c => c.StartsWith("See Illustration \\lOVERHEAD PANEL\\-\\"));

            // The note text sits to the right of its label, the table cells side by side.
            ROW_Text l_Label = Recordsets.RecordsetText.Rows.First(r => r.Caption == "Note: ");
            ROW_Text l_Note = Recordsets.RecordsetText.Rows.First(r => r.Caption.StartsWith("Check the battery"));
            Assert.Equal(l_Label.Top, l_Note.Top);
            Assert.True(l_Note.Left > l_Label.Left);
            ROW_Text l_Item = Recordsets.RecordsetText.Rows.First(r => r.Caption == "ITEM");
            ROW_Text l_Value = Recordsets.RecordsetText.Rows.First(r => r.Caption == "VALUE");
            Assert.Equal(l_Item.Top, l_Value.Top);
            Assert.Equal(l_Item.Left + l_Item.Width, l_Value.Left);

            // Beside its illustration, the text stays in the half of the split page.
            Assert.All(Recordsets.RecordsetText.Rows, r => Assert.True(r.Left + r.Width <= MRO_CONTEXT.TextSplittedArea.Right));

            // The picture of the illustration comes out of the ILLUS table.
            Assert.True(MRO_CONTEXT.CurrentDU.DisplayCurrentIllustration());
            Assert.True(File.Exists(Path.Combine(s_WorkingDir, "0_PANEL1.apx")));
            Assert.Equal(Recordsets.RecordsetText.Rows.Count, TalledorServiceBuilder.XmlRecordsetCatalog["TEXT_TEXT"].SelectNodes("//row").Count);
        }

        [Fact]
        public void Link_DurefOpensTheTargetDataUnit()
        {
            OpenEngineStart();
            int l_Index = MRO_CONTEXT.CurrentDU.LinkTable.FindIndex(l => l.Type == FOPS_LinkTypes.DU_BY_InvId);
            Assert.Contains(TextCaptions(), c => c.Contains("Refer To \\l 24-30 BATTERY CHECK\\-\\"));

            Assert.Equal(DisplayTypesEnum.ATA_DU, FOPS_LinkManager.OpenLink(1000000 + l_Index, false));
            Assert.Equal("NP-002", MRO_CONTEXT.CurrentDU.Code);
            Assert.Equal(new List<string> { "BATTERY CHECK", "Read the battery voltage on the overhead panel." }, TextCaptions());

            // The TOC opens down to the DU now displayed.
            FOPS_TocManager.OpenTocOnCurrentDocument();
            Assert.Equal("DU-2", FOPS_TocManager.SelectedKey);
            Assert.True(FOPS_TocManager.SelectedItem.Selected);
        }

        // A response keeps the blank after an abbreviation; the text of a warning and of a condition stays in the page;
        // a no-go whose note comes first shows its para, not NO DISPATCH.
        [Fact]
        public void DataUnit_ResponseWarningConditionAndNoGoAreDrawnInTheirPlaces()
        {
            Display("<normalproc><procbody><action><cr-action><challenge>BAT switch</challenge><response><abb>bat</abb> ON</response></cr-action></action></procbody></normalproc>");
            Assert.Contains("BAT ON", TextCaptions());

            Display("<description><descbody><warning><para>Keep the ground crew away from the engine intake and exhaust areas until the engine start is done.</para></warning>" +
                "<desc-cond direct=\"true\"><intro>If the engine does not start within the time limit given</intro><condbody><para>Stop the start and wait for the starter to cool down before the next attempt is made by the crew.</para></condbody></desc-cond></descbody></description>");
            Assert.All(Recordsets.RecordsetText.Rows, r => Assert.True(r.Left + r.Width <= MRO_CONTEXT.TextArea.Right, r.Caption));

            Display("<dispatchitem><title>BATTERY</title><ditembody nb-installed=\"2\"><no-go><note><para>One battery may be inoperative.</para></note>" +
                "<para>Dispatch with the APU running.</para></no-go></ditembody></dispatchitem>");
            Assert.Contains("Dispatch with the APU running.", TextCaptions());
            Assert.DoesNotContain("NO DISPATCH", TextCaptions());
        }

        private static void Display(string i_DuXml)
        {
            new FOPS_DU(i_DuXml, "").Display(MRO_CONTEXT.TextArea);
        }

        [Fact]
        public void Link_UnknownSenderIdShowsAnErrorAndKeepsThePage()
        {
            OpenEngineStart();
            Assert.Equal(DisplayTypesEnum.CURRENT, FOPS_LinkManager.OpenLink(1000000 + 99, false));
            Assert.Equal(GeneralErrorEnum.UnknownReference, Recordsets.RecordSetError.ErrorCode);
            Assert.Equal("NP-001", MRO_CONTEXT.CurrentDU.Code);
        }

        [Fact]
        public void Search_FindsTheDataUnitsAndASelectionOpensIt()
        {
            SetTextPad("voltage", "", "");
            Assert.Equal(DisplayTypesEnum.FOPS_TOC, FOPS_SearchManager.Perform(0, false));
            Assert.Equal(new List<string> { "BATTERY CHECK" }, TocTitles());

            FOPS_TocManager.ProcessTocSelect(TocSenderId("BATTERY CHECK"), false);
            Assert.Equal("NP-002", MRO_CONTEXT.CurrentDU.Code);

            SetTextPad("", "NP-00", "21");
            FOPS_SearchManager.Perform(0, false);
            Assert.Equal(new List<string> { "ENGINE START" }, TocTitles());

            Assert.Equal(DisplayTypesEnum.FOPS_TOC, FOPS_SearchManager.GlobalSearch("battery"));
            Assert.Equal(new List<string> { "ENGINE START", "BATTERY CHECK" }, TocTitles());

            // The unit opened shows the word marked, the link of its caption left whole, the marker (►) of the first hit;
            // Next Search moves it to the next.
            FOPS_TocManager.ProcessTocSelect(TocSenderId("ENGINE START"), false);
            string l_Mark = "\\e 0\\-\\000000000\\-\\255255000\\-\\0\\-\\";
            ROW_Text l_Note = Recordsets.RecordsetText.Rows.Single(r => r.Caption == "Check the " + l_Mark + "battery\\e voltage before the start.");
            ROW_Text l_Link = Recordsets.RecordsetText.Rows.Single(r => r.Caption.StartsWith(l_Mark + "Battery\\e: Refer To \\l") && r.Caption.Contains("BATTERY CHECK\\-\\"));
            Assert.Equal(l_Note.Top, Recordsets.RecordsetText.Rows.Single(r => r.Caption == "►" && r.Visible).Top);
            Recordsets.RecordsetText.GotoNextHighlightMark();
            Assert.Equal(l_Link.Top, Recordsets.RecordsetText.Rows.Single(r => r.Caption == "►" && r.Visible).Top);
        }

        // The units opened and the key word searches enter the history, front matter and the searches by code or
        // function code (which an entry would not run again) do not; an entry opens its unit again, in its own manual.
        [Fact]
        public void History_KeepsTheUnitsAndSearches_AndAnEntryOpensItsUnit()
        {
            OpenEngineStart();
            FOPS_LinkManager.OpenLink(1000000 + MRO_CONTEXT.CurrentDU.LinkTable.FindIndex(l => l.Type == FOPS_LinkTypes.DU_BY_InvId), false);
            SetTextPad("voltage", "", "");
            FOPS_SearchManager.Perform(0, false);
            SetTextPad("", "NP-002", "");
            FOPS_SearchManager.Perform(0, false);
            SetTextPad("battery", "", "21");
            FOPS_SearchManager.Perform(0, false);
            FOPS_DUManager.Display_LOM();

            MRO_History l_History = MRO_CONTEXT.CurrentPublication.SmartHistory;
            Assert.Equal(new List<string> { "ENGINE START", "BATTERY CHECK", "voltage" }, l_History.Select(e => e.Info3).ToList());
            Recordsets.SetDocumentationType(2);
            Assert.Equal(DisplayTypesEnum.ATA_DU, l_History[0].Replay());
            Assert.Equal("NP-001", MRO_CONTEXT.CurrentDU.Code);
            Assert.Equal("FCOM", MRO_CONTEXT.CurrentManual.Type);
        }

        [Fact]
        public void Search_WithAWildcardAtTheEndOfAWordFindsWhatTheWordFinds()
        {
            SetTextPad("volt*", "", "");
            FOPS_SearchManager.Perform(0, false);
            Assert.Equal(new List<string> { "BATTERY CHECK" }, TocTitles());

            // Each word searched, joined by AND or OR or not, is marked.
            SetTextPad("volt* AND battery check", "", "");
            FOPS_SearchManager.Perform(0, false);
            Assert.Equal(new List<string> { "BATTERY CHECK" }, TocTitles());
            FOPS_TocManager.ProcessTocSelect(TocSenderId("BATTERY CHECK"), false);
            string l_Mark = "\\e 0\\-\\000000000\\-\\255255000\\-\\0\\-\\";
            Assert.Contains("Read the " + l_Mark + "battery\\e " + l_Mark + "volt\\eage on the overhead panel.", Recordsets.RecordsetText.Rows.Select(r => r.Caption));
        }

        [Fact]
        public void Search_WithoutCriteriaStaysOnTheSearchPageAndEntersNoHistory()
        {
            SetTextPad("", "", "");
            int l_Entries = MRO_CONTEXT.CurrentPublication.SmartHistory.Count;
            Assert.Equal(DisplayTypesEnum.SEARCH_PAGE, FOPS_SearchManager.Perform(0, false));
            Assert.Equal(GeneralErrorEnum.ERROR_1E, Recordsets.RecordSetError.ErrorCode);
            Assert.Equal(l_Entries, MRO_CONTEXT.CurrentPublication.SmartHistory.Count);
        }

        [Fact]
        public void FrontMatter_ListOfModificationsIsDisplayed()
        {
            Assert.Equal(DisplayTypesEnum.ATA_DU, FOPS_DUManager.Display_LOM());
            Assert.Equal(new List<string> { "LIST OF MODIFICATIONS", "MOD 1001 - NEW BATTERY" }, TextCaptions());
            Assert.Equal(DisplayTypesEnum.CURRENT, FOPS_DUManager.Display_LEDU());
        }
    }
}
