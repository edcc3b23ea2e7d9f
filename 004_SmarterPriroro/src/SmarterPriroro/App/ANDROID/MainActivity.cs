using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;

using MRO.CORE;

using TALLEDOR.WRTL;

using Com.Torvodor.Whisplib;

using Mono.Data.Sqlite;
using Android.Content.PM;
using Android;

namespace SmarterPriroro.App.ANDROID
{
    [Activity(Label = "e-Doc", Icon = "@drawable/icon", LaunchMode = Android.Content.PM.LaunchMode.SingleTask, ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape, WindowSoftInputMode = SoftInput.AdjustPan,  Exported=true)]
    [IntentFilter(new[] {Intent.ActionView, Intent.ActionMain},
                    DataScheme = "smarteredoc",
                    Categories = new[] {Intent.CategoryDefault,Intent.CategoryBrowsable })]
    public class MainActivity : Activity
    {
        private static bool m_IsSqliteReady = false;
        private const string MRO_REPOSITORY_FOLDER_NAME = "MRO_DATA";

        private string m_WorkingDir = "";
        private string m_RepositoryRoot = "";
        private string m_DataRoot = "";
        private string m_TrTnRoot = "";
        private string m_EORoot = "";
        private string m_DocPortalRoot = "";
        private TalledorObserver m_DCFObserver = null;
        private TalledorClient m_Client = null;
        private bool m_ReadyForConnection = false;
        private Android.OS.PowerManager.WakeLock m_WakeLock = null;

        private bool m_isInstanceAlreadyStarted = false;

        private AuthentErrorObserver m_AuthErrorObserver = null;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            try
            {
                if (!m_IsSqliteReady)
                {
                    SqliteConnection.SetConfig(SQLiteConfig.Serialized);
                }
                m_IsSqliteReady = true;
            }
            catch
            {

            }

            WPRINT.ReferenceActivity = this;

            Java.IO.File[] appStorageDirs = GetExternalFilesDirs(null);

            m_WorkingDir = System.IO.Path.Combine(appStorageDirs[0].AbsolutePath, "talledor");

            //Create the working path directory
            if (!Directory.Exists(m_WorkingDir))
            {
                Directory.CreateDirectory(m_WorkingDir);
            }

            TalledorContext.WorkingPath = m_WorkingDir;
            TalledorClient.PathWorking = m_WorkingDir;

            //On verifie si l'on a un fichier talledor.cfg et un fichier MCM.cfg dans le path
            //racine de la memoire externe
            string SoruceFileTalledorCfg = System.IO.Path.Combine(appStorageDirs[0].AbsolutePath, "Talledor.cfg");
            string DestFileTalledorCfg = System.IO.Path.Combine(m_WorkingDir, "Talledor.cfg");

            if (File.Exists(SoruceFileTalledorCfg))
            {
                File.Copy(SoruceFileTalledorCfg, DestFileTalledorCfg,true);
            }

            string SoruceFileMCMCfg = System.IO.Path.Combine(appStorageDirs[0].AbsolutePath, "MCM.cfg");
            string DestFileMCMCfg = System.IO.Path.Combine(m_WorkingDir, "MCM.cfg");

            if (File.Exists(SoruceFileMCMCfg))
            {
                File.Copy(SoruceFileMCMCfg, DestFileMCMCfg,true);
            }




            //Config files Management
            //The app copy the asset to the root of "working" directory
            //So each time the app start we have a clean temporary working directory
            //But we have to manage specific files which must be preserved
            //Input of the dictionary is the file Name and a boolean
            //When boolean is true ==> PRESERVE
            //When boolean is false ==> DONT PRESERVE

            //Note : We first preserver outsides files declared
            //And the we preserve inside files

            Dictionary<string, bool> mapInsideFileNameToPreserve = new Dictionary<string, bool>()
            {
                {"Talledor.cfg",true}
              , {"MCM.cfg",true}
              , {"MCM.uuid", false}
              , {"MCM_ALL_UPDATED.ctr", false}
              , {"MCM_CATALOG_CHECK.ctr", false}
              , {"MCM_PENDING_DOWNLOAD.ctr", false}
            };

