/*
 * Keeps a device's local publication store in step with a server, using a loop that runs on its
 * own thread. The loop fetches the configuration, then repeatedly requests the super catalog,
 * saves it, compares it with the previous one and rebuilds the download task list from it. When
 * there is work, it checks battery and free space, sends chunk requests one at a time and watches
 * static flags for failures. It then merges the chunks into files and hands them off through
 * control files in the catalog folder. The usual order is: the three-argument constructor, then
 * StartMCM, then StopMCM and WaitEnd. All instances share the static flags, the catalogs and the
 * request manager.
 */
#region Using directives
using MCMV2;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;
using System.IO;
using TALLEDOR;
using TALLEDOR.WRTL;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
#endregion

namespace MCMV2
{
    /// <summary>
    /// MCM high level manager
    /// </summary>
    public class MCMManagement
    {
        public static string ErrorFileName = "MCM_ERROR";
        /// <summary>
        /// Names sent as the request kind to RequestManager.BuildRequestForm or as the status tag
        /// to MCM_StatusClass.addStatusRequest. PN_SUPER_CATALOG, PN_FILES_REQUEST, PN_ERROR and
        /// PN_ALLOK are the ones this class sends.
        /// </summary>
        public const string PN_SUPER_CATALOG = "SUPER_CATALOG";
        public const string PN_FILE = "FILE";
        public const string PN_ERROR = "ERROR";
        public const string PN_ALLOK = "ALLDATA_OK";
        public const string PN_CLIENT_CONF = "CONFIG";
        public const string PN_FILES_REQUEST = "REQUEST";

        /// <summary>
        /// Minmun Chunk Size in byte (5Mo)
        /// </summary>
        public const int MIN_CHUNKSIZE = 5242880; //5*1024*1024
        /// <summary>
        /// Chunk size in bytes written into every request form. It is also the per-drive safety
        /// margin in CkeckSpacerequired. If it differs from the chunk size recorded for the last
        /// connection, Perform wipes the temp and catalog folders.
        /// </summary>
        public static int CHUNKSIZE = 20971520; //20*1024*1024

        /// <summary>
        /// Each timeout sets a wait before the next catalog poll. Update follows a completed cycle
        /// and each status resend. CheckingConnection follows a missing server answer. Error
        /// follows a low battery, an exception or a finished build. Admin follows server-side or
        /// storage failures.
        /// </summary>
        public static int MCMTimeoutUpdate = 120000;            // in mSec
        public static int MCMTimeoutCheckingConnection = 60000; // in mSec
        public static int MCMTimeoutError = 30000;              // in mSec
        /// <summary>
        /// This copies MCMTimeoutUpdate's value (120000) when the type is initialized, so a later
        /// change to MCMTimeoutUpdate does not change MCMTimeoutAdmin.
        /// </summary>
        public static int MCMTimeoutAdmin = MCMTimeoutUpdate;   // in mSec

        public static bool Base64DecodeSupport = false;

        // a lock for debug:
        public static object DEBUG_LOCK = new object();

        public static string m_StopFile = "";

        public static string WorkingDir;

        /// <summary>
        /// Numeric error codes. MCM_ERR_COM (10) is the code this class sends with PN_ERROR when
        /// the configuration parses only in part.
        /// </summary>
        public const int MCM_ERROR = 1;
        public const int MCM_ERR_NONE = 0;
        public const int MCM_ERR_SUBSCRIBE = 1;
        public const int MCM_ERR_UNSUBSCRIBE = 2;
        public const int MCM_ERR_FILEOPEN = 3;
        public const int MCM_ERR_FILEREAD = 4;
        public const int MCM_ERR_FILEWRITE = 4;
        public const int MCM_ERR_FILERENAME = 6;
        public const int MCM_ERR_STORAGESIZE = 7;
        public const int MCM_ERR_MEM = 8;
        public const int MCM_ERR_COM = 10;

       
        /// <summary>
        /// Cached server URL. The empty string means "not loaded yet", so the MCMUrl getter reads
        /// the parameter again.
        /// </summary>
        private static String m_MCMURL = "";
        /// <summary>
        /// Notification sink for progress and errors. Perform calls it mostly without null checks,
        /// so it must be set, as the three-argument constructor does, before StartMCM.
        /// </summary>
        public mcm_notification McmNotif;

        /// <summary>
        /// return the selected URL
        /// </summary>
        public static string MCMUrl
        {
            get
            {
                // The cached value wins whenever it is non-empty.
                if (m_MCMURL != "")
                {
                    return m_MCMURL;
                }

                // Falls back to "DEFAULT" when the URL parameter is absent. If the lookup yields
                // "", the next read asks again.
                m_MCMURL = MCMContext.Param("URL", "DEFAULT");
                return m_MCMURL;
            }
            // StartMCM overwrites this with the raw URL parameter before each run.
            set { m_MCMURL = value; }
        }

        /// <summary>
        /// return the SUPER_CATALOG local file path (.db3) 
        /// </summary>
        public static string SuperCatalogFile
        {
            get
            {
				// The catalog database lives in the catalog folder, so clearCatalogDir removes it
				// too.
				string file = Path.Combine(MCMDirectory.CatalogDir, "SUPER_CATALOG.db3");
				return file;
            }
        }

        /// <summary>
        /// Handoff marker. Its presence says built data awaits the consumer, and waitForEndingBuild
        /// blocks until the file is gone. It is also created after user data is wiped, so the
        /// consumer sees the change.
        /// </summary>
        public static string ControlToBuildFile
        {
            get { return Path.Combine(MCMDirectory.CatalogDir, "MCM_toBuildFile.ctr"); }
        }
        /// <summary>
        /// Exists only while BuildFiles merges chunks. If it is found at startup, a merge was
        /// interrupted.
        /// </summary>
        public static string ControlBuildingFile
        {
            get { return Path.Combine(MCMDirectory.CatalogDir, "MCM_buildingFile.ctr"); }
        }
        /// <summary>
        /// return the description of the current Building file for failure DEBUG purpose 
        /// </summary>
        public static string CurrentBuildingFile
        {
            // Its text is the path of the file being built. Recovery code reads that text and
            // deletes the file it names, then deletes this marker.
            get { return Path.Combine(MCMDirectory.CatalogDir, "MCM_CurrentBuildingFile.ctr"); }
        }
        /// <summary>
        /// return the local DB file path where Download task list is stored 
        /// </summary>
        public static string DownloadTaskDbFile
        {
            // The task database sits in the catalog folder, so ResetAll erases it along with the
            // catalog.
            get { return Path.Combine(MCMDirectory.CatalogDir, "download_tasklist.db3"); }
        }
        /// <summary>
        /// return the local DB file path where response status are stored 
        /// </summary>
        public static string StatusDbFile
        {
            get { return Path.Combine(MCMDirectory.CatalogDir, "status_list.db3"); }
        }
        /// <summary>
        /// return the stop file path
        /// </summary>
        public static string StopFile
        {
            get { return m_StopFile; }
            set { m_StopFile = value; }
        }

