using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using System.Xml;
using MRO.CORE;
using Xunit;

namespace Tests.App
{
    // The app's assemblies loaded afresh, as in the new process a device starts the app in: the parts keep their
    // state in statics, which the other tests of this process also set.
    sealed class FreshProcess : AssemblyLoadContext
    {
        protected override Assembly Load(AssemblyName i_Name)
        {
            string path = Path.Combine(AppContext.BaseDirectory, i_Name.Name + ".dll");
            return File.Exists(path) ? LoadFromAssemblyPath(path) : null;
        }
    }

    // The app as the host starts it (launcher activity, then the activities it starts), with a device folder
    // holding a repository of two publications; requests go through the DCF folder and its marker file.
    public class RunningApp : IDisposable
    {
        readonly Type m_Thread;
        readonly object m_Home;
        public readonly string Device;
        public readonly string Files;
        public readonly string Work;
        public readonly string FirstPage;
        readonly Thread m_Loop;
        Exception m_Crash;

        public RunningApp() : this(null)
        {
        }

        protected RunningApp(string i_BrokenPublication, Action<string> i_AddPublications = null)
        {
            Device = Path.Combine(Path.GetTempPath(), "app-" + Guid.NewGuid().ToString("N"));
            Files = Path.Combine(Device, "files");
            Work = Path.Combine(Files, "talledor");
            Copy(Path.Combine(AppContext.BaseDirectory, "data", "App", "MRO_DATA"), Path.Combine(Files, "MRO_DATA"));
            if (i_BrokenPublication != null)
                File.WriteAllText(Path.Combine(Files, "MRO_DATA", "DATA", i_BrokenPublication, "AvionicsDB.xml"), "<DATABASES>");
            if (i_AddPublications != null)
                i_AddPublications(Path.Combine(Files, "MRO_DATA", "DATA"));
            Environment.SetEnvironmentVariable("ANDROID_EXTERNAL_FILES", Files);
            Environment.SetEnvironmentVariable("ANDROID_EXTERNAL_STORAGE", Device);

            // What stubs/AndroidHost does: start the launcher activity, then run the main looper.
            var process = new FreshProcess();
            Assembly android = process.LoadFromAssemblyName(new AssemblyName("Android"));
            m_Thread = android.GetType("Android.App.ActivityThread");
            object launcher = m_Thread.GetMethod("FindLauncher").Invoke(null, new object[] { process.LoadFromAssemblyName(new AssemblyName("SmarterPriroro")) });
            m_Home = Activator.CreateInstance(android.GetType("Android.Content.Context"));
            object intent = Activator.CreateInstance(android.GetType("Android.Content.Intent"), m_Home, launcher);
            m_Home.GetType().GetMethod("StartActivity").Invoke(m_Home, new[] { intent });
            m_Loop = new Thread(() => { try { m_Thread.GetMethod("Loop").Invoke(null, null); } catch (Exception e) { m_Crash = e; } }) { IsBackground = true };
            m_Loop.Start();
            WaitForMainActivity();

            // The welcome page's request, as the client sends it first.
            FirstPage = Request(0, "CONNECTION", 0, ServicePageEnum.WELCOME).OuterXml;
        }

        // MainActivity creates the SER folder just before it starts watching; what it runs next on the
        // looper comes after the end of its OnCreate.
        public void WaitForMainActivity()
        {
            WaitFor(() => Directory.Exists(Path.Combine(Work, "FileObserverSER")));
            var started = new ManualResetEventSlim();
            m_Thread.GetMethod("Post").Invoke(null, new object[] { (Action)started.Set, 0L });
            Assert.True(started.Wait(TimeSpan.FromSeconds(30)), "MainActivity did not finish starting");
        }

        // What the host does with a link typed on its standard input: a VIEW Intent holding it.
        public void View(string i_Link)
        {
            Assembly android = m_Thread.Assembly;
            object uri = android.GetType("Android.Net.Uri").GetMethod("Parse").Invoke(null, new object[] { i_Link });
            object intent = Activator.CreateInstance(android.GetType("Android.Content.Intent"), "android.intent.action.VIEW", uri);
            m_Home.GetType().GetMethod("StartActivity").Invoke(m_Home, new[] { intent });
        }