            //First, we analyse the files in the working directory to check whether or not some "outside" files are present
            //And we memorize it on the dictionnary
            Dictionary<string, byte[]> mapExternFileNameToContents = new Dictionary<string, byte[]>();

            foreach (string sExtFilePath in Directory.GetFiles(m_WorkingDir, "*.off"))
            {
                mapInsideFileNameToPreserve.Add(System.IO.Path.GetFileName(sExtFilePath), false);
            }

            foreach (string skeyFile in mapInsideFileNameToPreserve.Keys)
            {
                string sFilePath = System.IO.Path.Combine(m_WorkingDir, skeyFile);

                if (File.Exists(sFilePath))
                {
                    mapExternFileNameToContents.Add(skeyFile, File.ReadAllBytes(sFilePath));
                }
                else
                {
                    mapExternFileNameToContents.Add(skeyFile, null);
                }     
            }

            //The app can receive notifications even when it's not running (not even in the background).
            //Notifications are stored in working/NOTIFICATIONS folder.
            //As this working folder is reset each time, preserve notifications received when not running
            string externNotifDir = System.IO.Path.Combine(m_WorkingDir, "NOTIFICATIONS");
            Dictionary<string, byte[]> mapExternNotifContent = new Dictionary<string, byte[]>();
            if (Directory.Exists(externNotifDir))
            {
                foreach (string sExtFilePath in Directory.GetFiles(externNotifDir, "*.*"))
                {
                    mapExternNotifContent.Add(sExtFilePath, File.ReadAllBytes(sExtFilePath));
                }
            }
         

            //Now, we create (or re-create) the temporary directory for the application WORKING FOLDER
            if (Directory.Exists(m_WorkingDir))
            {
                Directory.Delete(m_WorkingDir, true);
            }
            Directory.CreateDirectory(m_WorkingDir);

            //INIT THE TRACE
            WTrace.Init(WTraceLevelEnum.DEBUG, System.IO.Path.Combine(m_WorkingDir
                                                                 , "LOG"
                                                                 , "PRIRORO_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log"), false);

            WTrace.LOG("MainActivity::OnCreate", "SD CARD Detection\n" +
                                  "          - Internal Storage : [" + appStorageDirs[0].AbsolutePath + "]\n" +
                                  "          - External Storage : " + ((appStorageDirs.Length > 1 && appStorageDirs[1] != null) ? "[" + appStorageDirs[1].AbsolutePath + "]" : "NOT AVAILABLE") + "\n");

            //And we copy the external files which must be copied
            foreach (string skeyFile in mapInsideFileNameToPreserve.Keys)
            {
                string sFilePath = System.IO.Path.Combine(m_WorkingDir, skeyFile);

                if (mapExternFileNameToContents[skeyFile] != null)
                {
                    File.WriteAllBytes(sFilePath, mapExternFileNameToContents[skeyFile]);
                }
                else if (mapInsideFileNameToPreserve[skeyFile])
                {
                    AssetsCopy(skeyFile, m_WorkingDir);
                }
            }
            File.WriteAllText(System.IO.Path.Combine(m_WorkingDir,"InfoBuild.txt"), MRO.VERSIONS.BUILD_NUMBER);


            //Copy file Recursively without preservation
            AssetsCopy("dictionary_config_file.txt", m_WorkingDir);

            //We create the shader folder
            string shaderFolderPath = System.IO.Path.Combine(m_WorkingDir, "Shader");
            Directory.CreateDirectory(shaderFolderPath);

            //Copy shaders
            String shaderSrcFolder = "Shader";
            String[] assetFiles = Assets.List(shaderSrcFolder);
            foreach (String assetFile in assetFiles)
            {
                AssetsCopy(shaderSrcFolder + "/" + assetFile, shaderFolderPath);
            }