        /// <summary>
        /// HTTPS request manager
        /// </summary>
        private static RequestManager m_ReqManager = null;
        /// <summary>
        /// return the request manager
        /// </summary>
        public static RequestManager ReqManager
        {
            // The backing field is static and each constructor replaces it. Every instance
            // therefore uses the request manager created most recently.
            get { return m_ReqManager; }
        }

        /// <summary>
        /// Polled by every loop in Perform and in RetrieveFileConf. StopMCM sets it, and StartMCM
        /// sets it when the URL has no http or https scheme.
        /// </summary>
        public static bool StopMcmProcessRequested = false;
        /// <summary>
        /// Only ExecutionMode reads this in this class.
        /// </summary>
        public static bool ForegroundMode = true;
        /// <summary>
        /// Thread running Perform. It stays null until StartMCM gets past the URL check.
        /// </summary>
        private Thread m_ForeGroundThread;

        /// <summary>
        /// Free bytes keyed by path root, refilled by GetSpaceAvailable and compared against needs
        /// in CkeckSpacerequired.
        /// </summary>
        private Dictionary<String, long> drives_storage_space = new Dictionary<string, long>();
        /// <summary>
        /// Figures from the drive holding DataDir. DrivePourcentageLibre is added to 600 in space
        /// error statuses, so 12% free gives code 612.
        /// </summary>
        private long DriveAvailableSpace;
        private int DrivePourcentageLibre;
        /// <summary>
        /// Failure signals polled by the download wait loops. This class only ever clears them
        /// (before each download phase, or NoConnectionAvailable before each request) and reacts
        /// when they turn true.
        /// </summary>
        public static bool FileNotAvailable = false;
        public static bool UserDeleted = false;
        public static bool NoSpaceAvailable = false;
        public static bool NoConnectionAvailable = false;

        /// <summary>
        /// Filled by MCM_DownloadTask.GetChunksList and consumed by MergeChunks. Perform empties
        /// all three lists at the start of each outer cycle, so no entries carry over between
        /// cycles.
        /// </summary>
        private static Dictionary<string, MCM_FileStatusClass> m_AvionicsCatalog = new Dictionary<string,MCM_FileStatusClass>();
        private static Dictionary<string, MCM_FileStatusClass> m_FileChunksCatalog = new Dictionary<string, MCM_FileStatusClass>();
        private static List<MCM_ChunkStatusClass> m_ChunkErrorList = new List<MCM_ChunkStatusClass>();

        /// <summary>
        /// MCM management software version
        /// </summary>
        public static String Version = "MCM Version 3.7.1 build 4712";

        #region Constructeur
        /// <summary>
        /// Creates only a request manager, leaving McmNotif null. ClearNotif uses it for a
        /// throwaway instance.
        /// </summary>
        public MCMManagement()
        {
           m_ReqManager = new RequestManager();
        }

        /// <summary>
        /// Full setup: user identity, the notification sink and a first measurement of free space.
        /// GetSpaceAvailable reads the MCMDirectory paths here.
        /// </summary>
        public MCMManagement(string i_UUID, string i_UA, mcm_notification i_Notif)
        {
            m_ReqManager = new RequestManager();
            Users.init(i_UUID, i_UA);
            McmNotif = i_Notif;
            GetSpaceAvailable();
        }

        #endregion

        #region User notification/Instance management

        /// <summary>
        /// Resolves the directories from the configuration path, then clears notifications through
        /// a temporary instance. Because it constructs an instance, it also replaces the shared
        /// static request manager.
        /// </summary>
        public static void ClearNotif(string i_ConfPath)
        {
            MCMDirectory.GetAllPath(i_ConfPath);
            MCMManagement tmpMcm = new MCMManagement();
            tmpMcm.McmNotif = new mcm_notification("MCM", MCMDirectory.NotificationDir, true);
            tmpMcm.McmNotif.ClearAllNotif();
        }

        /// <summary>
        /// Takes an object so it can serve as a thread or callback entry. A non-string argument
        /// reaches GetAllPath as null through the as cast.
        /// </summary>
        public static void DataReady(Object param)
        {
            MCMDirectory.GetAllPath(param as string);
            new mcm_notification("MCM", MCMDirectory.NotificationDir, true).DataReady();
        }
        #endregion

        /// <summary>
        /// A stop request outranks the foreground/background choice.
        /// </summary>
        public static ExecutionModeEnum ExecutionMode
        {
            get
            {
                if (StopMcmProcessRequested)
                {
                    return ExecutionModeEnum.STOP;
                }
                else
                {
                    //if no other instance, we must stay in foreground
                    if (ForegroundMode)
                    {
                        return ExecutionModeEnum.FOREGROUND;
                    }
                    else
                    {
                        return ExecutionModeEnum.BACKGROUND;
                    }
                }
            }
        }
     

        public static void MultiInstanceDetected(string PathConfigFile)
        {
        }	

        public void StopMCM()
        {   
            // The flag is set first so the polling loops exit on their next check. The supervision
            // thread is then ended, interrupted and joined.
            StopMcmProcessRequested = true;

            // Interrupt wakes Perform if it is sleeping. Otherwise the interrupt is raised at its
            // next Sleep or Join, and the catch at the end of Perform absorbs it. This method does
            // not wait for Perform; WaitEnd does.
            if (m_ForeGroundThread != null)
                m_ForeGroundThread.Interrupt();

            if (RequestManager.threadWebClientSupervision != null)
            {
                // endtask is set before the interrupt so the supervision thread sees the end
                // request when it wakes. The Join then blocks until that thread exits.
                RequestManager.endtask = true;
                RequestManager.threadWebClientSupervision.Interrupt();
                RequestManager.threadWebClientSupervision.Join();
            }
        }

        /// <summary>
        /// Blocks until Perform returns; call it after StopMCM for an orderly shutdown. It does
        /// nothing if StartMCM never started a thread.
        /// </summary>
        public void WaitEnd()
        {

            if (m_ForeGroundThread != null)
                m_ForeGroundThread.Join();
        }


