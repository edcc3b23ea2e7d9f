using System;
using System.IO;
using System.Linq;
using System.Xml;
using MRO.CORE;
using Tests.App;
using Xunit;

namespace Tests.Ajcp
{
    // The steps of an attachment (page 32) and the export and import of the cards, from the app's start.
    [Collection("App")]
    public class JobCardStepsTest
    {
        const ServicePageEnum CardsPage = (ServicePageEnum)29, TextPage = (ServicePageEnum)32, LeaderPage = (ServicePageEnum)34;

        [Fact]
        public void NextStepCommentExportAndImport()
        {
            using (RunningApp app = new RunningApp())
            {
                string jobcards = JobCardPagesTest.AddJobCards(app);
                app.Request(1, "CONNECTION", 0, ServicePageEnum.WELCOME);
                app.Request(2, "JOBCARD_SELECT", 0, CardsPage);
                var opened = TextRows(app.Request(3, "JOBCARD", 0, CardsPage));

                // Each step opens the comment pad and its save icon in front of the current subtask: that subtask's rows
                // and all below move down together under it, those above keep their place. Reopened, the attachment
                // shows the stored step again. The comment is saved, the last steps end the task; the export holds both.
                XmlDocument page = app.Request(4, "FUNCTION", (int)SendersIdEnum.FunctionJobcardsNextStep, TextPage);
                Assert.Contains("*2209*FUNCTION", page.OuterXml);
                var first = TextRows(page);
                MovedFrom(opened, first, "1.");
                app.Request(5, "FUNCTION", (int)SendersIdEnum.FunctionJobcardsSaveComment, TextPage, "<Field FieldID=\"49\" Value=\"Seal has no cuts\"/>");
                MovedFrom(first, TextRows(app.Request(6, "FUNCTION", (int)SendersIdEnum.FunctionJobcardsNextStep, TextPage)), "2.");
                app.Request(7, "BACK", 0, TextPage);
                MovedFrom(opened, TextRows(app.Request(8, "JOBCARD", 0, CardsPage)), "2.");
                TextRows(app.Request(9, "FUNCTION", (int)SendersIdEnum.FunctionJobcardsNextStep, TextPage));
                Assert.Contains(GeneralErrorEnum.JobCardTaskFinish.ToString(), app.Request(10, "FUNCTION", (int)SendersIdEnum.FunctionJobcardsNextStep, TextPage).OuterXml);
                string team = Path.Combine(jobcards, "Export", "Team Leader", "Group0", "UserDemo@DeviceDemo");
                Action clear = () => { foreach (string file in Directory.GetFiles(team)) File.Delete(file); };
                clear();
                app.Request(11, "FUNCTION", (int)SendersIdEnum.FunctionJobcardExportList, CardsPage);
                string export = File.ReadAllText(Directory.GetFiles(team, "JCS_F-WXYZ_UserDemo@DeviceDemo_*.xml")[0]);
                Assert.Contains("Step 1/3 :", export);
                Assert.Contains("Seal has no cuts", export);
                Assert.Contains("<CurrentStep>42</CurrentStep>", export);
                Assert.Single(Directory.GetFiles(Path.Combine(jobcards, "Export", "Supervisor", "F-WXYZ")));

                // A list is loaded: the import is refused.
                Assert.Contains(GeneralErrorEnum.JobCardImportImpossible.ToString(), app.Request(12, "FUNCTION", (int)SendersIdEnum.FunctionJobcardUpdateList, CardsPage).OuterXml);

                // The team leader's export writes the leader's own files.
                File.WriteAllText(Path.Combine(jobcards, "Config", "JobCardsUsersConfig.xml"), "<Users><Leader userName=\"UserDemo\"/></Users>");
                app.Request(13, "CONNECTION", 0, ServicePageEnum.WELCOME);
                app.Request(14, "JOB_LESU", 0, LeaderPage);
                clear();
                app.Request(15, "FUNCTION", (int)SendersIdEnum.FunctionJobcardExportList, LeaderPage);
                Assert.Single(Directory.GetFiles(team));
            }
        }

        // The captions and tops of the text's rows (layer 30), in the page's order; no row starts under the comment pad
        // (TEXT_PAD 45) or its save icon.
        static (string Caption, int Top)[] TextRows(XmlDocument i_Page)
        {
            var objects = i_Page.SelectNodes("//Object").Cast<XmlNode>().Select(o => o.InnerText.Split("**", 2)[1].Split('*')).ToList();
            var boxes = objects.Where(f => (f[0] == "TEXT_PAD" && f[1] == "45") || string.Join("*", f).Contains("*SCRIPT*2209*")).ToList();
            var rows = objects.Where(f => f[0] == "LABEL_TXT" && f[1] == "30").Select(f => (Caption: f[18], Top: int.Parse(f[7]))).ToArray();
            foreach (var row in rows)
                Assert.False(boxes.Any(b => int.Parse(b[7]) <= row.Top && row.Top < int.Parse(b[7]) + int.Parse(b[9])), row.Caption + " lies under the comment pad");
            return rows;
        }

        // The rows from the given caption on have moved down by one same height; those before it have not moved.
        static void MovedFrom((string Caption, int Top)[] i_Before, (string Caption, int Top)[] i_After, string i_Caption)
        {
            Assert.Equal(i_Before.Select(r => r.Caption), i_After.Select(r => r.Caption));
            int from = Array.FindIndex(i_Before, r => r.Caption == i_Caption), shift = i_After[from].Top - i_Before[from].Top;
            Assert.True(shift > 0, i_Caption + " has not moved");
            for (int i = 0; i < i_Before.Length; i++)
                Assert.Equal(i_Before[i].Top + (i < from ? 0 : shift), i_After[i].Top);
        }
    }
}