            //Copy Resources (Bbx)
            string externResource = System.IO.Path.Combine(appStorageDirs[0].AbsolutePath, "bbx");
            if (Directory.Exists(externResource))
            {
                RessourceCopy(externResource, m_WorkingDir);
            }

            //Inside folder : NOTIFICATIONS
            Directory.CreateDirectory(System.IO.Path.Combine(m_WorkingDir, "NOTIFICATIONS"));
            foreach (string notifyExtFile in mapExternNotifContent.Keys)
            {
                File.WriteAllBytes(notifyExtFile, mapExternNotifContent[notifyExtFile]);
            }

            string PubFolder = TalledorContext.Param("DocPath", "DATA");
            string TrTnFolder = TalledorContext.Param("TR_TN", "TR_TN");
            string EOFolder = TalledorContext.Param("EO", "EO");
            string DocPortalfolder = TalledorContext.Param("DOC_PORTAL_ROOT", "DOCUMENTS");

            //Each time we start App we try to recreate the repository Root
            //It will be left on the internal storage
            string DefaultRepoRoot = System.IO.Path.Combine(appStorageDirs[0].AbsolutePath, MRO_REPOSITORY_FOLDER_NAME);
            CreateRepositoryTree(DefaultRepoRoot, PubFolder, TrTnFolder, EOFolder,DocPortalfolder);


            m_RepositoryRoot = DefaultRepoRoot;
            //If multiple external storage are available we choice it over the internal one in priority
            if (appStorageDirs.Length > 1 && appStorageDirs[1] != null)
            {
                //We try to manage every time the MRO folder on the external STORAGE
                string MROFolder = System.IO.Path.Combine(appStorageDirs[1].AbsolutePath
                                   , MRO_REPOSITORY_FOLDER_NAME);

                if(CreateRepositoryTree(MROFolder, PubFolder, TrTnFolder, EOFolder, DocPortalfolder))
                {
                    //if the creation succeed we test a load of the AVIONICSDB.XML
                    //If it's ok we start from E.S
                    var searchedFile = Directory.GetFiles(System.IO.Path.Combine(MROFolder, TalledorContext.Param("DocPath", "DATA")), "AvionicsDB.xml", SearchOption.AllDirectories);
                    if (searchedFile.Length > 0)
                    {
                        try
                        {
                            XmlDocument avDoc = new XmlDocument();
                            avDoc.Load(searchedFile[0]);

                            m_RepositoryRoot = MROFolder;
                        }
                        catch
                        {
                        }
                    }
                    //else we test a access on the memory storage
                    else
                    {
                        //In this case we check if the internal storage have a correct AvionicsDB.XML
                        //If not we set the E.S storage as root
                        //The internal storage will be used for local storage of new EO
                        var searchedFileX = Directory.GetFiles(System.IO.Path.Combine(DefaultRepoRoot, TalledorContext.Param("DocPath", "DATA")), "AvionicsDB.xml", SearchOption.AllDirectories);
                        if (searchedFileX.Length == 0)
                        {
                            m_RepositoryRoot = MROFolder;
                        }
                    }
                }
            }

            TalledorContext.SetParam("RootStorage", m_RepositoryRoot);

            m_DataRoot = System.IO.Path.Combine(m_RepositoryRoot, PubFolder);
            m_TrTnRoot = System.IO.Path.Combine(m_RepositoryRoot, TrTnFolder);
            m_EORoot = System.IO.Path.Combine(m_RepositoryRoot, EOFolder);
            m_DocPortalRoot = System.IO.Path.Combine(m_RepositoryRoot, DocPortalfolder);

            WTrace.LOG("MainActivity::OnCreate", "MRO REPOSITORY READY : [" + m_RepositoryRoot + "] \n" +
                       "             Publication Root --> [" + m_DataRoot + "] \n" +
                       "             TR/TN Root       --> [" + m_TrTnRoot + "] \n" +
                       "             Doc PortalRoot   --> [" + m_DocPortalRoot + "] \n" +
                       "             EO Root          --> [" + m_EORoot + "] \n");

            m_Client = new TalledorClient(this.BaseContext, this);