        public void StartMCM()
        {
            // The default here is "", unlike the getter's "DEFAULT", so a missing URL parameter
            // fails the scheme test below and no thread starts.
            MCMUrl = MCMContext.Param("URL", "");
            string scheme = MCMUrl.ToLowerInvariant();
            if (!(scheme.StartsWith("https://") || scheme.StartsWith("http://")))
            {
                StopMcmProcessRequested = true;
                return;
            }
            // Clearing the flag lets an instance that was stopped be started again.
            StopMcmProcessRequested = false;
            
            // A new Thread is a foreground thread by default, so the process stays alive until
            // Perform returns.
            m_ForeGroundThread = new Thread(Perform);
            m_ForeGroundThread.Start();
        }

        private void WriteDebugTrace(string msg)
        {
            // Tracing is on only while the TIMEOUT_UPDATE parameter is positive; the message then
            // goes both to WTrace and to the Android log under tag "MCM".
            if (MCMContext.IntParam("TIMEOUT_UPDATE",0)>0)           
            {
                WTrace.LOG(msg, "");
                Android.Util.Log.Info("MCM", msg);
            }

            return;
        }
        
        #region Perform supervision

        /// <summary>
        /// Synchronized locks on the instance. Perform holds the same lock and calls this method,
        /// and the lock is re-entrant, so that call does not block.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SuppressAllDataUser()
        {
			MCM_DownloadTask.ResetAllFiles();

			// now remove SUPER_CATALOG.db3 at last
			MCM_DownloadTask.ResetCatalog(SuperCatalogFile);
        }