        // context: elements the client may add to the request, e.g. <UserName> and <DeviceName>.
        public XmlDocument Request(int transacId, string process, int senderId, ServicePageEnum fromPage, string fields = "", string context = "")
        {
            string dcfDir = Path.Combine(Work, "FileObserverDCF");
            string ready = Path.Combine(Work, "FileObserverSER", "FileObserverSER.txt");
            File.Delete(ready);
            File.WriteAllText(Path.Combine(dcfDir, "dcf.xml"),
                "<Context><TransacID>" + transacId + "</TransacID><SerName>MRO</SerName><ProcessName>" + process
                + "</ProcessName><SenderID>" + senderId + "</SenderID><CurPage>0</CurPage><PageInit>0</PageInit>"
                + "<PageMax>100</PageMax><RootNbPages>0</RootNbPages><UserAgent>Android;;;1280*800</UserAgent>"
                + "<DeviceLanguage>ENU</DeviceLanguage>" + context + "<Form><Field FieldID=\"99\" Value=\"" + (int)fromPage + "\"/>" + fields + "</Form></Context>");
            File.WriteAllText(Path.Combine(dcfDir, "FileObserverDCF.txt"), "DCF");
            WaitFor(() => File.Exists(ready));
            var page = new XmlDocument();
            page.Load(Path.Combine(Work, "ser" + transacId + ".srx"));
            return page;
        }