            //TalledorClient selection
            string sCMDLine = "\n";

            SetContentView(Resource.Layout.main);

            RelativeLayout layout = (RelativeLayout)FindViewById(Resource.Id.myLayout);

            MRO_CONTEXT.MCM_isRunning = false;
            //At this level we check if we have a MCM.CFG file which means the MCM is used
            //The MCM Mechanism is the following :
            //  - If a local content is found
            //  - If the MCM.cfg file is detected and the url inside is not correct
            //      => The mcm does not start 
            //  - else
            //      => We start connected
            string sMcmConfig = System.IO.Path.Combine(m_WorkingDir, "MCM.cfg");
            if (File.Exists(sMcmConfig))
            {
                XmlDocument mcmDocument = new XmlDocument();
                try
                {
                    mcmDocument.LoadXml(File.ReadAllText(sMcmConfig));

                    String urlPath = mcmDocument.SelectSingleNode("//PARAM[@Name='URL']".ToString()).Attributes["Value"].Value.ToLower();
                    if (urlPath.StartsWith("http://"))
                    {
                        if (MCMIntentService.IsMcmServiceRunning == false)
                        {
                            Intent mcmActiveIntent = new Intent(this, typeof(MCMIntentService));     // create your intent mcmIntent
                            mcmActiveIntent.PutExtra("WorkingDir", m_WorkingDir);
                            mcmActiveIntent.PutExtra("RepositoryRoot", m_RepositoryRoot);
                            mcmActiveIntent.PutExtra("UUID", Talledor_user.MyUuid);
                            mcmActiveIntent.PutExtra("UA", Talledor_user.TerminalType);
                            StartService(mcmActiveIntent); // start mcmIntent Service.
                        }
                        MRO_CONTEXT.MCM_isRunning = true;
                    }

                }
                catch (Exception ex)
                {
                    WTrace.WARNING("MainActivity::OnCreate", "MCM Detection Failed ==> MCM DISABLE" + "\n" + ex.Message);
                    MRO_CONTEXT.MCM_isRunning = false;
                }
            }
            //End : At this level we check if we have a MCM.CFG file which means the MCM is used

            bool StartingStatus = false;

            if (Intent.GetStringExtra("RelayRestart") != null && Intent.GetStringExtra("url") != null)
            {
                var StartUrl = Intent.GetStringExtra("url");

                sCMDLine += "Start from URL (INTENT.RELAYRESTART) ==> [" + StartUrl.Split('?')[0] + "]\n"; ;
                StartingStatus = StartFromURL(StartUrl);
                if (StartingStatus)
                {
                    if (m_ReadyForConnection)
                    {
                        sCMDLine += "Start Connected (URL)\n";
                    }
                    else
                    {
                        sCMDLine += "Start Local (URL)\n";
                    }
                }
                else
                {
                    sCMDLine = "Start from URL Failed - Trying standard mode\n";
                }
            }
            else if (Intent.GetStringExtra("url") != null)
            {
                m_Client.Url = Intent.GetStringExtra("url");
                m_Client.UrlPortal = Intent.GetStringExtra("urlportal");
                sCMDLine += "Start from URL [INTENT.EXTRA(URL)] ==> [" + m_Client.Url + "]\n"; ;
                StartingStatus = true;
                m_ReadyForConnection = true;
                //If we start from URL we don't want the login page to appear
                TalledorClient.IsFirstStarting = false;
            }
            else if (Intent.Data != null)
                {
                string LinkUrl = Intent.Data.ToString();
                sCMDLine += "Start from URL (INTENT.DATA) ==> [" + LinkUrl.Split('?')[0] + "]\n"; ;
                StartingStatus = StartFromURL(LinkUrl);
                if (StartingStatus)
                {
                    if (m_ReadyForConnection)
                    {
                        sCMDLine += "Start Connected (URL)\n";
                    }
                    else
                    {
                        sCMDLine += "Start Local (URL)\n";
                    }
                }
                else
                {
                    sCMDLine = "Start from URL Failed - Trying standard mode\n";
                }



            }