        /// <summary>
        /// Synchronized on the instance, so a second Perform call on the same object waits until
        /// the first returns. Only ThreadInterruptedException is caught at the end; any other
        /// exception ends the thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Perform()
        {
            try
            {
                Thread.CurrentThread.Name = "PerformMCM";
                bool performforceError = true;
                // performError and performware gate status reports. The battery status is sent
                // only while performError is true, and the space status only while performware is
                // true. Each report clears its gate so repeated identical failures report once,
                // and later outcomes set the gates again.
                bool performError = true;
                bool performware = true;
                
                McmNotif.Initializing();
				string file;
				// start to clear data dir, status dir and DownloadTaskList
				string connection = MCM_DownloadTask.GetLastUrlConnection();
                if ((connection != "") && (MCMUrl != connection))  
					ResetAll();

                // Crash recovery from the control files. With ToBuild and CurrentBuilding, a build
                // was cut short: the partial file and both markers go. With ToBuild alone, the
                // handoff was never consumed: re-notify, wait and report success. With Building
                // only, a merge was interrupted. Both markers without CurrentBuilding lead to no
                // action.
                if (File.Exists(ControlToBuildFile))
                {
                    if (File.Exists(CurrentBuildingFile))
                    {
                        // The marker's content is a file path, and that partially written file is
                        // deleted.
                        file = File.ReadAllText(CurrentBuildingFile);
                        File.Delete(file);
                        File.Delete(ControlToBuildFile);
                        File.Delete(CurrentBuildingFile);
                    }
                    else if (!File.Exists(ControlBuildingFile))
                    {
                        //On ne sait pas dans quel état on a crashé on sauve les données en l'état
                        if (McmNotif != null)
                        {
                            McmNotif.DataUpdating(true);
                        }
                        
                        // false means the existing marker is reused rather than recreated; the
                        // wait lasts until the consumer removes it.
                        waitForEndingBuild(false);
                        MCM_StatusClass.addStatusRequest(MCMUrl, PN_ALLOK, 0);
                    }
                }
                else if(File.Exists(ControlBuildingFile))
                {
                    if (File.Exists(CurrentBuildingFile))
                    {
                        file = File.ReadAllText(CurrentBuildingFile);
                        File.Delete(file);
                        File.Delete(CurrentBuildingFile);
                    }
                    File.Delete(ControlBuildingFile);
                }


                // Loops inside until the configuration loads or the wait is abandoned. A false
                // result wipes all user data, leaves the handoff marker and ends the thread.
                if (!RetrieveFileConf()) //We try to download the configuration before any SuperCatalog
                {
                    WriteDebugTrace("Conf requested ----> user deleted");
                    SuppressAllDataUser(); //user deleted Request
                    File.Create(ControlToBuildFile).Close();
                    McmNotif.DataUpdating(false);
                    return;
                }

				// A positive chunk size recorded for the last connection that differs from
				// CHUNKSIZE makes the stored chunks unusable, so everything is reset.
				int chunksize = MCM_DownloadTask.GetLastChunkSizeConnection();
				if ((chunksize > 0) && (CHUNKSIZE != chunksize))
					ResetAll();


                // bForceCatalogUpdate turns true when the inner poll finds files to download and
                // is reset to return to polling. iTimeout is a deferred wait applied at the next
                // poll once no status is pending; 0 means no wait.
                bool bForceCatalogUpdate = false;
                Int32 iTimeout = 0;
                while (!StopMcmProcessRequested)
                {
                    if (!performforceError)
                    {
                        if (!RetrieveFileConf()) //We try to download the configuration before any SuperCatalog
                        {
                            WriteDebugTrace("Conf requested ----> user deleted");
                            SuppressAllDataUser();
                            File.Create(ControlToBuildFile).Close();
                            McmNotif.DataUpdating(true);
                            return;
                        }
                        performforceError = false;
                    }

                    m_ChunkErrorList.Clear();
                    m_AvionicsCatalog.Clear();
                    m_FileChunksCatalog.Clear();
                    bool bErrorFound = false;
 
                    // Poll loop: every path except "work found" ends with continue and retries
                    // after the deferred wait.
                    while (!bForceCatalogUpdate)
                    {
                        if (StopMcmProcessRequested)
                        {
                            return;
                        }


                        // Pending statuses take priority over catalog work. The continue skips the
                        // iTimeout wait, so any deferred wait stays pending until the status queue
                        // is empty.
                        if (MCM_StatusClass.isStatusToSend())
                        {

                            MCM_StatusClass.sendStatus(ReqManager);

                            if (MCM_StatusClass.GetNbEntries() == 0)
                            {
                                MCM_StatusClass.cleanStatusDB();
                            }

                            else
                                //timeout important puisque les status doivent arriver en ordre donc on attend un bref instant
                                Thread.Sleep( MCMTimeoutUpdate);
                                    
                            continue;
                        }
                        else
                        {
                            // The deferred wait runs once and is then cleared, so it applies to a
                            // single poll.
                            if (iTimeout > 0)
                            {
                                Thread.Sleep(iTimeout);
                                iTimeout = 0;
                            }
                        }

                        // Code 800 plus the battery percentage (15% gives 815) is reported once
                        // per low-battery streak. performware is re-armed so the next space
                        // failure is reported again.
                        if (!Battery.BatteryInterface.IsOkToWorking)
                        {
                            if (performError)
                                MCM_StatusClass.addStatusRequest(MCMUrl, PN_ERROR, 800 + Battery.BatteryInterface.DeviceBatteryPercentageLeft);
                            
                            performError = false;
                            performware = true;
                            MCMManagement.NoSpaceAvailable = false;
                            McmNotif.Error("Battery too low", "", "");
                            iTimeout = MCMTimeoutError;
                            continue;
                        }

                        byte[] responsedata = null;
                        /* Is there a valid connection ?
                         * We must retrieve Base Catalog to get SERVER AUTHORIZATION 
                         * before triggering any notification that may refresh UI
                         * Response is stored in running memory
                         */
                        try
                        {
                            // int idcatalog = -1 so get last id;
                            byte[] requestdata =  RetrieveSuperCatalog(-1);
                            
                            /* no connection -> we log */
                            if (requestdata == null)
                            {
                                // A null request result is read as "no connection"; the next poll
                                // waits MCMTimeoutCheckingConnection.
                                McmNotif.Error("Server Connection Not Available", "", "");
                                iTimeout = MCMTimeoutCheckingConnection;
                                continue;
                            }
                            else
                            {
                                bool errorResponse = false;
                                responsedata = RequestManager.GetMcmData(requestdata, ref errorResponse);
                                if (errorResponse)
                                {
                                    // The error code is the first response byte read as an ASCII
                                    // digit: '3' gives 3.
                                    int iErrorCode = (int)(responsedata[0] - '0');
                                    if (iErrorCode == (int)ERROR_CODE.NOT_AUTHORIZED)
                                    {
                                        // Not-authorized only notifies; it falls through to the
                                        // admin wait like the other errors.
                                        McmNotif.NotAuthorized();
                                    }
                                    else if (iErrorCode == (int)ERROR_CODE.USER_DELETED)
                                    {
                                        WriteDebugTrace("Catalog request ----> user deleted");
                                        // Wipes all user data, leaves the handoff marker so the
                                        // consumer notices, and ends the thread.
                                        SuppressAllDataUser();
                                        File.Create(ControlToBuildFile).Close();
                                        McmNotif.DataUpdating(true);
                                        return;
                                    }
                                    else
                                    {
                                        McmNotif.Error("Unable to load the publication list", "", "");
                                        // Status code 9 reports a catalog error other than
                                        // not-authorized or user-deleted.
                                        MCM_StatusClass.addStatusRequest(MCMUrl, PN_ERROR, 9);
                                        performError = true;
                                        performware = true;
                                        MCMManagement.NoSpaceAvailable = false;
                                    }

                                    // directly return error because user don't host publications
                                    iTimeout = MCMTimeoutAdmin;
                                    
                                    continue;
                                }
                            }
                        }
                        catch ( Exception e)
                        {
                            WTrace.ERROR("MCMManagement::Perform", e.Message ?? "");
                            // Any exception during the request or unwrapping is logged and retried
                            // after MCMTimeoutError.
                            iTimeout = MCMTimeoutError;
                            continue;
                        }

                        McmNotif.CheckCatalogInProgress();
                        System.Threading.Thread.Sleep(2000); // Attente pour affichage barre progression et lisibilité admin
                       
                        /* compare the new catalog with the previous one if any 
                         * construct a new DowloadTasklist
                        */
                        MCMCatalogCompare LastCatalog = null;
                        // The previous catalog is opened before SaveSuperCatalog overwrites the
                        // file. An unreadable old file is treated as if there were none.
                        if (File.Exists(MCMManagement.SuperCatalogFile))
                        {
                            try
                            {
                                LastCatalog = new MCMCatalogCompare(MCMManagement.SuperCatalogFile);
                            }
                            catch
                            {
                                LastCatalog= null;
                            }
                        }


                        // Overwrites the previous catalog file with the raw server response.
                        MCM_ERROR_TYPE iModelRes = SaveSuperCatalog(responsedata);
                        if (iModelRes != MCM_ERROR_TYPE.NO_ERROR)
                        {
                            McmNotif.Error("Unable to save catalog", "", "");
                            MCM_StatusClass.addStatusRequest(MCMUrl, PN_ERROR, (int)iModelRes);
                            performError = true;
                            performware = true;
                            iTimeout = MCMTimeoutAdmin;
                            continue;
                        }

                        //Load new catalog
                        MCMCatalogCompare NewCatalog = new MCMCatalogCompare(SuperCatalogFile);
                        // An empty catalog downloads nothing. If any files remain in the data,
                        // document or TRTN folders, they are still announced and handed off before
                        // reporting synchronized.
                        if (NewCatalog.isEmpty)
                        {
                            if (Directory.GetFiles(MCMDirectory.DataDir, "*.*", SearchOption.AllDirectories).Length > 0
                                     || Directory.GetFiles(MCMDirectory.DocumentDir, "*.*", SearchOption.AllDirectories).Length > 0
                                     || Directory.GetFiles(MCMDirectory.TRTNDir, "*.*", SearchOption.AllDirectories).Length > 0)
                            {
                                McmNotif.DataReady();
                                waitForEndingBuild(true);
                            }
                            McmNotif.Synchronized();
                            iTimeout = MCMTimeoutUpdate;
                            continue;
                        }

                        // With no readable previous catalog, bErrorFound keeps its earlier value
                        // for this cycle, which is false at the start of each cycle.
                        if (LastCatalog != null)
                            bErrorFound = LastCatalog.CompareDb(NewCatalog);  //if error <> no error then it ll be the first creation ==> bErrorFound = true

                        // Rebuilds the task database from the saved catalog. A failure reports its
                        // error type as the status code.
                        MCM_ERROR_TYPE merr = MCM_DownloadTask.CreateDowloadTaskDbFromCatalog(SuperCatalogFile);
                        if (merr != MCM_ERROR_TYPE.NO_ERROR)
                        {
                            MCM_StatusClass.addStatusRequest(MCMUrl, PN_ERROR, (int)merr);
                            McmNotif.Error("Unable to create Catalog ", "", "");
                            performError = true;
                            performware = true;
                            iTimeout = MCMTimeoutAdmin;
                            continue;
                        }


                        // Nothing to download. Handoff happens only when no difference was found
                        // and the task list is empty, or when a difference was found and TMPDir
                        // holds exactly one file per task (3 entries, 3 files). It happens only if
                        // the catalog lists files.
                        if ((MCM_DownloadTask.NbFileToBeDownloaded == 0) && (MCM_DownloadTask.DownloadTotalSize == 0))
                        {
                            int iTotal = MCM_DownloadTask.getNbTotalEntries();

                            if ((!bErrorFound &&  iTotal == 0) ||
                                (bErrorFound && iTotal > 0 && Directory.GetFiles(MCMDirectory.TMPDir).Length == iTotal))
                            {
                                if (MCM_DownloadTask.NbFilesInCatalog > 0)
                                {
                                    McmNotif.DataReady();
                                    waitForEndingBuild(true);
                                    MCM_StatusClass.addStatusRequest(MCMUrl, PN_ALLOK, 0);
                                    performError = true;
                                    performware = true;
                                }
                            }
                            McmNotif.Synchronized();
                            iTimeout = MCMTimeoutUpdate;
                            continue;
                        }

                        // Leaves the poll loop to start downloading.
                        bForceCatalogUpdate = true; //ok to perform Downloading
                    }

                    WGC.Collect();
                    // Temp files are cleaned before measuring, so their space counts as free.
                    MCM_DownloadTask.CleanTmpDir();
                    if (!CkeckSpacerequired())
                    {
                        if (performware)
                        {
                            // Code 600 plus the percent free on DataDir's drive. Clearing
                            // performware stops repeats until a later success re-arms it.
                            MCM_StatusClass.addStatusRequest(MCMUrl, PN_ERROR, 600 + DrivePourcentageLibre);
                        } 
                        McmNotif.Error("Not enough space available", "", "");
                        performError = true;
                        performware = false;
                        iTimeout = MCMTimeoutAdmin;
                        bForceCatalogUpdate = false;
                        continue;
                    }

                    // Size is shown in KB with format "# ###", so 1234567 bytes gives 1205 and the
                    // text "1 205".
                    McmNotif.ReadyToDownload(
                                    MCM_DownloadTask.NbFileToBeDownloaded.ToString() + " Files (" +
                                     (MCM_DownloadTask.DownloadTotalSize / 1024).ToString("# ###") + 
                                     " Kb) to download");
                    Thread.Sleep(2000); // Attente pour affichage barre progression et lisibilité admin

#region DOWNLOAD AND MERGE FILES
                    List<MCM_DownloadTask> AllDownloads = MCM_DownloadTask.GetUnprocessDownloads();
                    int iTaskTotalExpected = MCM_DownloadTask.getNbTotalEntries();
                    int iTaskProcessExpected = MCM_DownloadTask.getNbEntriesProcessed();

                    long TotalFilesSize = MCM_DownloadTask.getTotalFilesSize();
                    long ProcessedFilesSize = MCM_DownloadTask.getProceededFilesSize();
                    // A negative processed size is treated as 0 so progress starts at zero.
                    if (ProcessedFilesSize < 0)
                        ProcessedFilesSize = 0;
                    

                    AllDownloads = MCM_DownloadTask.GetUnprocessDownloads();
                    int iPendingTasks = AllDownloads.Count;

                    if (iPendingTasks > 0)
                    {
						WriteDebugTrace("Start Downloading");
                    }
                    FileNotAvailable = false;
                    UserDeleted = false;
                    NoSpaceAvailable = false;
                    // Cleared here so that a non-zero value after the loop can only mean the
                    // battery check broke out.
                    iTimeout = 0;

                    // One request per pass until no task is left or a failure flag is raised.
                    while (iPendingTasks != 0 && !FileNotAvailable && !UserDeleted && !NoSpaceAvailable)
                    {
                        if (!Battery.BatteryInterface.IsOkToWorking)
                        {
                            if (performError)
                                MCM_StatusClass.addStatusRequest(MCMUrl, PN_ERROR, 800 + Battery.BatteryInterface.DeviceBatteryPercentageLeft);

                            performError = false;
                            performware = true;
                            McmNotif.Error("Battery too low", "", "");
                            iTimeout = MCMTimeoutError;
                            
                            break;
                        }

                        // Math.Min(1, n) sends at most one request per pass. With 7 pending,
                        // FirstChunkId is 1 and LastChunkId is 6, and the wait below lasts until 6
                        // tasks remain unprocessed.
                        int FirstChunkId = Math.Min(1, iPendingTasks);
                        int LastChunkId = iPendingTasks - FirstChunkId;
                        McmNotif.DownloadInProgress(TotalFilesSize, ProcessedFilesSize, MCM_DownloadTask.NbFileToBeDownloaded, -1);
                        WriteDebugTrace("Start download Task Creation [" + FirstChunkId.ToString() + "]");
                        NoConnectionAvailable = false;
                        for (int i=0;i< FirstChunkId;i++)
                        {
							ReqManager.SendAsynRequest(AllDownloads[i].m_RequestBody, AllDownloads[i].TaskDescription);
						}

                        WriteDebugTrace("AT " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " - [" + FirstChunkId.ToString() + "] download task created and resumed");
                        if (FirstChunkId > 1 && (FileNotAvailable || UserDeleted))
                        {
                            break;
                        }
                        
                        int i_refresh=0;
                        // Polls every 50 ms. i_refresh cycles 0 to 4, so progress is pushed every
                        // fifth poll, about every 250 ms. A lost connection also ends the wait.
                        while (MCM_DownloadTask.GetUnprocessDownloads().Count != LastChunkId && !NoConnectionAvailable)
                        {
                            if (FileNotAvailable || UserDeleted || NoSpaceAvailable)
                            {
                                // Ending and interrupting the supervision thread stops the transfer
                                // in flight.
                                if (RequestManager.threadWebClientSupervision != null)
                                {
                                    RequestManager.endtask = true;
                                    RequestManager.threadWebClientSupervision.Interrupt();
                                }

                                break;
                            }

                            // Only positive readings replace the progress figure, so a zero
                            // reading never moves the bar backwards.
                            long lTemp = MCM_DownloadTask.getProceededFilesSize();
                            if (lTemp > 0)
                                ProcessedFilesSize = lTemp;


							if (i_refresh == 0)
                                    McmNotif.DownloadInProgress(TotalFilesSize, ProcessedFilesSize, MCM_DownloadTask.NbFileToBeDownloaded, -1);
                              

                            i_refresh = (i_refresh + 1) % 5;
                            Thread.Sleep(50);
                        }

                        // Recounted from the database, since completed tasks are no longer
                        // returned as unprocessed.
                        AllDownloads = MCM_DownloadTask.GetUnprocessDownloads();
                        iPendingTasks = AllDownloads.Count;

                        WriteDebugTrace("[" + LastChunkId.ToString() + "] Total Download Task Terminated");
                        WGC.Collect();
                        // After a lost connection, a 2-second pause precedes the next request.
                        if (NoConnectionAvailable)
                        {
                            Thread.Sleep(2000);
                        }
                    }
                    // Fin do while numchunk - boucle download/merge chunk 
                    #endregion

                    if (iTimeout != 0)
                    {
                        // Low battery interrupted downloading; return to polling, where the
                        // deferred wait applies.
                        bForceCatalogUpdate = false;
                        continue;
                    }


                    if (UserDeleted)  //User deleted Request during Chunk Downloading
                    {
                        // Same wipe-and-handoff path as the catalog and configuration user-deleted
                        // cases, but ends with DataUpdating(false).
                        WriteDebugTrace("Chunk requested ----> user deleted response");
                        SuppressAllDataUser();
                        File.Create(ControlToBuildFile).Close();
                        McmNotif.DataUpdating(false);

                        return;
                    }

                    if (FileNotAvailable)
                    {
                        // The task database connection is closed before returning to polling,
                        // since the next cycle rebuilds the task list.
                        MCM_DownloadTask.CloseTaskDBConnection();
                        bForceCatalogUpdate = false;
                        McmNotif.Error("File missing Contact your administrator!", "", "");
                        WriteDebugTrace(" File missing ");
                        iTimeout = MCMTimeoutAdmin;
                    }
                    else if (NoSpaceAvailable)
                    {
                        MCM_DownloadTask.CloseTaskDBConnection();
                        bForceCatalogUpdate = false;
                        McmNotif.Error("No space available Contact your administrator!", "", "");
                        // The space status is sent only when performware allows, as in the check
                        // before downloading.
                        if (performware)
                        {
                            MCM_StatusClass.addStatusRequest(MCMUrl, PN_ERROR, 600 + DrivePourcentageLibre);
                        } 
                        WriteDebugTrace(" No space available ");
                        iTimeout = MCMTimeoutAdmin;
                    }
                    else
                    {
                        WriteDebugTrace("Downloading Done");

                        // Fills m_ChunkErrorList with the chunks recorded in error.
                        MCM_DownloadTask.GetChunkErrorList(m_ChunkErrorList);




                        /* No Chunk is processing anymore -> Merge and create files
                         * In case of security status update or Pause status 7 / 6 
                         * we chack chunk error while downloading
                         * */
                        if (m_ChunkErrorList.Count > 0)
                        {
                            // Any chunk error discards every temp chunk, so the next cycle
                            // downloads all of them again.
                            WTrace.ERROR("Perform", "Chunk(s) in error --> cleaning all and retry");
                            bForceCatalogUpdate = false;
                            MCM_DownloadTask.CloseTaskDBConnection();
                            clearTmpDir();
                            iTimeout = MCMTimeoutAdmin;
                            continue;
                        }
                        /* Create or update m_AvionicsCatalog and m_FileChunksCatalog */
                        if (!MCM_DownloadTask.GetChunksList(m_AvionicsCatalog, m_FileChunksCatalog))
                        {
                            McmNotif.Error("File missing Contact your administrator!", "", "");
                            WGC.Collect();
                            bForceCatalogUpdate = false;
                            clearTmpDir();
                            iTimeout = MCMTimeoutAdmin;
                            continue;
                        }

                        MCM_DownloadTask.CloseTaskDBConnection();

                        WriteDebugTrace("MCMManagement::Perform ==> Data Ready Notification");
                        // A stop requested during downloading ends the thread before the merge
                        // starts.
                        if (StopMcmProcessRequested)
                        {
                            return;
                        }

                        /* --->    No error is detected during Chunk Receiving  <---- */
                        if (BuildFiles())
                        {
                            McmNotif.DataReady();

                            WriteDebugTrace("MCMManagement::Perform ==> Wait Application Synchronization");
                            waitForEndingBuild(true);
                            McmNotif.Synchronized();

                            // Ici l'App Admin est notifiée que les fichiers sont disponibles
                            //On log ok
                            MCM_StatusClass.addStatusRequest(MCMUrl, PN_ALLOK, 0);
                            performError = true;
                            performware = true;
                            Thread.Sleep(2000);

                            WriteDebugTrace("MCMManagement::Perform ==> Synchronized Notification");

                            bForceCatalogUpdate = false;
                        }
                        else
                        {
                            if (StopMcmProcessRequested)
                            {
                                return;
                            }
                            // Build failure reports code 7. It removes the partially written file
                            // named in CurrentBuildingFile and all control markers so the next
                            // startup sees no interrupted build.
                            McmNotif.Error("Building File Contact your administrator!", "", "");
                            MCM_StatusClass.addStatusRequest(MCMUrl, PN_ERROR, 7);
                            performError = true;
                            performware = true;
                            File.Delete(ControlBuildingFile);
                            if (File.Exists(CurrentBuildingFile))
                            {
                                file = File.ReadAllText(CurrentBuildingFile);
                                File.Delete(file);
                                File.Delete(CurrentBuildingFile);
                            }
                            File.Delete(ControlToBuildFile);
                            File.Delete(ControlBuildingFile);
                            bForceCatalogUpdate = false;
                        }
                        // Both the success and failure paths wait MCMTimeoutError before the next
                        // poll.
                        iTimeout = MCMTimeoutError;

                        WGC.Collect();
                    } //!UserDeleted

                }
            }
            catch (ThreadInterruptedException e)
            {
                // This is how an Interrupt from StopMCM ends the thread while Perform sleeps or
                // waits.
                WriteDebugTrace("MCMManagement::Perform ==> " + e.Message ); 
            } 
        }

