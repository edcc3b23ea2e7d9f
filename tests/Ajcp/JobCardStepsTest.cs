using System;
using System.IO;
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
                app.Request(3, "JOBCARD", 0, CardsPage);

                // The first step opens the comment pad and its save icon, the comment is saved, the second step
                // ends the task; the export then holds both.
                Assert.Contains("*2209*FUNCTION", app.Request(4, "FUNCTION", (int)SendersIdEnum.FunctionJobcardsNextStep, TextPage).OuterXml);
                app.Request(5, "FUNCTION", (int)SendersIdEnum.FunctionJobcardsSaveComment, TextPage, "<Field FieldID=\"49\" Value=\"Seal has no cuts\"/>");
                Assert.Contains(GeneralErrorEnum.JobCardTaskFinish.ToString(), app.Request(6, "FUNCTION", (int)SendersIdEnum.FunctionJobcardsNextStep, TextPage).OuterXml);
                string team = Path.Combine(jobcards, "Export", "Team Leader", "Group0", "UserDemo@DeviceDemo");
                Action clear = () => { foreach (string file in Directory.GetFiles(team)) File.Delete(file); };
                clear();
                app.Request(7, "FUNCTION", (int)SendersIdEnum.FunctionJobcardExportList, CardsPage);
                string export = File.ReadAllText(Directory.GetFiles(team, "JCS_F-WXYZ_UserDemo@DeviceDemo_*.xml")[0]);
                Assert.Contains("Step 1/1 :", export);
                Assert.Contains("Seal has no cuts", export);
                Assert.Contains("<CurrentStep>42</CurrentStep>", export);
                Assert.Single(Directory.GetFiles(Path.Combine(jobcards, "Export", "Supervisor", "F-WXYZ")));

                // A list is loaded: the import is refused.
                Assert.Contains(GeneralErrorEnum.JobCardImportImpossible.ToString(), app.Request(8, "FUNCTION", (int)SendersIdEnum.FunctionJobcardUpdateList, CardsPage).OuterXml);

                // The team leader's export writes the leader's own files.
                File.WriteAllText(Path.Combine(jobcards, "Config", "JobCardsUsersConfig.xml"), "<Users><Leader userName=\"UserDemo\"/></Users>");
                app.Request(9, "CONNECTION", 0, ServicePageEnum.WELCOME);
                app.Request(10, "JOB_LESU", 0, LeaderPage);
                clear();
                app.Request(11, "FUNCTION", (int)SendersIdEnum.FunctionJobcardExportList, LeaderPage);
                Assert.Single(Directory.GetFiles(team));
            }
        }
    }
}