            if (StartingStatus==false)
            {
                //Case 01 we detect a local environment
                if (Directory.Exists(m_DataRoot) && Directory.GetFileSystemEntries(m_DataRoot, "AvionicsDB.xml", SearchOption.AllDirectories).Length > 0)
                {
                    //In that case make the start Local and we neither proceed to the CONNECTED mode nor to the MCM mode
                    sCMDLine += "Local Data Detected -> Start Local\n";
                    StartLocal();
                }
                //Case 02 we detect a MCM.CFG
                else if (MRO_CONTEXT.MCM_isRunning)
                {
                    sCMDLine += "MCM available without Local Data -> Start Local\n";
                    //In that case we don't proceed to the CONNECTED mode because the MCM starter has already done this job
                    StartLocal();
                }
                //Case 03 Here we don't have local data and no MCM so we try the connected or
                else
                {
                    sCMDLine += "NO MCM and No local data ==> Trying to Start Connected\n";
                    m_ReadyForConnection = StartConnected();
                    if (m_ReadyForConnection==false)
                    {
                        sCMDLine += "Connected Mode Not Available ==> Start Local (Last Chance)\n";
                        //We neither found the local content not the way to request the bbx, try to start local as last chance
                        StartLocal();
                    }
                }
            }

            //Set the command line for the lib talledor
            m_Client.SetcmdLine(MRO_CONTEXT.CommandLine);
            m_Client.AuthMode = "sso_type_1";
            sCMDLine = sCMDLine
                     + "  Talledor Lib Version : [" + m_Client.TalledorAndroidVersion + "]\n"
                     + "  ConnectedEnabled  : [" + m_ReadyForConnection.ToString() + "]\n"
                     + "  URL               : [" + m_Client.Url + "]\n"
                     + "  URLPortal         : [" + m_Client.UrlPortal + "]\n"
                     + "  AuthMode          : [" + m_Client.AuthMode + "]\n"
                     + "  TokenName         : [" + m_Client.TokenName + "]\n"
                     + "  TokenValue        : [" + (string.IsNullOrEmpty(m_Client.TokenValue) ? "" : "***") + "]\n"
                     + "  CusTokenName      : [" + m_Client.CusTokenName + "]\n"
                     + "  CusTokenValue     : [" + (string.IsNullOrEmpty(m_Client.CusTokenValue) ? "" : "***") + "]\n"
                     + "  BBX               : [" + m_Client.Bbx + "]\n"
                     + "  CommandContext    : [" + m_Client.GetcmdLine() + "]\n"
                     + "  Local Repository  : [" + m_RepositoryRoot + "]\n"
                     + "  LibTestConnection : [" + TalledorClient.TestConnection.ToString() + "]\n"
                     + "  UUID              : [" + Talledor_user.MyUuid + "]\n";
            WTrace.LOG("MainActivity::OnCreate", "INIT DONE" + sCMDLine);

            m_Client.OnCreate(bundle, this, layout);