        /// <summary>
        /// flag MCM that publication is downloaded 
        /// create a temporary file ControlToBuildfile 
        /// wait until ControlToBuildfile has been removed by MCMCreater
        /// </summary>
        /// <param name="l_createcontrolfile"></param>
        private void waitForEndingBuild(bool l_createcontrolfile)
        {
            //flag MCM that publication is downloaded
            if (l_createcontrolfile)
                File.Create(ControlToBuildFile).Close();

            // Polls every 500 ms with no time limit. The only exits are the marker's removal or an
            // interrupt from StopMCM raised out of Sleep. Deleting a missing file does not throw
            // in .NET, so the final delete is harmless when no merge marker exists.
            while (File.Exists(ControlToBuildFile))
            {
                Thread.Sleep(500);
            }
            File.Delete(ControlBuildingFile);        

        }


		/// <summary>
		/// Marks the merge with ControlBuildingFile, notifies and pauses 500 ms, relists the
		/// chunks, then merges them. The marker is deleted on every exit path. An exception is
		/// logged and turned into false.
		/// </summary>
		private bool BuildFiles()
        {
            /* Create or update m_AvionicsCatalog and m_FileChunksCatalog */
            bool bRes = false;
            try
            {
                File.Create(ControlBuildingFile).Close();
                McmNotif.DataUpdating(false);
                Thread.Sleep(500);
                bRes = MCM_DownloadTask.GetChunksList(m_AvionicsCatalog, m_FileChunksCatalog);
                if (bRes == false)
                {
                    File.Delete(ControlBuildingFile);
                    return false;
                }

                bRes = MCM_DownloadTask.MergeChunks(m_AvionicsCatalog, m_FileChunksCatalog);
                WGC.Collect();
                if (bRes == false)
                {
                    File.Delete(ControlBuildingFile);
                    return false;
                }
                File.Delete(ControlBuildingFile);
                return true;
            } 
            catch (Exception e)
            {
                bRes = false;
                WTrace.ERROR("buildFiles", e.Message);
            }

            // Reached only after an exception; the marker is removed so a restart does not take
            // this run for an interrupted merge.
            if (File.Exists(ControlBuildingFile))
            {
                File.Delete(ControlBuildingFile);
            }
            WGC.Collect();
            return bRes;
        }

