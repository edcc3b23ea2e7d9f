/*
 * Drives the job-card display, PDF print, effectivity filter, header and team-list code through
 * static state that they all share: MRO_CONTEXT, the text rows in Recordsets.RecordsetText,
 * TalledorServiceBuilder.XmlRecordsetCatalog and job_UpdateManager's export settings. Each display
 * test first calls Reset, then loads a job card from a file or from inline XML, then reads the
 * rows' captions in order. Position in that list stands for position on the page, so most checks
 * compare indexes. Tests that change static settings put them back in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using MRO.CORE;
using MRO.CORE.AJCP;
using MRO.CORE.PDFCreate;
using TALLEDOR.WRTL;
using Xunit;

namespace Tests.Ajcp
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these tests never write the
    /// shared static context at the same time.
    /// </summary>
    [Collection("MroCore")]
    public class AjcpTests
    {
        /// <summary>
        /// The test data files are looked up under data/Ajcp next to the test assembly.
        /// </summary>
        static string Data(string name) => Path.Combine(AppContext.BaseDirectory, "data", "Ajcp", name);

        /// <summary>
        /// The captions are copied in row order, so an index in the list shows where the row sits
        /// among the displayed rows.
        /// </summary>
        static List<string> Captions()
        {
            return Recordsets.RecordsetText.Rows.Select(r => r.Caption).ToList();
        }

        /// <summary>
        /// Clears what an earlier display left behind and registers one ATA publication as id 1. It
        /// also sets a text area 700 wide; the EO test compares section lines with that width.
        /// </summary>
        static void Reset()
        {
            MRO_CONTEXT.CurrentAJCP_DU = null;
            MRO_CONTEXT.CurrentEffectivities.Clear();
            MRO_CONTEXT.Publications.Clear();
            MRO_CONTEXT.Publications.Add(1, new DATABASE(DataBaseCategories.ATA) { RevDate = "20200115", Customer = "CUS" });
            MRO_CONTEXT.CurrentPubicationID = 1;
            MRO_CONTEXT.TextArea.Top = 10;
            MRO_CONTEXT.TextArea.Left = 20;
            MRO_CONTEXT.TextArea.Width = 700;
        }

        /// <summary>
        /// Gives the first caption that contains the text, or -1 if none does, so ordering checks
        /// also need one index checked against zero.
        /// </summary>
        static int IndexOf(List<string> captions, string text)
        {
            return captions.FindIndex(c => c.Contains(text));
        }

        [Fact]
        public void JobCardFileIsDisplayedAsTextRowsWithTitleWarningStepsAndTable()
        {
            Reset();
            // Loading the file must report ATA_DU and set the current AJCP document.
            Assert.Equal(DisplayTypesEnum.ATA_DU, DuManager.DisplayDU_FromXmlFile(Data("jobcard.xml")));
            Assert.NotNull(MRO_CONTEXT.CurrentAJCP_DU);

            List<string> captions = Captions();
            int title = IndexOf(captions, "REMOVAL OF THE FUEL PUMP");
            int warning = IndexOf(captions, "DEPRESSURIZE THE FUEL SYSTEM");
            int step1 = IndexOf(captions, "Open the access panel.");
            int table = IndexOf(captions, "TABLE - TORQUE VALUES");
            // Only title is checked against zero, but the chain of strict comparisons also proves
            // that the other three captions were found.
            Assert.True(title >= 0 && warning > title && step1 > warning && table > step1);

            // Steps are numbered 1., A., B., 2., 3.; the sub-steps restart under each step.
            Assert.Equal(new[] { "1.", "A.", "B.", "2.", "3." }, captions.Where(c => c.Length == 2 && c.EndsWith(".")).ToArray());
            // The emphasis stays inside its step as a styled run.
            Assert.Contains(captions, c => c.Contains("Remove the") && c.Contains(@"\e") && c.Contains("four") && c.Contains("screws."));
            // The effect of a step is written above it.
            int effect = IndexOf(captions, "** ON A/C 007-009");
            // The effect line must come after the previous step's text and before the next step's,
            // so it stands above the step it belongs to.
            Assert.True(effect > IndexOf(captions, "Remove the pump.") && effect < IndexOf(captions, "Cap the line"));

            // Table cells: the header row is bold and boxed, the columns follow their 2:1 weights.
            ROW_Text part = Recordsets.RecordsetText.Rows.First(r => r.Caption == "PART");
            // First throws when no row has exactly this caption, so a missing cell fails the test
            // at this point.
            ROW_Text screw = Recordsets.RecordsetText.Rows.First(r => r.Caption == "PUMP SCREW");
            ROW_Text torque = Recordsets.RecordsetText.Rows.First(r => r.Caption == "12 NM");
            Assert.Equal(TableModeEnum.Header, part.TableMode);
            Assert.Equal(TableModeEnum.Body, screw.TableMode);
            Assert.Equal(2 + 240, part.FontStyle);
            // The torque cell starts where the screw cell ends, so the two columns touch with no
            // gap.
            Assert.Equal(screw.Left + screw.Width, torque.Left);
            // A width ratio of 2 to 1 follows the column weights.
            Assert.Equal(2 * torque.Width, screw.Width);
            // The body row starts at or below the bottom of the header row, so the two rows do not
            // overlap.
            Assert.True(screw.Top >= part.Top + part.Height);
        }

        [Fact]
        public void JobCardIsWrittenIntoAPdfWhoseTextReadsBack()
        {
            Reset();
            DuManager.DisplayDU_FromXmlFile(Data("jobcard.xml"));
            // Each call gives a new empty folder, so an earlier run's PDF cannot be read back by
            // mistake.
            string dir = Directory.CreateTempSubdirectory("ajcp").FullName;
            // The pictures of the print job are read from the device folder (none here).
            MRO_CONTEXT.DevicePath = dir;
            // The print job's picture folder is named from TalledorServiceBuilder.TransacID and
            // must exist even when it is empty.
            Directory.CreateDirectory(Path.Combine(dir, TalledorServiceBuilder.TransacID + "_PRINT.aprint"));

            new PDFManager(dir).Run();

            WPDF_Document pdf = new WPDF_Document();
            // Load must succeed on the file that PDFManager wrote as MRO_pdf.pdf into the device
            // folder.
            Assert.True(pdf.Load(Path.Combine(dir, "MRO_pdf.pdf")));
            string text = pdf.InnerText;
            foreach (string expected in new[] { "REMOVAL OF THE FUEL PUMP", "DEPRESSURIZE THE FUEL SYSTEM", "Open the access panel.", "Remove the pump.", "PUMP SCREW", "12 NM", "TABLE - TORQUE VALUES" })
            {
                Assert.Contains(expected, text);
            }
        }

        [Fact]
        public void ListItemsOutsideTheSelectedAircraftAreLeftOut()
        {
            Reset();
            // The only selected aircraft is "003". It lies inside the range 001-005 and outside
            // 007-009, so exactly one of the two limited items should stay.
            MRO_CONTEXT.CurrentEffectivityType = "MSN";
            MRO_CONTEXT.CurrentEffectivities.Add("3", new EFFECTIVITY("003", "", "ACN"));
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<TASK><LIST1><L1ITEM><PARA>All aircraft.</PARA></L1ITEM>" +
                "<L1ITEM><EFFECT EFFRG=\"007009\"/><PARA>Aircraft 7 to 9.</PARA></L1ITEM>" +
                "<L1ITEM><EFFECT EFFRG=\"001005\"/><PARA>Aircraft 1 to 5.</PARA></L1ITEM></LIST1></TASK>");

            DisplayTypesEnum shown = DuManager.DisplayDU_FromXmlDocument(doc, "LIST");
            // Effectivities are cleared before any assert, so a failing assert does not leave the
            // filter set for other tests.
            MRO_CONTEXT.CurrentEffectivities.Clear();
            Assert.Equal(DisplayTypesEnum.ATA_DU, shown);

            List<string> captions = Captions();
            Assert.Contains(captions, c => c.Contains("All aircraft."));
            Assert.DoesNotContain(captions, c => c.Contains("Aircraft 7 to 9."));
            // The kept items are numbered without a gap.
            Assert.True(IndexOf(captions, "2.") >= 0 && IndexOf(captions, "2.") < IndexOf(captions, "Aircraft 1 to 5."));
            // The item that was kept still shows its own effect line.
            Assert.True(IndexOf(captions, "** ON A/C 001-005") >= 0);
        }

        [Fact]
        public void EngineeringOrderSummaryIsLaidOutInHeadedSections()
        {
            Reset();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<SEWC><SUMMARY><INTRO><REASON><PARA>Cracks found on the bracket.</PARA></REASON></INTRO>" +
                "<LABOUR><PARA>Two mechanics.</PARA></LABOUR><NOTES><PARA>Keep the old bracket.</PARA></NOTES></SUMMARY></SEWC>");

            // The same display entry point takes the kind of document as its second argument, here
            // "EO".
            Assert.Equal(DisplayTypesEnum.ATA_DU, DuManager.DisplayDU_FromXmlDocument(doc, "EO"));

            List<string> captions = Captions();
            int reason = IndexOf(captions, "REASON:");
            // The upper bound reason - 1 puts the heading before "REASON:". If "REASON:" is
            // missing, the range becomes 0 to -2 and the check fails.
            Assert.InRange(IndexOf(captions, "ENGINEERING ORDER MODIFICATION"), 0, reason - 1);
            // The reason text must be the row right after its label, with nothing placed between
            // them.
            Assert.Equal(reason + 1, IndexOf(captions, "Cracks found on the bracket."));
            Assert.True(IndexOf(captions, "LABOUR REQUIREMENTS:") < IndexOf(captions, "Two mechanics."));
            Assert.True(IndexOf(captions, "NOTES:") < IndexOf(captions, "Keep the old bracket."));
            // Sections are parted by full-width lines drawn as a bottom border.
            Assert.Contains(Recordsets.RecordsetText.Rows, r => r.FontStyle == 1 + 128 && r.Width == MRO_CONTEXT.TextArea.Width);
        }

        [Fact]
        public void SignatureImageIsTakenFromTheJobCardFolder()
        {
            Reset();
            DuManager.DisplayDU_FromXmlFile(Data("signoff.xml"));

            // The image caption starts with the \i marker and holds the full path of sig.apx from
            // the test data folder, the folder that the job card was loaded from.
            Assert.Contains(Captions(), c => c.StartsWith(@"\i ") && c.Contains(Data("sig.apx")));
        }

        [Fact]
        public void SignOffBoxesWithoutMetsApprovalAreStacked()
        {
            Reset();
            // {0} takes the signer's name, so each of the three boxes can be found by its own
            // caption.
            string box = "<SIGNDATA SIGNNAME=\"{0}\" SIGNDATE=\"20240101\"><ISEMPTY/></SIGNDATA>";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<TASKCARD><SIGNLIST><RAISEBY>" + string.Format(box, "RAISER") + "</RAISEBY><CHECKBY>" + string.Format(box, "CHECKER")
                + "</CHECKBY><VPAPP>" + string.Format(box, "APPROVER") + "</VPAPP></SIGNLIST><PARA>Close the panel.</PARA></TASKCARD>");
            DuManager.DisplayDU_FromXmlDocument(doc, "LIST");

            // The VP approval lies below the check box, and the next text below the VP approval.
            Func<string, ROW_Text> row = text => Recordsets.RecordsetText.Rows.Last(r => r.Caption.Contains(text));
            // Last is used because a name can appear in more than one row, and the box drawn last
            // is the one being checked.
            Assert.True(row("VP APPROVAL:").Top >= row("CHECKER").Top + row("CHECKER").Height);
            Assert.True(row("Close the panel.").Top >= row("APPROVER").Top + row("APPROVER").Height);
        }

        [Fact]
        public void PrintHeaderOfACardWithoutPrintDateIsWritten()
        {
            Reset();
            XmlDocument doc = new XmlDocument();
            doc.Load(Data("jobcard.xml"));
            XmlNode print = doc.SelectSingleNode("//AJCPPRINT");
            // LoadData writes its single header row into XmlRecordsetCatalog["AJCP"], which the
            // next lines read.
            RS_AJCP header = new RS_AJCP { LabelAmmRevDate = false };

            // The card as it is (no AJCPFORMAT), then without its print date and time, then looked up in a
            // work package that does not hold it.
            header.LoadData(print, doc, Path.GetTempPath());
            // The card's own print date is expected in day/month/year form.
            Assert.Equal("15/01/2020", TalledorServiceBuilder.XmlRecordsetCatalog["AJCP"].SelectSingleNode("//row/@PRINTDATE").Value);
            ((XmlElement)print.SelectSingleNode("DATA")).RemoveAttribute("PRINTDATE");
            ((XmlElement)print.SelectSingleNode("DATA")).RemoveAttribute("PRINTTIME");
            header.LoadData(print, doc, Path.GetTempPath());
            // Once both print attributes are removed, PRINTDATE is still written, but as an empty
            // string.
            Assert.Equal("", TalledorServiceBuilder.XmlRecordsetCatalog["AJCP"].SelectSingleNode("//row/@PRINTDATE").Value);
            header.Init();
            XmlDocument package = new XmlDocument();
            package.LoadXml("<AJCPPUB/>");
            // After Init, a work package that does not hold the card must still give the header
            // its job card number.
            header.LoadData(print, package, Path.GetTempPath());
            Assert.Equal("NO: 281101-01", TalledorServiceBuilder.XmlRecordsetCatalog["AJCP"].SelectSingleNode("//row/@JobCardNumber").Value);
        }

        [Fact]
        public void TeamListedAgainShowsEachMemberOnce()
        {
            string exports = Directory.CreateTempSubdirectory("leader").FullName;
            string member = Directory.CreateDirectory(Path.Combine(exports, "Team Leader", "Group0", "ANNA@TAB1")).FullName;
            File.WriteAllText(Path.Combine(member, "JCS_F-WXYZ_ANNA@TAB1_[2024-05-11 (10.00.00)].xml"), "<AJCPPUB/>");
            // Both static settings are saved here and put back in finally, so later tests see them
            // unchanged even when an assert fails.
            string baseFolder = job_UpdateManager.ExportBaseFolder, group = job_UpdateManager.Group;
            job_UpdateManager.ExportBaseFolder = exports;
            job_UpdateManager.Group = "Group0";
            try
            {
                RS_JobcardsLeader leader = new RS_JobcardsLeader();
                leader.Init();
                // Calling Init a second time must rebuild the member list, not add to it; the
                // single "ANNA" below proves no member was added twice.
                leader.Init();
                // The user name is the part of the member folder name "ANNA@TAB1" before the '@'.
                Assert.Equal(new[] { "ANNA" }, leader.RowsUsers.Select(u => u.UserName));
            }
            finally
            {
                job_UpdateManager.ExportBaseFolder = baseFolder;
                job_UpdateManager.Group = group;
            }
        }

        [Fact]
        public void ElementNamesMapToTheirClasses()
        {
            Reset();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<TASK><LIST2/><L3ITEM/><PRCLIST1/><PRCITEM2/><PRCITEM/><SUBTASK/><TGROUP/><UNKNOWNTAG/></TASK>");
            XmlNodeList nodes = doc.DocumentElement.ChildNodes;
            Assert.IsType<GEN_LISTx>(AJCP_ELEMENT.GetElementFromNode(nodes[0], null));
            Assert.IsType<GEN_LxITEM>(AJCP_ELEMENT.GetElementFromNode(nodes[1], null));
            Assert.IsType<GEN_PRCLISTx>(AJCP_ELEMENT.GetElementFromNode(nodes[2], null));
            Assert.IsType<GEN_PRCITEMx>(AJCP_ELEMENT.GetElementFromNode(nodes[3], null));
            Assert.IsType<PRCITEM>(AJCP_ELEMENT.GetElementFromNode(nodes[4], null));
            Assert.IsType<PELTAFEN.CORE.DORLATIA.SUBTASK>(AJCP_ELEMENT.GetElementFromNode(nodes[5], null));
            Assert.IsType<TGROUP>(AJCP_ELEMENT.GetElementFromNode(nodes[6], null));
            // A tag with no class of its own falls back to the base AJCP_ELEMENT.
            Assert.IsType<AJCP_ELEMENT>(AJCP_ELEMENT.GetElementFromNode(nodes[7], null));
        }
    }
}