        public void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 600 && !condition(); i++)
            {
                Assert.True(m_Crash == null, "the app crashed: " + m_Crash);
                Thread.Sleep(100);
            }
            Assert.True(condition(), "the app did not answer");
        }

        protected static void Copy(string from, string to)
        {
            foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(dir.Replace(from, to));
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                File.Copy(file, file.Replace(from, to));
        }

        public void Dispose()
        {
            m_Thread.GetMethod("Quit").Invoke(null, null);
            m_Loop.Join(TimeSpan.FromSeconds(10));
            try { Directory.Delete(Device, true); } catch (IOException) { }
        }
    }

    [Collection("App")]
    public class AppTest : IClassFixture<RunningApp>
    {
        readonly RunningApp m_App;

        public AppTest(RunningApp i_App)
        {
            m_App = i_App;
        }

        [Fact]
        public void StartWritesTemplatesAndPreparesWorkingFolder()
        {
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(m_App.Files, "bbx"), "*.srx"));
            Assert.NotEmpty(Directory.GetFiles(m_App.Work, "*.srx"));
            Assert.Equal("BUILD 5003", File.ReadAllText(Path.Combine(m_App.Work, "InfoBuild.txt")));
            Assert.True(File.Exists(Path.Combine(m_App.Work, "Talledor.cfg")));
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(m_App.Work, "LOG"), "PRIRORO_*.log"));
            Assert.True(File.Exists(Path.Combine(m_App.Files, "CONFIGURATION", "Devices_Config.xml")));
        }

        [Fact]
        public void ConnectionListsThePublications()
        {
            Assert.Contains("ALPHA 320 MAINTENANCE", m_App.FirstPage);
            Assert.Contains("BRAVO 737 TROUBLESHOOTING", m_App.FirstPage);
        }

        [Fact]
        public void DbSelectListsTheDocumentsOfThePublication()
        {
            string page = m_App.Request(7, "DB_SELECT", 0, ServicePageEnum.OTHER_SELECT).OuterXml;
            Assert.Contains("ALPHA MAINTENANCE MANUAL", page);
            Assert.Contains("ALPHA PARTS CATALOG", page);
            Assert.DoesNotContain("BRAVO TROUBLESHOOTING MANUAL", page);
        }

        [Fact]
        public void McmStatusPageBuilds()
        {
            string page = m_App.Request(8, "FUNCTION", (int)SendersIdEnum.MCM_DisplayStatusPage, ServicePageEnum.OTHER_SELECT).OuterXml;
            Assert.Contains("NumberOfPages=\"1\"", page);
            Assert.Contains("*Please Wait ...*", page);
        }

        [Fact]
        public void DbSelectOfAMissingPublicationShowsTheErrorOnThePublicationList()
        {
            string page = m_App.Request(0, "DB_SELECT", 5, ServicePageEnum.OTHER_SELECT).OuterXml;
            Assert.Contains(GeneralErrorEnum.DataBasesInit.ToString(), page);
            Assert.Contains("BRAVO 737 TROUBLESHOOTING", page);
            Assert.DoesNotContain("ALPHA MAINTENANCE MANUAL", page);
        }
    }

    // The client's own server, named by the URL of the Talledor.cfg put at the top of the device's folder.
    public sealed class ServerApp : RunningApp
    {
        public const string Server = "https://edoc.example.com/talledor";

        public ServerApp() : base(null, data => File.WriteAllText(Path.Combine(data, "..", "..", "Talledor.cfg"),
            "<TALLEDOR_PARAMS><PARAM Name=\"URL\" Value=\"" + Server + "\"/><PARAM Name=\"EXECUTIONMODE\" Value=\"4\"/></TALLEDOR_PARAMS>"))
        {
        }
    }

    [Collection("App")]
    public class LinkTest : IClassFixture<ServerApp>
    {
        readonly RunningApp m_App;

        public LinkTest(ServerApp i_App)
        {
            m_App = i_App;
        }

        [Fact]
        public void ALinkTypedIntoTheRunningHostStartsTheAppAgainOnItsPublication()
        {
            Directory.Delete(Path.Combine(m_App.Work, "FileObserverSER"), true);
            m_App.View("smarteredoc://?BASE=TSM%25TOKEN_VALUE=s3cr3t");
            // MainActivity hands the link to activityRelay, which starts MainActivity again with it.
            m_App.WaitForMainActivity();
            string page = m_App.Request(1, "CONNECTION", 0, ServicePageEnum.WELCOME).OuterXml;
            Assert.Contains("BRAVO TROUBLESHOOTING MANUAL", page);
            // The log on the device's storage keeps no token value of the link.
            Assert.DoesNotContain("s3cr3t", File.ReadAllText(Directory.GetFiles(Path.Combine(m_App.Work, "LOG"), "PRIRORO_*.log")[0]));

            // A link to another server than the configured one does not start connected: its command runs locally.
            Directory.Delete(Path.Combine(m_App.Work, "FileObserverSER"), true);
            m_App.View("smarteredoc://?URL=http://other.example.net/talledor%25BASE=TSM");
            m_App.WaitForMainActivity();
            Assert.Contains("BRAVO TROUBLESHOOTING MANUAL", m_App.Request(2, "CONNECTION", 0, ServicePageEnum.WELCOME).OuterXml);
            Assert.DoesNotContain("other.example.net", File.ReadAllText(Directory.GetFiles(Path.Combine(m_App.Work, "LOG"), "PRIRORO_*.log")[0]));

            // A link to the configured server still starts connected to it.
            m_App.View("smarteredoc://?URL=" + ServerApp.Server + "%25BASE=TSM");
            m_App.WaitFor(() => Directory.Exists(Path.Combine(m_App.Work, "FileObserverAuthentError")));
            Assert.Contains("URL               : [" + ServerApp.Server + "]", File.ReadAllText(Directory.GetFiles(Path.Combine(m_App.Work, "LOG"), "PRIRORO_*.log")[0]));
        }
    }

    // The second publication's AvionicsDB.xml does not load: the first one is there, but the start failed.
    public sealed class BrokenRepositoryApp : RunningApp
    {
        public BrokenRepositoryApp() : base("PUB_B")
        {
        }
    }

    [Collection("App")]
    public class InitErrorTest : IClassFixture<BrokenRepositoryApp>
    {
        readonly BrokenRepositoryApp m_App;

        public InitErrorTest(BrokenRepositoryApp i_App)
        {
            m_App = i_App;
        }

        [Fact]
        public void ConnectionShowsTheInitError()
        {
            Assert.Contains(GeneralErrorEnum.AvionicsDBDataBaseConfigError.ToString(), m_App.FirstPage);
        }
    }

    // A third publication, PUB_C: the A330 AMM of tests/data/Ata, its data bases made from the schema, data.sql
    // and the two sheets of the first task.
    public sealed class AtaApp : RunningApp
    {
        public AtaApp() : base(null, AddAtaPublication)
        {
        }

        static void AddAtaPublication(string i_Data)
        {
            string l_Ata = Path.Combine(AppContext.BaseDirectory, "data", "Ata");
            Copy(Path.Combine(l_Ata, "DATA", "PUB_A"), Path.Combine(i_Data, "PUB_C"));
            string l_Sql = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "MroCore", "schema.sql")) + File.ReadAllText(Path.Combine(l_Ata, "data.sql"));
            // The sheets' picture, zipped as the data bases keep it.
            var l_Picture = new MemoryStream();
            using (var l_Zip = new System.IO.Compression.ZLibStream(l_Picture, System.IO.Compression.CompressionMode.Compress, true))
                l_Zip.Write(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "Talledor", "picture.apx")));
            foreach (string l_Db in new[] { "AMM.db3", "INDEXES.db3" })
            {
                using (var l_Connection = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + Path.Combine(i_Data, "PUB_C", "A330", l_Db)))
                {
                    l_Connection.Open();
                    new Mono.Data.Sqlite.SqliteCommand(l_Sql, l_Connection).ExecuteNonQuery();
                    var l_Sheets = new Mono.Data.Sqlite.SqliteCommand("INSERT INTO SHEETS (KEY, GNBR, MANUAL, TYPE_CONTENT, BIN_CONTENT) VALUES ('21-51-00-991-001-S1', 'GA2151001', 'AMM', '.apx', @bin), ('21-51-00-991-001-S2', 'GA2151002', 'AMM', '.apx', @bin)", l_Connection);
                    l_Sheets.Parameters.AddWithValue("@bin", l_Picture.ToArray());
                    l_Sheets.ExecuteNonQuery();
                }
            }
        }
    }

    [Collection("App")]
    public class TaskPageTest : IClassFixture<AtaApp>
    {
        readonly AtaApp m_App;

        public TaskPageTest(AtaApp i_App)
        {
            m_App = i_App;
        }

        // The user opens the A330 publication, validates the aircraft and opens the manual.
        void OpenManual()
        {
            m_App.Request(1, "DB_SELECT", 2, ServicePageEnum.OTHER_SELECT);
            m_App.Request(2, "FUNCTION", (int)SendersIdEnum.FunctionEffectValid, ServicePageEnum.EFFECTIVITY);
            m_App.Request(3, "DOC_SELECT", 0, ServicePageEnum.DOCUMENTS);
        }

        // The effectivity page opened again once the aircraft were validated.
        string OpenEffectivityPage()
        {
            m_App.Request(1, "DB_SELECT", 2, ServicePageEnum.OTHER_SELECT);
            m_App.Request(2, "FUNCTION", (int)SendersIdEnum.FunctionEffectValid, ServicePageEnum.EFFECTIVITY);
            return m_App.Request(3, "FUNCTION", (int)SendersIdEnum.FunctionOpenEffectSelector, ServicePageEnum.DOCUMENTS).OuterXml;
        }

        // The manual opened, the user follows its TOC (chapter 21, section 21-51) to the first task.
        string OpenTask()
        {
            OpenManual();
            m_App.Request(4, "TOC_S1000D_SELECT", 61001, ServicePageEnum.TOC_S1000D);
            m_App.Request(5, "TOC_S1000D_SELECT", 62002, ServicePageEnum.TOC_S1000D);
            return m_App.Request(6, "TOC_S1000D_SELECT", 63003, ServicePageEnum.TOC_S1000D).OuterXml;
        }

        [Fact]
        public void TaskOpenedFromTheTocShowsItsTextHeaderAndFirstSheet()
        {
            string page = OpenTask();
            Assert.Contains("NumberOfPages=\"1\"", page);
            Assert.Contains("*OPERATIONAL TEST OF THE PACK*", page);
            Assert.Contains("*Make sure that the pack valve opens.*", page);
            Assert.Contains("*A330 TEST - AIRCRAFT MAINTENANCE MANUAL*", page);
            Assert.Contains("*1*1*0*0*0**SCRIPT*0*BACK**", page);
            Assert.Contains("_GA2151001.apx*SCRIPT*0*PROCESS**", page);
        }

        // The effectivity page opened again once the aircraft were validated: its column titles and OK.
        [Fact]
        public void EffectivityPageShowsTheColumnTitlesAndOk()
        {
            string page = OpenEffectivityPage();
            Assert.Contains("*FSN*NONE*", page);
            Assert.Contains("*MSN*NONE*", page);
            Assert.Contains("*ACN*NONE*", page);
            Assert.Contains("*OK*NONE*", page);
            Assert.Contains("*SCRIPT*2160*FUNCTION**", page);
        }

        // Cancel after choosing the aircraft: the header, and the rows on reopening, are those of before.
        [Fact]
        public void EffectivityCancelKeepsTheAircraftOfBefore()
        {
            OpenEffectivityPage();
            Assert.Contains("*ACN F-TEST*", m_App.Request(4, "EFFECTIVITY_SELECT", 10001, ServicePageEnum.EFFECTIVITY).OuterXml);
            Assert.DoesNotContain("*ACN F-TEST*", m_App.Request(5, "FUNCTION", (int)SendersIdEnum.FunctionEffectCancel, ServicePageEnum.EFFECTIVITY).OuterXml);
            string page = m_App.Request(6, "FUNCTION", (int)SendersIdEnum.FunctionOpenEffectSelector, ServicePageEnum.DOCUMENTS).OuterXml;
            Assert.Contains("*1***ON A/C ALL*", page);
            Assert.Contains("*054052052*255255255*0*F-TEST*", page);
        }

        // A search with no criteria shows the error pop-up with its OK button; OK closes it on the search page.
        [Fact]
        public void EmptySearchShowsTheErrorPopupWhichOkCloses()
        {
            OpenManual();
            string page = m_App.Request(4, "SEARCH", (int)SendersIdEnum.SearchByKeywords, ServicePageEnum.SEARCH_ALL).OuterXml;
            Assert.Contains("*ERROR_1E*", page);
            Assert.Contains("*SCRIPT*76000*ERROR_MANAGEMENT**", page);
            page = m_App.Request(5, "ERROR_MANAGEMENT", (int)SendersIdEnum.HideError, ServicePageEnum.SEARCH_ALL).OuterXml;
            Assert.DoesNotContain("ERROR_1E", page);
            Assert.DoesNotContain("*SCRIPT*76000*ERROR_MANAGEMENT**", page);
        }

        // The FIN tab of the search page shows its mode, whose search lists the task that holds the FIN.
        [Fact]
        public void FinTabOfTheSearchPageFindsTheTaskOfTheFin()
        {
            OpenManual();
            string page = m_App.Request(4, "FUNCTION", (int)SendersIdEnum.CONSO_SEARCH_FIN_ACTION, ServicePageEnum.SEARCH_ALL).OuterXml;
            Assert.Contains("*FIN*NONE*", page);
            Assert.Contains("*SCRIPT*26001*SEARCH**", page);
            page = m_App.Request(5, "SEARCH", (int)SendersIdEnum.SearchByFin, ServicePageEnum.SEARCH_ALL, "<Field FieldID=\"10\" Value=\"10HB\"/>").OuterXml;
            Assert.Contains("*TASK 21-51-00-720-801 - FUNCTIONAL TEST OF THE PACK VALVE*", page);
            Assert.DoesNotContain("710-801", page);
        }

        // History (2130), newest first: the key word search, then the two tasks, the first once although BACK redrew it;
        // a row reopens its task, the search's row shows its results again.
        [Fact]
        public void HistoryListsTheSearchAndTasksOpened_AndARowOpensThemAgain()
        {
            OpenTask();
            m_App.Request(7, "PROCESS", 1000000, ServicePageEnum.TEXT_PICTURE);
            m_App.Request(8, "BACK", 0, ServicePageEnum.TEXT_PICTURE);
            m_App.Request(9, "SEARCH", (int)SendersIdEnum.SearchFullTextAndAta, ServicePageEnum.SEARCH_ALL, "<Field FieldID=\"10\" Value=\"pack\"/>");
            string page = m_App.Request(10, "FUNCTION", (int)SendersIdEnum.FunctionSmartHisto, ServicePageEnum.TOC_S1000D).OuterXml;
            int search = page.IndexOf("*pack*"), second = page.IndexOf("*TASK 21-51-00-720-801*"), first = page.IndexOf("*TASK 21-51-00-710-801*");
            Assert.True(search > 0 && search < second && second < first);
            string row = System.Text.RegularExpressions.Regex.Match(page.Substring(first), @"\*SCRIPT\*(2\d{6})\*PROCESS\*").Groups[1].Value;
            Assert.Contains("*Do the functional test (Ref.*", m_App.Request(11, "PROCESS", int.Parse(row), ServicePageEnum.NAVIGATION).OuterXml);
            row = System.Text.RegularExpressions.Regex.Match(page.Substring(search), @"\*SCRIPT\*(2\d{6})\*PROCESS\*").Groups[1].Value;
            Assert.Contains("*TASK 21-51-00-720-801 - FUNCTIONAL TEST OF THE PACK VALVE*", m_App.Request(12, "PROCESS", int.Parse(row), ServicePageEnum.NAVIGATION).OuterXml);
        }

        // Print of a task opened from a search, whose page marks the word and offers Next Search: the PDF that the answer
        // names holds the task's text unmarked, then its two sheets, one a page.
        [Fact]
        public void PrintOfTheTaskWritesAPdfWithItsTextAndSheets()
        {
            OpenManual();
            m_App.Request(4, "SEARCH", (int)SendersIdEnum.SearchFullTextAndAta, ServicePageEnum.SEARCH_ALL, "<Field FieldID=\"10\" Value=\"pack\"/>");
            Assert.Contains("*SCRIPT*25640*FUNCTION**", m_App.Request(5, "TOC_S1000D_SELECT", 61001, ServicePageEnum.TOC_S1000D).OuterXml);
            string page = m_App.Request(7, "FUNCTION", (int)SendersIdEnum.FunctionPdfPrint, ServicePageEnum.TEXT_PICTURE).OuterXml;
            string pdf = Path.Combine(m_App.Work, System.Text.RegularExpressions.Regex.Match(page, @"\*(7_MRO_\d+\.pdf)\*").Groups[1].Value);
            var document = new TALLEDOR.WRTL.WPDF_Document();
            Assert.True(document.Load(pdf));
            Assert.Equal(3, document.NbPages);
            Assert.Contains("OPERATIONAL TEST OF THE PACK A. Make sure that the pack valve opens. B.", document.InnerText);
            Assert.DoesNotContain("¤", document.InnerText);
            var pages = PdfSharpCore.Pdf.IO.PdfReader.Open(pdf, PdfSharpCore.Pdf.IO.PdfDocumentOpenMode.Import).Pages;
            Assert.NotNull(pages[1].Resources.Elements.GetDictionary("/XObject"));
            Assert.NotNull(pages[2].Resources.Elements.GetDictionary("/XObject"));
            // The PDF page hands it to print; BACK returns to the task, and hands nothing to print.
            Assert.Contains("*1*1*7_MRO_", page);
            page = m_App.Request(8, "BACK", 0, ServicePageEnum.PDF_VIEWER).OuterXml;
            Assert.Contains("*OPERATIONAL TEST OF THE \\e 0\\-\\000000000\\-\\255255000\\-\\0\\-\\PACK\\e*", page);
            Assert.DoesNotContain("_MRO_", page);
        }
    }

    // A third publication, PUB_S: the S1000D AMM of tests/data/S1000D, with its CIR data base as the S1000D tests make it.
    public sealed class S1000DApp : RunningApp
    {
        public S1000DApp() : base(null, AddS1000DPublication)
        {
        }

        static void AddS1000DPublication(string i_Data)
        {
            Copy(Path.Combine(AppContext.BaseDirectory, "data", "S1000D", "DATA", "PUB_S"), Path.Combine(i_Data, "PUB_S"));
            Tests.S1000D.S1000DTests.MakeCirDataBase(Path.Combine(i_Data, "PUB_S", "S1K", "CIR.db3"));
        }
    }

    [Collection("App")]
    public class S1000DPageTest : IClassFixture<S1000DApp>
    {
        readonly S1000DApp m_App;

        public S1000DPageTest(S1000DApp i_App)
        {
            m_App = i_App;
        }

        // The description opened from the TOC, its reference to its own figure followed (a jump inside the module
        // shown), then the installation opened from the TOC: BACK shows the description, then the TOC.
        [Fact]
        public void BackAfterAJumpInsideTheModuleShowsThatModuleThenTheToc()
        {
            m_App.Request(1, "DB_SELECT", 2, ServicePageEnum.OTHER_SELECT);
            m_App.Request(2, "FUNCTION", (int)SendersIdEnum.FunctionEffectValid, ServicePageEnum.EFFECTIVITY);
            m_App.Request(3, "DOC_SELECT", 0, ServicePageEnum.DOCUMENTS);
            m_App.Request(4, "TOC_S1000D_SELECT", 61001, ServicePageEnum.TOC_S1000D);
            Assert.Contains("\\lFigure 1\\-\\SCRIPT\\-\\1000000\\-\\PROCESS", m_App.Request(5, "TOC_S1000D_SELECT", 61002, ServicePageEnum.TOC_S1000D).OuterXml);
            m_App.Request(6, "PROCESS", 1000000, ServicePageEnum.TEXT_PICTURE);
            Assert.Contains("*TSTA-A-21-31-00-00A-720A-A*", m_App.Request(7, "TOC_S1000D_SELECT", 61003, ServicePageEnum.TOC_S1000D).OuterXml);
            Assert.Contains("*TSTA-A-21-31-00-00A-040A-A*", m_App.Request(8, "BACK", 0, ServicePageEnum.TEXT_PICTURE).OuterXml);
            Assert.Contains("- CABIN PRESSURE CONTROLLER - INSTALLATION*", m_App.Request(9, "BACK", 0, ServicePageEnum.TEXT_PICTURE).OuterXml);
        }
    }

    // Each app reads the device folder from the environment when it starts: one app starts at a time.
    [CollectionDefinition("App")]
    public class AppCollection
    {
    }
}