        /// <summary>
        /// Store the catalog file 
        /// </summary>
        /// <returns></returns>
        private MCM_ERROR_TYPE SaveSuperCatalog(byte[] l_DwnCatalogData)
        {
            // Maps failures to error types. PathTooLongException is caught before broader types.
            // ArgumentException also covers ArgumentNullException, so a null response yields
            // INVALID_PATHNAME. Everything else becomes SUPER_CATALOG_ACCESS.
            try
            {
                File.WriteAllBytes(MCMManagement.SuperCatalogFile, l_DwnCatalogData);
                return MCM_ERROR_TYPE.NO_ERROR;
            }
            catch (PathTooLongException ew)
            {
                WTrace.ERROR("SaveSuperCatalog", ew.Message);
                return MCM_ERROR_TYPE.PATH_TOOLONG;
            }
            catch (ArgumentException ew)
            {
                WTrace.ERROR("SaveSuperCatalog", ew.Message);
                return MCM_ERROR_TYPE.INVALID_PATHNAME;
            }
            catch (NotSupportedException ew)
            {
                WTrace.ERROR("SaveSuperCatalog", ew.Message);
                return MCM_ERROR_TYPE.INVALID_PATHNAME;
            }
            catch (Exception ex)
            {
                WTrace.ERROR("SaveSuperCatalog", ex.Message);
                return MCM_ERROR_TYPE.SUPER_CATALOG_ACCESS;
            }
        }


