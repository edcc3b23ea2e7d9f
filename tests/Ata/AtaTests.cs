using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using Mono.Data.Sqlite;
using MRO.CORE;
using MRO.CORE.ATA_V6;
using TALLEDOR.WRTL;
using Xunit;

namespace Tests.Ata
{
    /// <summary>
    /// A small ATA V6 publication (tests/data/Ata): an A330 AMM whose chapter 21 > section 21-51 holds
    /// two tasks (chapter 29 is empty) for the aircraft MSN 0001 (the operational test, with two sheets and a link to the
    /// functional test) and one task for other aircraft. The manual and index data bases are built
    /// from the publication schema and data.sql; the context is set up as the app does it.
    /// </summary>
    [Collection("MRO_CONTEXT")]
    public class AtaTests
    {
        private static string s_WorkingDir;

        // A small APX picture, stored zipped in the sheet's BIN_CONTENT.
        private static readonly byte[] s_Picture = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "Talledor", "picture.apx"));

        public AtaTests()
        {
            string l_Root = Path.Combine(Path.GetTempPath(), "ata_tests_" + Guid.NewGuid().ToString("N"));
            s_WorkingDir = Path.Combine(l_Root, "work");
            Directory.CreateDirectory(s_WorkingDir);
            foreach (string l_File in Directory.GetFiles(Path.Combine(RepositoryRoot(), "004_SmarterPriroro", "Assets"), "*Requests.xml"))
            {
                File.Copy(l_File, Path.Combine(s_WorkingDir, Path.GetFileName(l_File)));
            }
            string l_Data = Path.Combine(AppContext.BaseDirectory, "data", "Ata");
            string l_Repository = Path.Combine(l_Root, "DATA");
            foreach (string l_File in Directory.GetFiles(Path.Combine(l_Data, "DATA"), "*", SearchOption.AllDirectories))
            {
                string l_Target = Path.Combine(l_Repository, Path.GetRelativePath(Path.Combine(l_Data, "DATA"), l_File));
                Directory.CreateDirectory(Path.GetDirectoryName(l_Target));
                File.Copy(l_File, l_Target);
            }
            string l_Sql = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "MroCore", "schema.sql")) + File.ReadAllText(Path.Combine(l_Data, "data.sql"));
            foreach (string l_Db in new[] { "AMM.db3", "INDEXES.db3" })
            {
                using (SqliteConnection l_Connection = new SqliteConnection("Data Source=" + Path.Combine(l_Repository, "PUB_A", "A330", l_Db)))
                {
                    l_Connection.Open();
                    new SqliteCommand(l_Sql, l_Connection).ExecuteNonQuery();
                    SqliteCommand l_Sheet = new SqliteCommand("INSERT INTO SHEETS (KEY, GNBR, MANUAL, TYPE_CONTENT, BIN_CONTENT) VALUES ('21-51-00-991-001-S1', 'GA2151001', 'AMM', '.apx', @bin), ('21-51-00-991-001-S2', 'GA2151002', 'AMM', '.apx', @bin)", l_Connection);
                    l_Sheet.Parameters.AddWithValue("@bin", Zip(s_Picture));
                    l_Sheet.ExecuteNonQuery();
                }
            }

            SetTextPad("", "");
            TalledorContext.WorkingPath = s_WorkingDir;
            Assert.Equal(GeneralErrorEnum.INIT_THEMIS_DONE, MRO_CONTEXT.Initialize(0, s_WorkingDir));
            MRO_CONTEXT.RepositoryRoot = l_Repository;
            Assert.Equal(GeneralErrorEnum.NoError, MRO_CONTEXT.InitDataBases());
            Recordsets.Initialize("TEST");
            MRO_CONTEXT.CurrentPubicationID = MRO_CONTEXT.Publications.Values.First(p => p.Category == DataBaseCategories.ATA_V6).ID;
            MRO_CONTEXT.CurrentEffectivities.Clear();
            MRO_CONTEXT.CurrentEffectivities.Add("0001", MRO_CONTEXT.CurrentPublication.Effectivities["0001"]);
            MRO_CONTEXT.CurrentATA_DU = null;
            // Opening the manual, as ProcessManager's DOC_SELECT does for the Airbus category (which clears the searched words).
            Recordsets.SetDocumentationType(0);
            MRO_CONTEXT.WordsToHighlight = "";
        }

        private static string RepositoryRoot([CallerFilePath] string i_ThisFile = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(i_ThisFile), "..", ".."));
        }

        private static byte[] Zip(byte[] i_Data)
        {
            using (MemoryStream l_Output = new MemoryStream())
            {
                using (ZLibStream l_Stream = new ZLibStream(l_Output, CompressionMode.Compress))
                {
                    l_Stream.Write(i_Data, 0, i_Data.Length);
                }
                return l_Output.ToArray();
            }
        }

        /// <summary>
        /// Writes the request of the client with the search fields 10 and 11 and makes it current.
        /// </summary>
        private static void SetTextPad(string i_Field10, string i_Field11)
        {
            File.WriteAllText(Path.Combine(s_WorkingDir, "dcf0.xml"),
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Context><TransacID>0</TransacID><SerName>MRO</SerName><ProcessName>SEARCH</ProcessName><SenderID>1</SenderID>" +
                "<Form><Field FieldID=\"10\" Value=\"" + i_Field10 + "\"/><Field FieldID=\"11\" Value=\"" + i_Field11 + "\"/></Form></Context>");
            TalledorServiceBuilder.SetContext(0, s_WorkingDir);
        }

        private static List<string> TocKeys()
        {
            return TocManager.TocRecordset.Rows.Keys.ToList();
        }

        private static List<string> TextCaptions()
        {
            return Recordsets.RecordsetText.Rows.Select(r => r.Caption).ToList();
        }

        /// <summary>
        /// The sender id of a TOC row: 60000 + level x 1000 + its place (from 1).
        /// </summary>
        private static int TocSender(string i_Key)
        {
            return 60000 + TocManager.TocRecordset.Level * 1000 + TocKeys().IndexOf(i_Key) + 1;
        }

        private static void OpenOperationalTest()
        {
            TocManager.ProcessTocSelect(0, false);
            TocManager.ProcessTocSelect(TocSender("21"), false);
            TocManager.ProcessTocSelect(TocSender("21-51"), false);
            Assert.Equal(DisplayTypesEnum.ATA_DU, TocManager.ProcessTocSelect(TocSender("21-51-00-710-801"), false));
        }

        [Fact]
        public void Toc_ListsTheChaptersThenOpensALevelPerSelection_AndATaskOpensItsDataUnit()
        {
            Assert.Equal(DisplayTypesEnum.S1000D_TOC, TocManager.ProcessTocSelect(0, false));
            Assert.Equal(new[] { "21", "29" }, TocKeys());

            // The other chapters stay listed under an open one.
            TocManager.ProcessTocSelect(TocSender("21"), false);
            Assert.Equal(new[] { "21", "21-51", "29" }, TocKeys());

            // The task for other aircraft (21-51-00-710-802) is not listed.
            TocManager.ProcessTocSelect(TocSender("21-51"), false);
            Assert.Equal(new[] { "21", "21-51", "21-51-00-710-801", "21-51-00-720-801", "29" }, TocKeys());
            // Each row shows its reference and title, as the TOC template reads them.
            Assert.Equal(new[] { "21 - AIR CONDITIONING", "21-51 - COOLING", "TASK 21-51-00-710-801 - OPERATIONAL TEST OF THE PACK", "TASK 21-51-00-720-801 - FUNCTIONAL TEST OF THE PACK VALVE", "29 - HYDRAULIC POWER" },
                TalledorServiceBuilder.XmlRecordsetCatalog["TOC_S1000D"].SelectNodes("//row/@ref_title").Cast<System.Xml.XmlNode>().Select(n => n.Value));

            Assert.Equal(DisplayTypesEnum.ATA_DU, TocManager.ProcessTocSelect(TocSender("21-51-00-710-801"), false));
            Assert.Equal("21-51-00-710-801", MRO_CONTEXT.CurrentATA_DU.Key);
            Assert.Equal("21-51-00-710-801", TocManager.TocRecordset.SelectedKey);

            // Selecting the open chapter again closes its branch.
            TocManager.ProcessTocSelect(TocSender("21"), false);
            Assert.Equal(new[] { "21", "29" }, TocKeys());
        }

        [Fact]
        public void DataUnit_IsDisplayedIntoTheTextWithItsSheet()
        {
            OpenOperationalTest();

            List<string> l_Captions = TextCaptions();
            Assert.Contains("OPERATIONAL TEST OF THE PACK", l_Captions);
            // The title is drawn bold (font style 2), the text plain (1).
            Assert.Equal(2, Recordsets.RecordsetText.Rows.First(r => r.Caption == "OPERATIONAL TEST OF THE PACK").FontStyle);
            Assert.Equal(1, Recordsets.RecordsetText.Rows.First(r => r.Caption == "Make sure that the pack valve opens.").FontStyle);
            Assert.Contains("A.", l_Captions);
            Assert.Contains("B.", l_Captions);
            Assert.Contains("Make sure that the pack valve opens.", l_Captions);
            Assert.Contains(l_Captions, c => c.Contains("PACK VALVE"));
            Assert.Equal("21-51-00-710-801", Recordsets.RecordsetTextItem.Key);

            // The first sheet: its caption is a link, and its picture is unzipped from the manual's data base.
            Assert.Contains(l_Captions, c => c.StartsWith("\\lFigure 21-51-00-991-001-A SHEET 1/2 - PACK VALVE\\-\\"));
            Assert.Single(MRO_CONTEXT.CurrentATA_DU.GraphicList);
            ROW_PictureListItem l_Picture = Recordsets.RecordsetPictureList.Rows.Single();
            Assert.Equal(s_Picture, File.ReadAllBytes(Path.Combine(MRO_CONTEXT.WorkingDir, l_Picture.Picture)));
        }

        [Fact]
        public void BoldRow_OfALinkWithAPlainPart_KeepsThePlainPart()
        {
            OpenOperationalTest();
            string l_HyperText = new LINK(@"PACK VALVE\l(SHEET 1)\l", (MRO_MANUAL)null, "").HyperText;
            ROW_Text l_Row = Recordsets.RecordsetText.ATA_CreateRow(StyleEnum.Bold, l_HyperText, 0, 0, 300);
            Assert.StartsWith(@"\lPACK VALVE \-\", l_Row.Caption);
            Assert.EndsWith(@"\l \l(SHEET 1)\l", l_Row.Caption);
        }

        [Fact]
        public void Link_OfTheDataUnit_OpensTheOtherDataUnit()
        {
            OpenOperationalTest();
            LINK l_Link = MRO_CONTEXT.CurrentATA_DU.LinkTable.First(l => l.LinkSource is REFEXT);

            Assert.Equal(DisplayTypesEnum.ATA_DU, LinkManager.OpenLink(l_Link.SenderId, false));

            Assert.Equal("21-51-00-720-801", MRO_CONTEXT.CurrentATA_DU.Key);
            Assert.Contains("Measure the flow at the outlet of the valve.", TextCaptions());
            Assert.Same(l_Link, LinkManager.SELECTED_LINK);
        }

        [Fact]
        public void SheetLink_SplitsTheDisplayOnItsPicture_AndLeavesNoBackEntry()
        {
            OpenOperationalTest();
            LINK l_Link = MRO_CONTEXT.CurrentATA_DU.LinkTable.First(l => l.LinkSource is MRO.CORE.ATA_V6.SHEET);
            BackManager.PushEnabled = true;

            Assert.Equal(DisplayTypesEnum.ATA_DU, LinkManager.OpenLink(l_Link.SenderId, false));
            Assert.Equal(SplitModeEnum.Splitted, MRO_CONTEXT.CurrentATA_DU.SplitMode);
            Assert.Equal(SplitModeEnum.Splitted, Recordsets.RecordsetActionBar.SplitMode);
            // A sheet of the task shown leaves no back entry, which BACK would replay beside the next task's text.
            Assert.False(BackManager.PushEnabled);
        }

        [Fact]
        public void Hotspots_OfASheetAreListed_AndALocatorSelectsTheSheetOfItsIdentifier()
        {
            OpenOperationalTest();
            List<MRO.CORE.ATA_V6.SHEET> l_Sheets = MRO_CONTEXT.CurrentATA_DU.GraphicList[0];

            // The hotspots of sheet 1 in this manual; of the two rows of H2 the item reference wins.
            Dictionary<string, HOTSPOT> l_Spots = l_Sheets[0].HotspotsList;
            Assert.Equal(new[] { "H1", "H2" }, l_Spots.Keys.OrderBy(k => k));
            Assert.Equal("ITEM_REFERENCE", l_Spots["H2"].Mode);

            // The locator of detail A selects sheet 2, which holds its identifier, and shows its picture.
            Assert.Equal(DisplayTypesEnum.NO_CHANGE, l_Spots["H1"].Resolve());
            Assert.Equal(l_Sheets[1].SheetIdent, Recordsets.RecordsetPictureList.Rows.Single().Title);
        }

        [Fact]
        public void OpenLink_WithAnUnknownSender_ShowsAnError()
        {
            OpenOperationalTest();

            Assert.Equal(DisplayTypesEnum.CURRENT, LinkManager.OpenLink(1000000 + MRO_CONTEXT.CurrentATA_DU.LinkTable.Count, false));
            Assert.True(Recordsets.RecordSetError.Visible);
            Assert.Equal("21-51-00-710-801", MRO_CONTEXT.CurrentATA_DU.Key);
        }

        // Past 64 entries the history drops the oldest; each entry keeps an Index of its own, which its row's link sends.
        [Fact]
        public void History_KeepsThe64Newest_EachWithAnIndexOfItsOwn()
        {
            for (int i = 0; i < 66; i++)
                DuManager.DisplayDU_FromKey("21-51-00-720-801");

            Assert.Equal(64, MRO_CONTEXT.CurrentPublication.SmartHistory.Select(e => e.Index).Distinct().Count());
        }

        [Fact]
        public void Search_ByKeywords_ListsTheDataUnitsThatApply_AndOneOpens()
        {
            // The search page of the header names field 11 "Message".
            SetTextPad("", "flow");

            Assert.Equal(DisplayTypesEnum.S1000D_TOC, SearchManager.Perform((int)SendersIdEnum.SearchTS, false));

            // 21-51-00-710-802 holds the word too, but not for this aircraft.
            Assert.Equal(new[] { "21-51-00-720-801" }, TocKeys());
            Assert.Equal(DisplayTypesEnum.ATA_DU, TocManager.ProcessTocSelect(TocSender("21-51-00-720-801"), false));
            Assert.Equal("21-51-00-720-801", MRO_CONTEXT.CurrentATA_DU.Key);
            Assert.Contains("Measure the " + Mark("flow") + " at the outlet of the valve.", TextCaptions());

            // Each row with a hit gets a marker (►), the first one shown; Next Search shows the next in turn, then the
            // first again, and a redraw (another page, display mode) keeps it. A link caption is left whole.
            SetTextPad("", "pack");
            SearchManager.Perform((int)SendersIdEnum.SearchTS, false);
            TocManager.ProcessTocSelect(TocSender("21-51-00-710-801"), false);
            Assert.Contains("Make sure that the " + Mark("pack") + " valve opens.", TextCaptions());
            Assert.Contains(TextCaptions(), c => c.StartsWith("\\lFigure 21-51-00-991-001-A SHEET 1/2 - PACK VALVE\\-\\"));
            Assert.Equal(3, Recordsets.RecordsetText.SearchHighlightCount);
            Func<int> l_Marker = () => Recordsets.RecordsetText.Rows.Single(r => r.Caption == "►" && r.Visible).Top;
            List<int> l_Hits = Recordsets.RecordsetText.Rows.Where(r => r.Caption.Contains(Mark("pack"), StringComparison.OrdinalIgnoreCase)).Select(r => r.Top).ToList();
            Assert.Equal(l_Hits[0], l_Marker());
            Recordsets.RecordsetText.GotoNextHighlightMark();
            MRO_CONTEXT.CurrentATA_DU.Display();
            Assert.Equal(l_Hits[1], l_Marker());
            Recordsets.RecordsetText.GotoNextHighlightMark();
            Recordsets.RecordsetText.GotoNextHighlightMark();
            Assert.Equal(l_Hits[0], l_Marker());
            // A text drawn without marks (a link into a manual not on the device) leaves no marker for Next Search.
            DuManager.DisplayDU_InterpublicationNotFound("CMM", "CMM 21-51-00", REFEXT.LinkedObjectEnum.InterpubManualNotApplicable);
            Assert.Equal(0, Recordsets.RecordsetText.SearchHighlightCount);
        }

        private static string Mark(string i_Word)
        {
            return "\\e 0\\-\\000000000\\-\\255255000\\-\\0\\-\\" + i_Word + "\\e";
        }

        [Fact]
        public void Search_ByAtaReference_ListsTheReferencesUnderIt()
        {
            // The search page of the header names field 10 "ATA Ref.", typed without dash as its help says; the
            // key word page names field 11.
            SetTextPad("215100", "");
            SearchManager.Perform((int)SendersIdEnum.SearchTS, false);
            Assert.Equal(new[] { "21-51-00-710-801", "21-51-00-720-801" }, TocKeys());

            SetTextPad("flow", "21.51.00");
            SearchManager.Perform((int)SendersIdEnum.SearchFullTextAndAta, false);
            Assert.Equal(new[] { "21-51-00-720-801" }, TocKeys());
        }

        [Fact]
        public void Search_ByKeywordsJoinedByAndOr_ListsTheDataUnitsHoldingEveryWordOrEither()
        {
            // "valve" and "flow" are both in the functional test only, and not side by side.
            SetTextPad("valve AND flow", "");
            SearchManager.Perform((int)SendersIdEnum.SearchFullTextAndAta, false);
            Assert.Equal(new[] { "21-51-00-720-801" }, TocKeys());
            // Each word searched is marked in the task opened.
            TocManager.ProcessTocSelect(TocSender("21-51-00-720-801"), false);
            Assert.Contains("Measure the " + Mark("flow") + " at the outlet of the " + Mark("valve") + ".", TextCaptions());

            SetTextPad("opens OR outlet", "");
            SearchManager.Perform((int)SendersIdEnum.SearchFullTextAndAta, false);
            Assert.Equal(new[] { "21-51-00-710-801", "21-51-00-720-801" }, TocKeys());
        }

        [Fact]
        public void Search_ByPartNumberFinOrWordEndingInAWildcard_ListsTheTasksHoldingThem()
        {
            // The part number and FIN pages have the part number or FIN in field 10, not an ATA reference.
            SetTextPad("PN-47*", "");
            SearchManager.Perform((int)SendersIdEnum.SearchByRefNumber, false);
            Assert.Equal(new[] { "21-51-00-720-801" }, TocKeys());

            // The part number page's field 11, "Additional word", is looked up in the task's text and title, and its
            // history row does so again.
            SetTextPad("PN-47*", "opens");
            SearchManager.Perform((int)SendersIdEnum.SearchByRefNumber, false);
            Assert.Empty(TocKeys());
            SetTextPad("PN-47*", "flow");
            SearchManager.Perform((int)SendersIdEnum.SearchByRefNumber, false);
            Assert.Equal(new[] { "21-51-00-720-801" }, TocKeys());
            SetTextPad("", "");
            MRO_CONTEXT.CurrentPublication.SmartHistory.Last().Replay();
            Assert.Equal(new[] { "21-51-00-720-801" }, TocKeys());
            // The additional word is marked in the task opened, with the part number; the FIN search marks its FIN,
            // which is in no text, and none of the words before.
            TocManager.ProcessTocSelect(TocSender("21-51-00-720-801"), false);
            Assert.Contains("Measure the " + Mark("flow") + " at the outlet of the valve.", TextCaptions());

            SetTextPad("10H*", "");
            SearchManager.Perform((int)SendersIdEnum.SearchByFin, false);
            Assert.Equal(new[] { "21-51-00-720-801" }, TocKeys());
            TocManager.ProcessTocSelect(TocSender("21-51-00-720-801"), false);
            Assert.Equal(0, Recordsets.RecordsetText.SearchHighlightCount);
            Assert.Equal("10H", MRO_CONTEXT.WordsToHighlight);

            SetTextPad("pack*", "");
            SearchManager.Perform((int)SendersIdEnum.SearchFullTextAndAta, false);
            Assert.Equal(new[] { "21-51-00-710-801", "21-51-00-720-801" }, TocKeys());
        }

        [Fact]
        public void Search_WithNoCriteria_StaysOnTheSearchPageWithAnError_AndEntersNoHistory()
        {
            SetTextPad("", "");
            int l_Entries = MRO_CONTEXT.CurrentPublication.SmartHistory.Count;

            Assert.Equal(DisplayTypesEnum.SEARCH_PAGE, SearchManager.Perform((int)SendersIdEnum.SearchFullTextAndAta, false));
            Assert.True(Recordsets.RecordSetError.Visible);
            Assert.Equal(l_Entries, MRO_CONTEXT.CurrentPublication.SmartHistory.Count);
        }

        [Fact]
        public void Highlights_ListTheChangedDataUnits()
        {
            Assert.Equal(DisplayTypesEnum.S1000D_TOC, TocManager.ProcessTocSelect(-1, false));

            Assert.Equal(new[] { "21-51-00-720-801" }, TocKeys());
        }

        [Fact]
        public void OpenTocOnCurrentDocument_OpensTheBranchesDownToTheDataUnit()
        {
            OpenOperationalTest();
            TocManager.ProcessTocSelect(0, false);

            TocManager.OpenTocOnCurrentDocument();

            Assert.Equal(new[] { "21", "21-51", "21-51-00-710-801", "21-51-00-720-801", "29" }, TocKeys());
            Assert.Equal("21-51-00-710-801", TocManager.TocRecordset.SelectedKey);
        }
    }
}
