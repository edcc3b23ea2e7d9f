/*
 * Runs the MCM synchronisation service end to end against a local catalog server in a temporary
 * folder tree. McmDevice is a class fixture shared by every test. It creates the folders, starts
 * the server on a free loopback port, writes an MCM.cfg that points at it, and sets the static
 * paths and waits. Each test's constructor then resets the static stop and encoding flags and
 * clears the server log. Tests start the service through reflection, poll files, notifications and
 * server log lines with WaitFor, and stop the service in finally so the next test starts with it
 * ended.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using MCMV2;
using McmServer;
using TALLEDOR.WRTL;
using Xunit;

namespace Tests.Mcm
{
    /// <summary>
    /// One device (working folder, repository) and one catalog server for the whole class: MCM keeps
    /// its folders and settings in statics, as in the app's process.
    /// </summary>
    public class McmDevice : IDisposable
    {
        /// <summary>
        /// Root is a fresh temp folder per fixture and the other three sit under it, so Dispose
        /// removes all of them with one delete; Repository itself is not created here.
        /// </summary>
        public readonly string Root, WorkingDir, Repository, Served;
        public readonly CatalogServer Server;

        public McmDevice()
        {
            Root = Path.Combine(Path.GetTempPath(), "mcm-" + Guid.NewGuid().ToString("N"));
            WorkingDir = Path.Combine(Root, "talledor");
            Repository = Path.Combine(Root, "MRO_DATA");
            Served = Path.Combine(Root, "server");
            Directory.CreateDirectory(WorkingDir);
            Directory.CreateDirectory(Served);
            File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "Mcm", "conf.xml"), Path.Combine(Served, "conf.xml"));

            // Binding port 0 lets the OS pick a free port; the listener is stopped right away so
            // CatalogServer can bind that same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new CatalogServer(port, Served);
            Server.Start();
            // MCM reads its server address from MCM.cfg in the working folder; the value written
            // is the server's base URL with "mcm" appended.
            File.WriteAllText(Path.Combine(WorkingDir, "MCM.cfg"),
                "<MCM_PARAMS><PARAM Name=\"URL\" Value=\"" + Server.Url + "mcm\"/></MCM_PARAMS>");

            // What MainActivity sets before it starts the service.
            TalledorContext.WorkingPath = WorkingDir;
            TalledorContext.SetParam("RootStorage", Repository);
            // The waits after an error or a refusal, shortened.
            MCMManagement.MCMTimeoutError = 200;
            MCMManagement.MCMTimeoutAdmin = 200;
        }

        public void Dispose()
        {
            Server.Stop();
            // The delete is best effort: an IOException, such as a file still held open, leaves
            // the folder behind instead of failing the run.
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    public class McmSyncTests : IClassFixture<McmDevice>
    {
        readonly McmDevice m_Device;
        /// <summary>
        /// Loaded by assembly and type name, so the tests need no compile-time reference to the
        /// service type.
        /// </summary>
        static readonly Type ServiceType = Assembly.Load("SmarterPriroro").GetType("SmarterPriroro.App.ANDROID.MCMIntentService");

        /// <summary>
        /// xUnit builds a new instance for each test while the fixture and the MCMManagement
        /// statics persist, so these resets keep one test's state out of the next.
        /// </summary>
        public McmSyncTests(McmDevice device)
        {
            m_Device = device;
            // As in a new app process: no stop asked, and the reply encoding not yet learnt from the
            // server's configuration.
            MCMManagement.StopMcmProcessRequested = false;
            MCMManagement.Base64DecodeSupport = false;
            // The log is cleared under a lock on the list itself, as ServerLog reads it, so each
            // test sees only its own requests.
            lock (device.Server.Log) device.Server.Log.Clear();
        }

        /// <summary>
        /// The tests take this file's presence as the build being handed to the app, and deleting
        /// it as the app taking it.
        /// </summary>
        string ToBuildFile => Path.Combine(m_Device.Repository, "CATALOG", "MCM_toBuildFile.ctr");

        /// <summary>
        /// A null target is passed because IsMcmServiceRunning is a static field of the service
        /// type.
        /// </summary>
        static bool ServiceRunning => (bool)ServiceType.GetField("IsMcmServiceRunning").GetValue(null);

        /// <summary>
        /// Starts MCMIntentService as the host does on MainActivity's StartService, with its extras.
        /// </summary>
        void StartService()
        {
            Intent intent = new Intent((Context)null, ServiceType);
            intent.PutExtra("WorkingDir", m_Device.WorkingDir);
            intent.PutExtra("RepositoryRoot", m_Device.Repository);
            intent.PutExtra("UUID", "pilot-1");
            intent.PutExtra("UA", "TABLET");
            // The true argument lets Activator use a non-public parameterless constructor;
            // OnCreate then OnStartCommand follow Android's call order, and the method fails if
            // the running flag is not set within WaitFor's limit.
            Service service = (Service)Activator.CreateInstance(ServiceType, true);
            service.OnCreate();
            service.OnStartCommand(intent, 0, 1);
            Assert.True(WaitFor(() => ServiceRunning));
        }

        /// <summary>
        /// Asks MCM to stop and releases a wait for the app, then waits for the service to end.
        /// </summary>
        void StopService()
        {
            new MCMManagement().StopMCM();
            // ToBuildFile is deleted on every poll, so a service waiting for the app is released
            // each time it writes a new build, until it sees the stop request and clears its
            // running flag.
            Assert.True(WaitFor(() => { File.Delete(ToBuildFile); return !ServiceRunning; }));
        }

        /// <summary>
        /// Lines are matched by prefix, so ServerLog("") returns the whole log.
        /// </summary>
        string[] ServerLog(string proc)
        {
            lock (m_Device.Server.Log) return m_Device.Server.Log.Where(l => l.StartsWith(proc)).ToArray();
        }

        string Notification()
        {
            // A missing file or folder yields "", so WaitFor can poll Contains on it before the
            // first notification exists.
            try { return File.ReadAllText(Path.Combine(m_Device.WorkingDir, "NOTIFICATIONS", "MCM.xml")); }
            catch (IOException) { return ""; }
        }

        /// <summary>
        /// Polls up to 600 times at 100 ms, about one minute, and returns true at the first check
        /// that holds, false if none does.
        /// </summary>
        static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 600; i++)
            {
                if (condition()) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        [Fact]
        public void SyncDownloadsTheCatalogInChunksThenOnlyTheChangedFile()
        {
            // A 40-byte file and an 18-byte text; the log check below expects three chunks (0 to
            // 2) for nav.db3 and two (0 and 1) for amm.pdf.
            byte[] avionics = Enumerable.Range(0, 40).Select(i => (byte)i).ToArray();
            byte[] manual = System.Text.Encoding.ASCII.GetBytes("maintenance manual");
            Directory.CreateDirectory(Path.Combine(m_Device.Served, "DATA", "A320"));
            Directory.CreateDirectory(Path.Combine(m_Device.Served, "DOCUMENTS"));
            File.WriteAllBytes(Path.Combine(m_Device.Served, "DATA", "A320", "nav.db3"), avionics);
            File.WriteAllBytes(Path.Combine(m_Device.Served, "DOCUMENTS", "amm.pdf"), manual);
            string localAvionics = Path.Combine(m_Device.Repository, "DATA", "A320", "nav.db3");
            string localManual = Path.Combine(m_Device.Repository, "DOCUMENTS", "amm.pdf");

            StartService();
            try
            {
                // Built and handed to the app: MCM waits until the app takes it.
                Assert.True(WaitFor(() => File.Exists(ToBuildFile)));
                Assert.Equal(avionics, File.ReadAllBytes(localAvionics));
                Assert.Equal(manual, File.ReadAllBytes(localManual));
                Assert.Contains("Publication List successfully built!", Notification());
                // Sorted ordinally so the expected list does not depend on the order the requests
                // arrived in.
                Assert.Equal(new[] { "FILE DATA/A320/nav.db3 0", "FILE DATA/A320/nav.db3 1", "FILE DATA/A320/nav.db3 2",
                                     "FILE DOCUMENTS/amm.pdf 0", "FILE DOCUMENTS/amm.pdf 1" },
                             ServerLog("FILE").OrderBy(l => l, StringComparer.Ordinal));
                Assert.Single(ServerLog("CONFIG"));
                // After a pause the service must still be running, since it waits for the app to
                // take the build.
                Thread.Sleep(300);
                Assert.True(ServiceRunning);

                // The manual changes on the server, then the app takes the build.
                byte[] manual2 = System.Text.Encoding.ASCII.GetBytes("maintenance manual rev 2");
                File.WriteAllBytes(Path.Combine(m_Device.Served, "DOCUMENTS", "amm.pdf"), manual2);
                // Clearing here makes the checks below count only the second round's requests.
                lock (m_Device.Server.Log) m_Device.Server.Log.Clear();
                // Kept to show that nav.db3 is not written again in the second round.
                DateTime avionicsWritten = File.GetLastWriteTimeUtc(localAvionics);
                File.Delete(ToBuildFile);

                Assert.True(WaitFor(() => File.Exists(ToBuildFile)));
                // The second round acknowledges once with ALLDATA_OK and then fetches only the
                // changed 24-byte amm.pdf, again as chunks 0 and 1.
                Assert.Equal(new[] { "ALLDATA_OK 0" }, ServerLog("ALLDATA_OK"));
                Assert.Equal(manual2, File.ReadAllBytes(localManual));
                Assert.Equal(new[] { "FILE DOCUMENTS/amm.pdf 0", "FILE DOCUMENTS/amm.pdf 1" },
                             ServerLog("FILE").OrderBy(l => l, StringComparer.Ordinal));
                Assert.Equal(avionicsWritten, File.GetLastWriteTimeUtc(localAvionics));
            }
            finally
            {
                StopService();
            }
        }

        [Fact]
        public void UnknownUserIsNotAuthorizedAndGetsNoFile()
        {
            // The server's user list names only pilot-2, while StartService sends UUID pilot-1.
            string users = Path.Combine(m_Device.Served, "users.txt");
            File.WriteAllText(users, "pilot-2\n");
            StartService();
            try
            {
                Assert.True(WaitFor(() => Notification().Contains("This device is not enrolled.")));
                // The catalog request is made, but no file is fetched and no build is handed over.
                Assert.NotEmpty(ServerLog("SUPER_CATALOG"));
                Assert.Empty(ServerLog("FILE"));
                Assert.False(File.Exists(ToBuildFile));
            }
            finally
            {
                StopService();
                // Removed after the service stops, so later tests run without a user list.
                File.Delete(users);
            }
        }

        [Fact]
        public void StartAfterAnInterruptedBuildDropsThePartialFile()
        {
            string partial = Path.Combine(m_Device.Repository, "DOCUMENTS", "partial.pdf");
            string current = Path.Combine(m_Device.Repository, "CATALOG", "MCM_CurrentBuildingFile.ctr");
            Directory.CreateDirectory(Path.GetDirectoryName(partial));
            Directory.CreateDirectory(Path.GetDirectoryName(current));
            File.WriteAllText(partial, "half");
            // The current-building marker holds the path of the half-written file, as a build
            // stopped part way would leave it.
            File.WriteAllText(current, partial);
            File.WriteAllText(ToBuildFile, "");
            StartService();
            try
            {
                // The recovery runs before the configuration is asked for.
                Assert.True(WaitFor(() => ServerLog("CONFIG").Length > 0));
                Assert.False(File.Exists(partial));
                Assert.False(File.Exists(current));
            }
            finally
            {
                StopService();
            }
        }

        [Fact]
        public void OnlyHttpUrlsStartMcm()
        {
            // Saved so that finally can put back both the parameter and the static for later
            // tests.
            string url = MCMManagement.MCMUrl;
            MCMContext.SetParam("URL", "ftp://127.0.0.1/mcm");
            try
            {
                new MCMManagement().StartMCM();
                Assert.True(MCMManagement.StopMcmProcessRequested);
                // ServerLog("") matches every line, so this shows no request reached the server.
                Assert.Empty(ServerLog(""));
            }
            finally
            {
                MCMContext.SetParam("URL", url);
                MCMManagement.MCMUrl = url;
            }
        }

        [Fact]
        public void BuildDataErrorKeepsItsOwnCode()
        {
            // 7 is the code the building error sends to the server.
            Assert.Equal(MCM_ERROR_TYPE.BUILD_DATA, (MCM_ERROR_TYPE)7);
            // BUILD_DATA's code must differ from USER_NO_RIGHT's.
            Assert.NotEqual((int)MCM_ERROR_TYPE.USER_NO_RIGHT, (int)MCM_ERROR_TYPE.BUILD_DATA);
        }

        [Fact]
        public void UnreadableCatalogIsNotTakenForAnEmptyOne()
        {
            string catalog = Path.Combine(m_Device.Root, "not-a-catalog.db3");
            File.WriteAllText(catalog, "this is not a catalog database, only text written in its place");
            // Plain text in place of a catalog database must not be reported as an empty catalog.
            Assert.False(new MCMCatalogCompare(catalog).isEmpty);
        }

        [Fact]
        public void DataReadyShowsTheBuildToTheApp()
        {
            // Clearing first makes the notification checked below come from DataReady alone.
            MCMManagement.ClearNotif(m_Device.WorkingDir);
            MCMManagement.DataReady(m_Device.WorkingDir);
            Assert.Contains("UPDATE", Notification());
            Assert.Contains("Publication List successfully built!", Notification());
        }
    }
}