        /// <summary>
        /// request and read super catalog file
        /// </summary>
        private byte[] RetrieveSuperCatalog(int idcatalog)
        {
            // force chunk Size to get Catalog quickly
            byte[] l_bytesToSend = RequestManager.BuildRequestForm(MCMManagement.PN_SUPER_CATALOG, false,
                                                                   "SUPER_CATALOG.db3", "", idcatalog, 0, 0,
                                                                   CHUNKSIZE);
            // Perform reads a null result as no connection.
            return RequestManager.RetrieveData(Trame.REQUEST, l_bytesToSend);
        }

        /// <summary>
        /// Send status depending of received catalog file
        /// mid term
        /// </summary>
		private bool sendDownloadRequestStatus(int nbfiles, int nbchunks)
        {
            // Announces the file and chunk counts to the server. It returns true only when a
            // non-null answer came back.
            byte[] l_bytesToSend = RequestManager.BuildRequestForm(MCMManagement.PN_FILES_REQUEST, false,
                                                                   "", "", 0, nbfiles, nbchunks, CHUNKSIZE);
            if (RequestManager.RetrieveData(Trame.REQUEST, l_bytesToSend) == null)
            {
                return false;
            };
            return true;
        }

        /// <summary>
        /// retrieve from server MCM configuration file
        /// </summary>
        /// <returns>true once the configuration is loaded, false if the user was deleted or the process stopped</returns>
        private bool RetrieveFileConf()
        {
            // Retries until the configuration loads or a stop is requested. The only early exit is
            // a user-deleted error.
            bool bRes = false;
            while (!bRes && !StopMcmProcessRequested)
            {
                try
                {
                    bool bIsError = false;
                    
                    byte[] responsedata = RequestManager.GetMcmData(m_ReqManager.LoadFileConf() , ref bIsError);
                    
                    // An error response with a payload is decoded from its first digit.
                    // User-deleted returns false at once; other codes report an invalid file. A
                    // null response reports no connection. Every retry path waits
                    // MCMTimeoutCheckingConnection unless stopping.
                    if (bIsError || responsedata == null || responsedata.Length ==0)
                    {
                        if (bIsError && responsedata != null && responsedata.Length != 0)
                        {
                            var errorNum = ((ERROR_CODE)(responsedata[0] - '0'));
                            if (errorNum == ERROR_CODE.USER_DELETED)  //User deleted Request
                            {
                                return false;
                            }
                        
                            McmNotif.Error("Invalid Configuration File", "", "");
                        } 
                        else if (responsedata == null)
                            McmNotif.Error("Unable to Download Configuration File", "Server Connection Not Available", "");
						// notify supervision no file available
						// waiting for configuration file
						// wait some time
						if (!StopMcmProcessRequested)
							Thread.Sleep(MCMTimeoutCheckingConnection);
						continue;
					}

					// UpdateParams returns 1 for full success, 0 for success with bad parameters,
					// or -1 for a parse failure. Only -1 keeps bRes false and retries after a
					// wait.
					switch (MCMContext.UpdateParams(responsedata))
					{
						/* success parsing and files exist on server */
						case 1:
							bRes = true;
							WTrace.LOG("MCMManagement::retrieveFileConf", "MCM_FILE_CONF - File Succesfully Downloaded - UpdateMCMconf success");
							break;
						/* impossible to parse file  */
						case -1:
							McmNotif.Error("Invalid Configuration File", "", "");
							WTrace.ERROR("MCMManagement::retrieveFileConf", "MCM_FILE_CONF - File Succesfully Downloaded - UpdateMCMconf failed");
							if (!StopMcmProcessRequested)
								Thread.Sleep(MCMTimeoutCheckingConnection);
							bRes = false;
							break;
						/* Success but some parameter are worng */
						case 0:
							bRes = true;
							WTrace.WARNING("MCMManagement::retrieveFileConf", "MCM_FILE_CONF - File Succesfully Downloaded - Partial UpdateMCMconf parameters error");
							McmNotif.Error("Invalid Parmater(s) in Configuration File", "", "");
							// A partial configuration is still accepted, but the server is told
							// with code MCM_ERR_COM.
							MCM_StatusClass.addStatusRequest(MCMUrl, PN_ERROR, (int)MCMManagement.MCM_ERR_COM);
							break; 
					}
				}
				catch (Exception e)
				{
					// Exceptions from request building or parsing are reported as a bad URL and
					// retried after the connection timeout.
					McmNotif.Error("Unable to download configuration", "bad url", "");
					WTrace.ERROR("MCMManagement::retrieveFileConf", "MCM_FILE_CONF - Exception - " + e.Message);
					if (!StopMcmProcessRequested)
						Thread.Sleep(MCMTimeoutCheckingConnection);
				}
			}

			return bRes;
		}

