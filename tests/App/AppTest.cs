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

        protected RunningApp(string i_BrokenPublication)
        {
            Device = Path.Combine(Path.GetTempPath(), "app-" + Guid.NewGuid().ToString("N"));
            Files = Path.Combine(Device, "files");
            Work = Path.Combine(Files, "talledor");
            Copy(Path.Combine(AppContext.BaseDirectory, "data", "App", "MRO_DATA"), Path.Combine(Files, "MRO_DATA"));
            if (i_BrokenPublication != null)
                File.WriteAllText(Path.Combine(Files, "MRO_DATA", "DATA", i_BrokenPublication, "AvionicsDB.xml"), "<DATABASES>");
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

        public XmlDocument Request(int transacId, string process, int senderId, ServicePageEnum fromPage)
        {
            string dcfDir = Path.Combine(Work, "FileObserverDCF");
            string ready = Path.Combine(Work, "FileObserverSER", "FileObserverSER.txt");
            File.Delete(ready);
            File.WriteAllText(Path.Combine(dcfDir, "dcf.xml"),
                "<Context><TransacID>" + transacId + "</TransacID><SerName>MRO</SerName><ProcessName>" + process
                + "</ProcessName><SenderID>" + senderId + "</SenderID><CurPage>0</CurPage><PageInit>0</PageInit>"
                + "<PageMax>100</PageMax><RootNbPages>0</RootNbPages><UserAgent>Android;;;1280*800</UserAgent>"
                + "<DeviceLanguage>ENU</DeviceLanguage><Form><Field FieldID=\"99\" Value=\"" + (int)fromPage + "\"/></Form></Context>");
            File.WriteAllText(Path.Combine(dcfDir, "FileObserverDCF.txt"), "DCF");
            WaitFor(() => File.Exists(ready));
            var page = new XmlDocument();
            page.Load(Path.Combine(Work, "ser" + transacId + ".srx"));
            return page;
        }

        void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 600 && !condition(); i++)
            {
                Assert.True(m_Crash == null, "the app crashed: " + m_Crash);
                Thread.Sleep(100);
            }
            Assert.True(condition(), "the app did not answer");
        }

        static void Copy(string from, string to)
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
        public void DbSelectOfAMissingPublicationShowsTheErrorOnThePublicationList()
        {
            string page = m_App.Request(0, "DB_SELECT", 5, ServicePageEnum.OTHER_SELECT).OuterXml;
            Assert.Contains(GeneralErrorEnum.DataBasesInit.ToString(), page);
            Assert.Contains("BRAVO 737 TROUBLESHOOTING", page);
            Assert.DoesNotContain("ALPHA MAINTENANCE MANUAL", page);
        }
    }

    [Collection("App")]
    public class LinkTest : IClassFixture<RunningApp>
    {
        readonly RunningApp m_App;

        public LinkTest(RunningApp i_App)
        {
            m_App = i_App;
        }

        [Fact]
        public void ALinkTypedIntoTheRunningHostStartsTheAppAgainOnItsPublication()
        {
            Directory.Delete(Path.Combine(m_App.Work, "FileObserverSER"), true);
            m_App.View("smarteredoc://?BASE=TSM");
            // MainActivity hands the link to activityRelay, which starts MainActivity again with it.
            m_App.WaitForMainActivity();
            string page = m_App.Request(1, "CONNECTION", 0, ServicePageEnum.WELCOME).OuterXml;
            Assert.Contains("BRAVO TROUBLESHOOTING MANUAL", page);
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

    // Each app reads the device folder from the environment when it starts: one app starts at a time.
    [CollectionDefinition("App")]
    public class AppCollection
    {
    }
}