            if (m_ReadyForConnection==false)
            {
                //When not connected we observe the folders of the dcf and the SER
                if (!Directory.Exists(m_Client.FileObserverDCF))
                {
                    Directory.CreateDirectory(m_Client.FileObserverDCF);
                }

                if (!Directory.Exists(m_Client.FileObserverSER))
                {
                    Directory.CreateDirectory(m_Client.FileObserverSER);
                }

                m_DCFObserver = new TalledorObserver(m_Client, m_WorkingDir);
                m_DCFObserver.StartWatching();
            }
            else
            {
                // Observers for login and auth error windows
                if (!Directory.Exists(m_Client.FileObserverDCF))
                {
                    Directory.CreateDirectory(m_Client.FileObserverDCF);
                }
                if (!Directory.Exists(m_Client.FileObserverAuthentError))
                {
                    Directory.CreateDirectory(m_Client.FileObserverAuthentError);
                }
                if (m_Client.UrlPortal == null || m_Client.UrlPortal == "")
                {
                    m_AuthErrorObserver = new AuthentErrorObserver(m_Client, m_WorkingDir, this);
                }
                else
                {
                    m_AuthErrorObserver = new AuthentErrorObserver(m_Client, m_WorkingDir, this);
                }
                m_AuthErrorObserver.StartWatching();
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnResume()
        {
            if (m_WakeLock != null)
            {
                m_WakeLock.Release();
            }

            base.OnResume();
        }

        public bool IsAuthenActivityStarting = false;

        protected override void OnPause()
        {
            if(IsAuthenActivityStarting)
            {
                new Android.OS.Handler().PostDelayed(() => { Finish(); }, 200);
                base.OnPause();
                return;
            }

            if (m_WakeLock == null)
            {
                Android.OS.PowerManager pm = (Android.OS.PowerManager)ApplicationContext.GetSystemService(PowerService);
                m_WakeLock = pm.NewWakeLock(Android.OS.WakeLockFlags.ScreenDim | Android.OS.WakeLockFlags.AcquireCausesWakeup, "MRO");

            }

            m_WakeLock.Acquire();
            base.OnPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            if (m_WakeLock != null && m_WakeLock.IsHeld)
            {
                m_WakeLock.Release();
            }
            base.OnDestroy();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            //Workaround QA 7.0
            //We receive two time the OnNewIntent during the StartActivity
            //We don't know why
            if (m_isInstanceAlreadyStarted)
            {
                return;
            }

            m_isInstanceAlreadyStarted = true;


            Intent mainActivityIntent = new Intent(this, typeof(activityRelay)); // create your intent activity1
            mainActivityIntent.PutExtra("url", intent.DataString);

            StartActivity(mainActivityIntent); // start intent.
                    new Android.OS.Handler().PostDelayed(() => { Finish(); }, 300);
            return;
        }

        //initiate self finishing
        public override void Finish()
        {
            base.Finish();
        }

        //initiate self minimize
        public override void OnBackPressed()
        {
            MoveTaskToBack(true);
        }

        public void AssetsCopy(string i_Name, string i_DestDir)
        {
            try
            {
                using (Stream source = Assets.Open(i_Name))
                using (Stream destination = File.Create(System.IO.Path.Combine(i_DestDir, System.IO.Path.GetFileName(i_Name))))
                {
                    source.CopyTo(destination);
                }
            }
            catch(Exception e)
            {
            }
        }

        public void RessourceCopy(string srcDir, string dstDir)
        {
            string[] filePaths = Directory.GetFiles(srcDir);
            foreach (string filePath in filePaths)
            {
                try
                {
                    File.Copy(filePath, System.IO.Path.Combine(dstDir, System.IO.Path.GetFileName(filePath)));
                }
                catch { }
            }

            string[] subDirs = Directory.GetDirectories(srcDir);
            foreach (string folderPath in subDirs)
            {
                string dest = System.IO.Path.Combine(dstDir, System.IO.Path.GetFileName(folderPath));
                if (!Directory.Exists(dest))
                {
                    Directory.CreateDirectory(dest);
                }

                string[] subfilePaths = Directory.GetFiles(folderPath);
                foreach (string subfilePath in subfilePaths)
                {
                    try
                    {
                        File.Copy(subfilePath, System.IO.Path.Combine(dest, System.IO.Path.GetFileName(subfilePath)));
                    }
                    catch { }
                }
            }
        }

        private bool StartConnected()
        {
            bool bConnectedEnable = false;
            if (TalledorContext.Param("URL", "") != "")
            {
                bConnectedEnable = true;
                m_Client.Url = TalledorContext.Param("URL");

                if (TalledorContext.Param("URLPortal", "") != "")
                {
                    m_Client.UrlPortal = TalledorContext.Param("URLPortal");
                }

                m_Client.TokenName = TalledorContext.Param("DefaultAuthTokenName");
                m_Client.CusTokenName = TalledorContext.Param("DefaultCusTokenName");
            }

            return bConnectedEnable;
        }

        private void StartLocal()
        {
            m_Client.Bbx = "mro.bbx";
            this.m_Client.Url = "";
            this.m_Client.UrlPortal = "";            
        }

        private bool StartFromURL(string i_URL)
        {
            if(!i_URL.Contains("?"))
            {
                return false;
            }

            String sMyActivURL = i_URL.Substring(i_URL.IndexOf("?")+1).Trim();//URL=http://link[my domaine url alt]&TOKEN_NAME=my_token_named&TOKEN_VALUE=my_token_value&CUS_TOKEN_NAME=preference_cookie&CUS_TOKEN_VALUE=my_cookie_value&PARAM=SMTHNG

            sMyActivURL = sMyActivURL.Replace("%25", "%");
            sMyActivURL = sMyActivURL.Replace("%5B", "[");
            sMyActivURL = sMyActivURL.Replace("%5b", "[");
            sMyActivURL = sMyActivURL.Replace("%5D", "]");
            sMyActivURL = sMyActivURL.Replace("%5d", "]");
            sMyActivURL = sMyActivURL.Replace("%2F", "/");
            sMyActivURL = sMyActivURL.Replace("%2f", "/");
            sMyActivURL = sMyActivURL.Replace("http/", "http://");
            sMyActivURL = sMyActivURL.Replace("HTTP/", "http://");
            sMyActivURL = sMyActivURL.Replace("https/", "https://");
            sMyActivURL = sMyActivURL.Replace("HTTPS/", "https://");

            sMyActivURL = sMyActivURL.Replace("http:/", "http://");
            sMyActivURL = sMyActivURL.Replace("HTTP:/", "http://");
            sMyActivURL = sMyActivURL.Replace("https:/", "https://");
            sMyActivURL = sMyActivURL.Replace("HTTPS:/", "https://");
            sMyActivURL = sMyActivURL.Replace(":////", "://");
            sMyActivURL = sMyActivURL.Replace(":///", "://");
 
            //too heavy to handle both start and EO API loading at the same time
            //so we extract parameters
            //we will then UnEscape the EO API if it exists
            String sMyURL = "";


            if (sMyActivURL.ToUpperInvariant().StartsWith("URL="))
            {
                if(sMyActivURL.Contains("?"))
                {
                    sMyURL = sMyActivURL.Substring(0, sMyActivURL.IndexOf("?"));
                    sMyActivURL = sMyActivURL.Substring(sMyActivURL.IndexOf("?") + 1);
                }
                else if (sMyActivURL.Contains("%"))
                {
                    sMyURL = sMyActivURL.Substring(0, sMyActivURL.IndexOf("%"));
                    sMyActivURL = sMyActivURL.Substring(sMyActivURL.IndexOf("%") + 1);
                }
                else
                {
                    sMyURL = sMyActivURL;
                    sMyActivURL = "";

                }
                sMyURL = sMyURL.Substring("URL=".Length).Trim();

                //The link connects only to the server of the configuration (Talledor.cfg URL): same scheme, host and port
                System.Uri linkUri, cfgUri;
                if (!System.Uri.TryCreate(sMyURL, UriKind.Absolute, out linkUri) || !System.Uri.TryCreate(TalledorContext.Param("URL", ""), UriKind.Absolute, out cfgUri)
                    || System.Uri.Compare(linkUri, cfgUri, UriComponents.SchemeAndServer, UriFormat.SafeUnescaped, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    sMyURL = "";
                }
            }

            //API call tokens, parameters
            String m_sMyToken_name = TalledorContext.Param("DefaultAuthTokenName");
            String m_sMyToken_value = "";            
            String m_sMyCus_Token_name = TalledorContext.Param("DefaultCusTokenName");
            String m_sMyCus_Token_value = "";

            String m_sMyURL = TalledorContext.Param("URLPortal");
            Dictionary<String, String> m_smapCmd = new Dictionary<string, string>();
            //Extract parameters

            sMyActivURL = sMyActivURL.Trim();
            if (sMyActivURL != "")
            {
                foreach (String _cmd in sMyActivURL.Split('%'))
                {
                    if (_cmd.Contains("="))
                    {

                        String sKeyCmd = _cmd.Substring(0, _cmd.IndexOf("=")).Trim();
                        String sVal = _cmd.Substring(_cmd.IndexOf("=") + 1).Trim();

                        switch (sKeyCmd)
                        {
                            case "TOKEN_NAME":
                                if (sVal != "")
                                    m_sMyToken_name = sVal;
                                break;

                            case "TOKEN_VALUE":
                                m_sMyToken_value = sVal;
                                break;

                            case "CUS_TOKEN_NAME":
                                if (sVal != "")
                                    m_sMyCus_Token_name = sVal;
                                break;

                            case "CUS_TOKEN_VALUE":
                                m_sMyCus_Token_value = sVal;
                                break;

                            default:
                                if (!m_smapCmd.ContainsKey(sKeyCmd))
                                {
                                    m_smapCmd.Add(sKeyCmd, sVal);
                                }
                                break;
                        } // switch sKeyCmd
                    } // if _cmd.Contains("=")
                } //foreach _cmd)
            } // sAction !=""

            //We build the list of parameters
            String _newcmd = "";
            foreach (String _key in m_smapCmd.Keys)
            {
                if (_newcmd == "")
                    _newcmd = "-cmd=";

                _newcmd += "/" + _key + ":" + m_smapCmd[_key];
            }

            MRO_CONTEXT.CommandLine = _newcmd;

            //if we have an URL so we proceed
            if (sMyURL != "")
            {
                m_ReadyForConnection = true;
                m_Client.Bbx = ""; // we bypass a selection of local bbx, the bbx content will then be retrieved during the load
                m_Client.Url = sMyURL;
                m_Client.UrlPortal = m_sMyURL;
                //When we make a SSO connection we don't want the login page displayed so we set the AuthMode to sso type 1
                m_Client.AuthMode = "sso_type_1";
                m_Client.TokenName = m_sMyToken_name;//token_name
                if (m_sMyToken_value != "")
                {
                    m_Client.TokenValue = m_sMyToken_value;//token value is retrieved only if a token name is provided
                }

                m_Client.CusTokenName = m_sMyCus_Token_name;//token_name
                if (m_sMyCus_Token_value != "")
                {
                    m_Client.CusTokenValue = m_sMyCus_Token_value;//token value is retrieved only if a token name is provided
                }
            }
            else
            {
                m_ReadyForConnection = false;
                MRO_CONTEXT.CommandLine = _newcmd;
                //Here we haven't an URL to request and the EODB is not existing
                //so we propose at least a login management
                //Impossible to make any thing
                if (Directory.Exists(m_DataRoot) == false)
                {
                    return false;
                }
                StartLocal();

            }

            return true;
        }

        private bool CreateRepositoryTree(string i_Root, string i_PubFolder, string i_TrTnFolder, string i_EOFolder,string i_DocPortalFolder)
        {
            try
            {
                if (Directory.Exists(i_Root) == false)
                {
                    Directory.CreateDirectory(i_Root);
                }

                //Carreation of PubDB folder
                string pubFolder = System.IO.Path.Combine(i_Root, i_PubFolder);
                if (Directory.Exists(pubFolder) == false)
                {
                    Directory.CreateDirectory(pubFolder);
                }

                string trTnFolder = System.IO.Path.Combine(i_Root, i_TrTnFolder);
                if (Directory.Exists(trTnFolder) == false)
                {
                    Directory.CreateDirectory(trTnFolder);
                }

                string eoFolder = System.IO.Path.Combine(i_Root, i_EOFolder);
                if (Directory.Exists(eoFolder) == false)
                {
                    Directory.CreateDirectory(eoFolder);
                }

                string docPortalFolder = System.IO.Path.Combine(i_Root, i_DocPortalFolder);
                if (Directory.Exists(docPortalFolder) == false)
                {
                    Directory.CreateDirectory(docPortalFolder);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