		/// <summary>
		/// Get disk space available
		/// </summary>
		/// <returns></returns>
		private void GetSpaceAvailable()
		{
			// Rebuilds the root-to-free-space table and the DataDir figures on each call, so
			// CkeckSpacerequired always sees current numbers.
			double percent = 0;
			drives_storage_space.Clear();
			DriveInfo[] drives = DriveInfo.GetDrives();
			// Each folder is measured on the innermost drive whose name prefixes it ("/" prefixes every
			// path on Android), under its path root as CkeckSpacerequired looks it up; folders sharing a
			// root keep the smallest figure.
			foreach (string dir in new string[] { MCMDirectory.TMPDir, MCMDirectory.DataDir, MCMDirectory.TRTNDir, MCMDirectory.DocumentDir, MCMDirectory.EODir })
			{
				DriveInfo holder = null;
				foreach (DriveInfo driveInfo in drives)
				{
					if (dir.StartsWith(driveInfo.Name) && (holder == null || driveInfo.Name.Length > holder.Name.Length))
						holder = driveInfo;
				}
				string root = Path.GetPathRoot(dir);
				// With TMPDir and DataDir both under root "/" on drives with 3 GB and 1 GB free,
				// the "/" entry ends at 1 GB.
				if (holder != null && (!drives_storage_space.ContainsKey(root) || holder.AvailableFreeSpace < drives_storage_space[root]))
					drives_storage_space[root] = holder.AvailableFreeSpace;
			}
			foreach (DriveInfo driveInfo in drives)
			{
				// The drive whose name prefixes DataDir gives the logged and reported figures.
				if (MCMDirectory.DataDir.StartsWith(driveInfo.Name))
				{
					long availableSpace;
					// The ratio is truncated to an integer: 2 GB free of 16 GB is 12.5, which
					// gives 12.
					percent = (int)(((double)driveInfo.AvailableFreeSpace / (double)driveInfo.TotalSize) * (double)100);
					availableSpace = driveInfo.AvailableFreeSpace;
					DriveAvailableSpace = availableSpace;
					DrivePourcentageLibre = (int)percent;
					WTrace.LOG("MCMManager::init_variables", "Espace libre de " + driveInfo.Name + " >> " + ((int)percent).ToString() + "% \r\nEspace libre de " + driveInfo.Name + " >> " + availableSpace.ToString());
				}
			}



		}


        /// <summary>
        /// For each root, the need is CHUNKSIZE plus the pending size of each folder whose drive
        /// key equals that root. For a root holding tmp and data, that is 20971520 +
        /// DownloadTotalSize + DataDownloadTotalSize. Any root short of space fails the check; an
        /// empty table passes.
        /// </summary>
        private bool CkeckSpacerequired()
        {
            GetSpaceAvailable();
            foreach (KeyValuePair<String, long> drive in drives_storage_space)
            {
                long w_spaceNeeded = MCMManagement.CHUNKSIZE;
                if (MCMDirectory.GetDriveTmp() == drive.Key)
                {
                    w_spaceNeeded += MCM_DownloadTask.DownloadTotalSize;
                }
                if (MCMDirectory.GetDriveData() == drive.Key)
                {
                    w_spaceNeeded += MCM_DownloadTask.DataDownloadTotalSize;
                }

                if (MCMDirectory.GetDriveTR_TN() == drive.Key)
                {
                    w_spaceNeeded += MCM_DownloadTask.TR_TNDownloadTotalSize;
                }

                if (MCMDirectory.GetDriveDocuments() == drive.Key)
                {
                    w_spaceNeeded += MCM_DownloadTask.DocumentsDownloadTotalSize;
                }

                if (MCMDirectory.GetDriveEO() == drive.Key)
                {
                    w_spaceNeeded += MCM_DownloadTask.EODownloadTotalSize;
                }

                if (w_spaceNeeded > drive.Value)
                {
                    return false;
                }
            }
            return true;
        }

        
        /// <summary>
        /// Deletes only top-level files in TMPDir; subfolders are left alone.
        /// </summary>
        private void clearTmpDir()
        {
            string[] ChunkFiles;
            ChunkFiles = Directory.GetFiles(MCMDirectory.TMPDir, "*.*", System.IO.SearchOption.TopDirectoryOnly);
            foreach (string strfile in ChunkFiles)
            {
                File.Delete(strfile);
            }
        }
        
        
        /// <summary>
        /// Deletes the file named in the building marker first, then every top-level file in the
        /// catalog folder. That includes the super catalog, the task and status databases, and the
        /// control markers.
        /// </summary>
        private void clearCatalogDir()
        {
            string[] ChunkFiles;
            if (File.Exists(CurrentBuildingFile))
            {
                String file = File.ReadAllText(CurrentBuildingFile);
                File.Delete(file);
            }
            ChunkFiles = Directory.GetFiles(MCMDirectory.CatalogDir, "*.*", System.IO.SearchOption.TopDirectoryOnly);
            foreach (string strfile in ChunkFiles)
            {
                File.Delete(strfile);
            }
        }

        /// <summary>
        /// Used when the server URL or chunk size changed since the last run, so no old chunk or
        /// catalog is reused.
        /// </summary>
        private void ResetAll()
        {
            clearTmpDir();
            clearCatalogDir();
        }
        #endregion
    }
}
