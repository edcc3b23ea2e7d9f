using System;
using System.IO;
using System.Linq;
using MRO.CORE;
using Tests.App;
using Xunit;

namespace Tests.Ajcp
{
    // The job-card pages from the app's start, as a mechanic, then a team leader, then a supervisor: the users
    // config names the role at each CONNECTION, and each role reads the exports that the one before wrote.
    [Collection("App")]
    public class JobCardPagesTest
    {
        // The page numbers of the job-card templates (003 ServiceJobCards, ServiceJobcardLeader, ServiceJobcardSupervisor).
        const ServicePageEnum CardsPage = (ServicePageEnum)29, ReportPage = (ServicePageEnum)31, LeaderPage = (ServicePageEnum)34, SupervisorPage = (ServicePageEnum)35;

        // The job cards of the test data, put in the app's repository; returns their folder.
        internal static string AddJobCards(RunningApp app)
        {
            string data = Path.Combine(AppContext.BaseDirectory, "data", "Ajcp", "jobcards");
            string jobcards = Path.Combine(app.Files, "MRO_DATA", "JOBCARDS");
            foreach (string file in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(jobcards, Path.GetRelativePath(data, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            return jobcards;
        }

        [Fact]
        public void MechanicLeaderAndSupervisorSeeTheCards()
        {
            using (RunningApp app = new RunningApp())
            {
                string data = Path.Combine(AppContext.BaseDirectory, "data", "Ajcp", "jobcards");
                string jobcards = AddJobCards(app);
                string config = Path.Combine(jobcards, "Config", "JobCardsUsersConfig.xml");

                // A team leader before any member exported: the start goes on, the list is empty.
                File.WriteAllText(config, "<Users><Leader userName=\"UserDemo\"/></Users>");
                Assert.Contains("ALPHA 320 MAINTENANCE", app.Request(1, "CONNECTION", 0, ServicePageEnum.WELCOME).OuterXml);
                Assert.DoesNotContain(GeneralErrorEnum.UnknownError.ToString(), app.Request(1, "JOB_LESU", 0, LeaderPage).OuterXml);

                // Mechanic: both cards listed; the second one selected, then its attachment.
                File.Copy(Path.Combine(data, "Config", "JobCardsUsersConfig.xml"), config, true);
                app.Request(1, "CONNECTION", 0, ServicePageEnum.WELCOME);
                string page = app.Request(2, "JOBCARD_SELECT", 1, CardsPage).OuterXml;
                foreach (string text in new[] { "W1_J1", "workarea : W", "Start Date :2020-01-20", "Skill :MECH", "Men :1", "Hour :2", "Hour :1", "W1_J2   ----   FUEL FILTER", "FILTER REPLACEMENT", "*2210*FUNCTION", "*2211*FUNCTION" })
                    Assert.Contains(text, page);
                Assert.DoesNotContain("PUMP REMOVAL", page);
                page = app.Request(3, "JOBCARD", 0, CardsPage).OuterXml;
                Assert.Contains("REPLACEMENT OF THE FUEL FILTER", page);
                Assert.DoesNotContain("REMOVAL OF THE FUEL PUMP", page);

                // The card's work buttons: each status on the cards and in the export, a finished card kept finished
                // by Pause; Report opens the card's report, Print takes fields 55-57 into it, Cancel goes back to the cards.
                app.Request(3, "BACK", 0, (ServicePageEnum)32);
                DirectoryInfo export = new DirectoryInfo(Path.Combine(jobcards, "Export", "Mechanic", "Group0", "UserDemo@DeviceDemo"));
                Func<string> lastExport = () => File.ReadAllText(export.GetFiles().OrderBy(f => f.LastWriteTimeUtc).Last().FullName);
                foreach (var (button, icon, status) in new[] { (SendersIdEnum.FunctionJobcardsStart, "job_pending", "pending"), (SendersIdEnum.FunctionJobcardsPause, "job_pause", "pause"),
                    (SendersIdEnum.FunctionJobcardsFinish, "job_Validation", "finish"), (SendersIdEnum.FunctionJobcardsPause, "job_Validation", "finish") })
                {
                    Assert.Contains(icon + ".apx", app.Request(3, "FUNCTION", (int)button, CardsPage).OuterXml);
                    Assert.Contains("<Statut>" + status + "</Statut>", lastExport());
                }
                Assert.Matches(@"<ValidationDate>\d{4}/\d\d/\d\d \d\d:\d\d</ValidationDate>", lastExport());
                page = app.Request(3, "FUNCTION", (int)SendersIdEnum.FunctionJobcardsReportEdit, CardsPage).OuterXml;
                Assert.Contains("W1_J2   ----   FUEL FILTER", page);
                Assert.Contains("*2204*FUNCTION", page);
                page = app.Request(3, "FUNCTION", (int)SendersIdEnum.FunctionJobcardsReport, ReportPage,
                    "<Field FieldID=\"55\" Value=\"AIR ONE\"/><Field FieldID=\"56\" Value=\"SHOP TWO\"/><Field FieldID=\"57\" Value=\"J. DOE\"/>").OuterXml;
                foreach (string text in new[] { "AIR ONE", "SHOP TWO", "J. DOE" })
                    Assert.True(page.Contains(text) && lastExport().Contains(text), text);
                Assert.Contains("*2201*FUNCTION", app.Request(3, "FUNCTION", (int)SendersIdEnum.FunctionJobcardsReportCancel, ReportPage).OuterXml);

                // Team leader: a member's export that is an input package, a member with no export yet, and the
                // mechanic's own export; each member picked shows that member's cards, one not listed none.
                string team = Path.Combine(jobcards, "Export", "Team Leader", "Group0");
                Directory.CreateDirectory(Path.Combine(team, "BOB@TAB2"));
                Directory.CreateDirectory(Path.Combine(team, "ANNA@TAB1"));
                File.WriteAllText(Path.Combine(team, "ANNA@TAB1", "JCS_F-WXYZ_ANNA@TAB1_[2024-05-11 (10.00.00)].xml"),
                    File.ReadAllText(Path.Combine(data, "Input", "Group0", "UserDemo@DeviceDemo", "JobCards_Input.xml")).Replace("W1_", "A1_"));
                File.WriteAllText(config, "<Users><Leader userName=\"UserDemo\"/></Users>");
                app.Request(4, "CONNECTION", 0, ServicePageEnum.WELCOME);
                string first = app.Request(5, "JOB_LESU", 0, LeaderPage).OuterXml;
                string second = app.Request(6, "JOB_LESU", 1, LeaderPage).OuterXml;
                Assert.True(first.Contains("A1_J2") != second.Contains("A1_J2") && first.Contains("W1_J2") != second.Contains("W1_J2"));
                Assert.True(first.Contains("A1_J2") != first.Contains("W1_J2"));
                Assert.Contains("*2210*FUNCTION", first);
                page = app.Request(7, "JOB_LESU", 5, LeaderPage).OuterXml;
                Assert.DoesNotContain("_J2", page);
                Assert.DoesNotContain(GeneralErrorEnum.UnknownError.ToString(), page);

                // A mechanic whom the client's request names gets the cards of that user's own folder.
                File.Copy(Path.Combine(data, "Config", "JobCardsUsersConfig.xml"), config, true);
                string anna = Directory.CreateDirectory(Path.Combine(jobcards, "Input", "Group0", "ANNA@TAB1")).FullName;
                File.Copy(Path.Combine(team, "ANNA@TAB1", "JCS_F-WXYZ_ANNA@TAB1_[2024-05-11 (10.00.00)].xml"), Path.Combine(anna, "JobCards_Input.xml"));
                string user = "<UserUUID>U2</UserUUID><UserName>ANNA</UserName><DeviceName>TAB1</DeviceName>";
                app.Request(7, "CONNECTION", 0, ServicePageEnum.WELCOME, "", user);
                Assert.Contains("A1_J1", app.Request(7, "JOBCARD_SELECT", 0, CardsPage, "", user).OuterXml);

                // Supervisor: the aircraft the mechanic exported for, its cards, a card's details and its users.
                File.WriteAllText(config, "<Users><Supervisor userName=\"UserDemo\"/></Users>");
                app.Request(8, "CONNECTION", 0, ServicePageEnum.WELCOME);
                page = app.Request(9, "JOB_LESU", 0, SupervisorPage).OuterXml;
                Assert.Contains("Aircraft : F-WXYZ", page);
                Assert.Contains("*2211*FUNCTION", page);
                Assert.Contains("W1_J2 - FUEL FILTER", page);
                page = app.Request(10, "JOBCARD_SHOWDETAILS", (int)SendersIdEnum.JOBS_SUPERVISOR_SHOW_DETAILS + 1, SupervisorPage).OuterXml;
                Assert.Contains("DeadLine : 2020-01-30", page);
                page = app.Request(11, "JOBCARD_SHOWUSERS", (int)SendersIdEnum.JOBS_SUPERVISOR_SHOW_USERS + 1, SupervisorPage).OuterXml;
                Assert.Contains("UserDemo@DeviceDemo : ", page);
            }
        }
    }
}
