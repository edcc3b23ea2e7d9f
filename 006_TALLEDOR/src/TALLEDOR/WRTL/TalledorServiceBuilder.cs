/*
 * Keeps one process-wide build context in static state: the current TalledorDCF, a Builder, a
 * working directory, and the template and recordset collections the builder consumes. SetContext
 * must run first, because the forwarding properties, NullService and BuildFinalService read m_DCF
 * or m_Builder without a null check. Callers register templates with AddService and recordset
 * names with AddXmlRecordset, then call BuildFinalService, which passes either the in-memory
 * collections or the template file list to the builder and exposes the result through
 * FinalService. CleanUp and DisplayChangeCleanup delete the per-transaction files on disk, and
 * CleanUp also empties the collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Reflection;
using Android.Util;

namespace TALLEDOR.WRTL
{
    public class TalledorServiceBuilder
    {
        /// <summary>
        /// Current context. The properties below dereference it, so reading them before SetContext
        /// throws NullReferenceException; TransacID is the exception and returns 0.
        /// </summary>
        private static TalledorDCF m_DCF = null;
        public static TalledorDCF DCF { get { return m_DCF; } }
        public static string DCFString { get { return m_DCF.DCFDoc.OuterXml; } }
        public static int TransacID { get { if (m_DCF == null) return 0; else return m_DCF.TransacID; } }
        public static int SenderID { get { return m_DCF.SenderID; } }
        public static int CurPage { get { return m_DCF.CurPage; } }
        public static String UserAgent { get { return m_DCF.UserAgent; } }
        public static String UserUUID { get { return m_DCF.UserUUID; } }

        public static String ProcessName { get { return m_DCF.PocessName; } }
        public static String UserName { get { return m_DCF.UserName; } }
        public static String DeviceName { get { return m_DCF.DeviceName; } }
        public static int Usergroup { get { return m_DCF.Usergroup; } }
        public static int ScreenDpi { get { return m_DCF.ScreenDpi; } }
        public static string ScreenResolution { get { return m_DCF.ScreenResolution; } }
        public static string ScreenOrientation { get { return m_DCF.ScreenOrientation; } }
        public static string DeviceLanguage { get { return m_DCF.DeviceLanguage; } }



        /// <summary>
        /// SetContext replaces it each time; BuildFinalService calls it, so a build must follow a
        /// SetContext.
        /// </summary>
        private static Builder m_Builder = null;
        /// <summary>
        /// Passed by reference to the builder, which can add to this list or replace it.
        /// BuildFinalService clears it first and treats any entry as a failed build.
        /// </summary>
        public static List<string> BuildErrorMessage = new List<string>();
        /// <summary>
        /// Starts as the directory of the executing assembly until a SetContext overload that takes
        /// a directory replaces it.
        /// </summary>
        private static string m_WorkingDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Directory of ITS App building service
        /// </summary>
        public static string WorkingDir { get { return m_WorkingDir; } }
        /// <summary>
        /// SetContext sets it to "ser" + TransacID + ".srx" inside the working directory. Only the
        /// file-list build mode passes it to the builder.
        /// </summary>
        private static string m_OutputFileName = "";
        /// <summary>
        /// Name of generated service if memory mode is disabled
        /// </summary>
        public static string OutputFileName { get { return m_OutputFileName; } }
        private static bool m_PreserveRecordsets = true;
        public static bool PreserveRecordsets { get { return m_PreserveRecordsets; } set { m_PreserveRecordsets = value; } }
        private static bool m_FlagDebug = false;
        public static bool FlagDebug { get { return m_FlagDebug; } set { m_FlagDebug = value; } }
        private static bool m_FlagReuse = false;
        public static bool FlagReuse { get { return m_FlagReuse; } set { m_FlagReuse = value; } }
        private static int m_PictureEscape = 0;
        public static int PictureEscape { get { return m_PictureEscape; } set { m_PictureEscape = value; } }
        private static bool m_TabSetupEnabled = false;
        public static bool TabSetupEnabled { get { return m_TabSetupEnabled; } set { m_TabSetupEnabled = value; } }
        private static string m_ConfigFile = "";
        public static string ConfigFile
        {
            get { return m_ConfigFile; }
            // A path to a file that does not exist, null included, is stored as "". So ConfigFile
            // is either "" or a path that existed when it was set.
            set { m_ConfigFile = value; if (!File.Exists(m_ConfigFile)) m_ConfigFile = ""; }
        }
        /// <summary>
        /// Chooses which BuildService overload BuildFinalService calls; true passes the in-memory
        /// template and recordset dictionaries.
        /// </summary>
        public static bool MemoryRecordsetsMode = true;
        public static bool DebugMemoryRecordsets = false;
        /// <summary>
        /// Maps recordset names to documents. In this class AddXmlRecordset only stores null
        /// values, and CleanUp empties the map.
        /// </summary>
        private static Dictionary<string, XmlDocument> m_XmlRecordsetCatalog = new Dictionary<string, XmlDocument>();
        public static Dictionary<string, XmlDocument> XmlRecordsetCatalog { get { return m_XmlRecordsetCatalog; } }
        /// <summary>
        /// Keyed by template name. AddService adds the same XmlDocument references to
        /// m_XmlWorkingTemplates, so both dictionaries hold the same instances.
        /// </summary>
        private static Dictionary<string, XmlDocument> m_XmlRefTemplates = new Dictionary<string, XmlDocument>();   // Collection of Virgin Service Template
        private static Dictionary<string, XmlDocument> m_XmlWorkingTemplates = new Dictionary<string, XmlDocument>();   // Collection of Service Template fed by filename
        /// <summary>
        /// Holds template names in the order AddService received them. It keeps duplicates and
        /// keeps names whose file could not be loaded; the file-list build mode uses it.
        /// </summary>
        private static List<string> m_TemplateFileNameList = new List<string>();
        /// <summary>
        /// Uses the first template added, for example "Main.xml" gives "Main"; with no templates
        /// the result is "".
        /// </summary>
        public static string MainServiceName { get { if (m_TemplateFileNameList.Count == 0) return ""; else return Path.GetFileNameWithoutExtension(m_TemplateFileNameList[0]); } }
        /// <summary>
        /// Parsed on the first NullService read and reused after that.
        /// </summary>
        private static XmlDocument m_NullService = null;



        /// <summary>
        /// Returns the same value as CurPage.
        /// </summary>
        public static int GoToPage { get { return m_DCF.CurPage; } }

        /// <summary>
        /// These lookups forward to the current DCF, by string or by integer key.
        /// </summary>
        public static bool ContainsField(string key)
        {
            return m_DCF.ContainsField(key);
        }

        public static bool ContainsField(int key)
        {
            return m_DCF.ContainsField(key);
        }

        public static string Fields(string key)
        {
            return m_DCF.Fields(key);
        }

        public static string Fields(int key)
        {
            return m_DCF.Fields(key);
        }

        /// <summary>
        /// Forwards new DCF content, as raw data or as a parsed document, to the current context.
        /// </summary>
        public static void UpdateDCF(string i_DCFData)
        {
            m_DCF.Update(i_DCFData);
        }
        public static void UpdateDCF(XmlDocument i_DCFDoc)
        {
            m_DCF.Update(i_DCFDoc);
        }

        /// <summary>
        /// Drops any previous builder, creates a TalledorDCF from the id and directory, and builds
        /// the output name from them. For example, id "42" with directory "/data/w" gives
        /// "/data/w/ser42.srx". The template and recordset collections are not touched.
        /// </summary>
        public static void SetContext(string i_TransacID, string i_WorkingDir)
        {
            if (m_Builder != null)
                Dispose();
            m_DCF = new TalledorDCF(i_TransacID, i_WorkingDir);
            m_WorkingDir = i_WorkingDir;
            m_OutputFileName = Path.Combine(i_WorkingDir, "ser" + i_TransacID + ".srx");
            m_Builder = new Builder();
        }

        /// <summary>
        /// Same steps as the string overload, with an integer transaction id.
        /// </summary>
        public static void SetContext(int i_TransacID, string i_WorkingDir)
        {
            if (m_Builder != null)
                Dispose();
            m_DCF = new TalledorDCF(i_TransacID, i_WorkingDir);
            m_WorkingDir = i_WorkingDir;
            m_OutputFileName = Path.Combine(i_WorkingDir, "ser" + i_TransacID.ToString() + ".srx");
            m_Builder = new Builder();
        }

        /// <summary>
        /// Adopts an existing DCF. The working directory is set before the output name is built
        /// from it.
        /// </summary>
        public static void SetContext(TalledorDCF DCF, string i_WorkingDir)
        {
            if (m_Builder != null)
                Dispose();
            m_WorkingDir = i_WorkingDir;
            m_DCF = DCF;
            m_OutputFileName = Path.Combine(m_WorkingDir, "ser" + m_DCF.TransacID.ToString() + ".srx");
            m_Builder = new Builder();
        }
        /// <summary>
        /// Keeps the current m_WorkingDir when it builds the output file name. That is the assembly
        /// directory if no earlier SetContext replaced it.
        /// </summary>
        public static void SetContext(TalledorDCF DCF)
        {
            if (m_Builder != null)
                Dispose();
            m_DCF = DCF;
            m_OutputFileName = Path.Combine(m_WorkingDir, "ser" + m_DCF.TransacID.ToString() + ".srx");
            m_Builder = new Builder();
        }

        /// <summary>
        /// Only drops the builder reference. The DCF, the collections and m_FinalService keep their
        /// values.
        /// </summary>
        public static void Dispose()
        {
            try
            {
                m_Builder = null;
            }
            catch //5.0.14.5001 Catch to void / unused variable
            {
            }
        }

        /// <summary>
        /// Uses the current DCF's TransacID but the directory passed in. It deletes top-level files
        /// named "{TransacID}_*.*", then the session control, dcf and .srx files, then matching
        /// subdirectories at any depth. For id 42 the names are "42_*.*", "dcf42.xml" and
        /// "ser42.srx". Unlike CleanUp, it leaves the in-memory collections alone.
        /// </summary>
        public static void DisplayChangeCleanup(string i_PreviousWorkingDir)
        {
            string WorkingDir = i_PreviousWorkingDir;

            //Delete TransacId Files
            string[] wFileList = Directory.GetFiles(WorkingDir, m_DCF.TransacID + "_*.*", SearchOption.TopDirectoryOnly);
            for (int I = 0; I < wFileList.Length; I++)
            {
                DeleteFile(wFileList[I]);
            }
            DeleteFile(Path.Combine(WorkingDir, "SessionControl_" + m_DCF.TransacID + ".ctr"));
            DeleteFile(Path.Combine(WorkingDir, "dcf" + m_DCF.TransacID + ".xml.ctr"));
            DeleteFile(Path.Combine(WorkingDir, "dcf" + m_DCF.TransacID + ".xml"));
            DeleteFile(Path.Combine(WorkingDir, "ser" + m_DCF.TransacID + ".srx"));
            //Delete TransacId Sub-Directories
            wFileList = Directory.GetDirectories(WorkingDir, m_DCF.TransacID + "_*.*", SearchOption.AllDirectories);
            for (int I = 0; I < wFileList.Length; I++)
            {
                DeleteDir(wFileList[I]);
            }
        }


        /// <summary>
        /// Needs no context. It deletes matching files at any depth, then matching subdirectories,
        /// then empties the recordset catalog and all template collections so the next build starts
        /// empty.
        /// </summary>
        public static void CleanUp(string i_TransacID,
                                    string i_WorkingDir
                                    )
        {
            //Delete TransacId Files
            string[] wFileList = Directory.GetFiles(i_WorkingDir, i_TransacID + "_*.*", SearchOption.AllDirectories);
            for (int I = 0; I < wFileList.Length; I++)
            {
                DeleteFile(wFileList[I]);
            }
            //Delete TransacId Sub-Directories
            wFileList = Directory.GetDirectories(i_WorkingDir, i_TransacID + "_*.*", SearchOption.AllDirectories);
            for (int I = 0; I < wFileList.Length; I++)
            {
                DeleteDir(wFileList[I]);
            }
            m_XmlRecordsetCatalog.Clear();
            m_TemplateFileNameList.Clear();
            m_XmlWorkingTemplates.Clear();
            m_XmlRefTemplates.Clear();
        }

        /// <summary>
        /// Deletes the directory's top-level files one by one before the recursive delete. If the
        /// final delete fails, the error is ignored and the directory stays.
        /// </summary>
        private static void DeleteDir(string i_DirName)
        {
            String[] wFileList = System.IO.Directory.GetFiles(i_DirName);
            foreach (String I in wFileList)
            {
                DeleteFile(I);
            }
            try
            {
                System.IO.Directory.Delete(i_DirName, true);
            }
            catch 
            {
     
            }
        }


        /// <summary>
        /// Ignores both missing files and failed deletes, so a cleanup loop continues past them.
        /// </summary>
        private static void DeleteFile(string i_FileName)
        {
            if (File.Exists(i_FileName))
            {
                try
                {
                    File.Delete(i_FileName);
                }
                catch 
                {
                }
            }
        }


        /// <summary>
        /// Registers the name with a null document. A name that is already present is left as is,
        /// so repeated calls do nothing more.
        /// </summary>
        public static void AddXmlRecordset(string i_RecordsetName)
        {
            // 4.9.00 En prevision de la gestion memoire des recordsets
            if (!m_XmlRecordsetCatalog.ContainsKey(i_RecordsetName))  //Added to avert exceptions.
                m_XmlRecordsetCatalog.Add(i_RecordsetName, null);  // At this point, it does not store the corresponding XmlDcument
        }

        /// <summary>
        /// Appends the name to the file list. The first time a name is seen, it loads the file from
        /// the working directory into the reference cache, then adds the cached document to the
        /// working set. A missing or unparsable file is skipped silently: the name stays in the
        /// list but not in the working set. Adding a name already in the working set throws
        /// ArgumentException, so call ClearAllServices or CleanUp between builds.
        /// </summary>
        public static void AddService(string i_TemplateName)
        {
            m_TemplateFileNameList.Add(i_TemplateName);

            if (!m_XmlRefTemplates.ContainsKey(i_TemplateName))  // Pool of services / For memory mode only
            {
                string wTemplateFileName = Path.Combine(m_WorkingDir, i_TemplateName);
                if (File.Exists(wTemplateFileName))
                {
                    try
                    {
                        XmlDocument wNewService = new XmlDocument();
                        // Turns off external resolution, such as a DTD, while the template loads.
                        wNewService.XmlResolver = null;
                        wNewService.Load(wTemplateFileName);
                        m_XmlRefTemplates.Add(i_TemplateName, wNewService);
                    }
                    catch { }
                }
            }

            if (m_XmlRefTemplates.ContainsKey(i_TemplateName))
                m_XmlWorkingTemplates.Add(i_TemplateName, m_XmlRefTemplates[i_TemplateName]);  // Load SERVICETEMPLATE
        }

        /// <summary>
        /// Empties the template list and both template dictionaries but keeps the recordset
        /// catalog. Recordsets survive into the next build, while AddService reloads templates from
        /// disk.
        /// </summary>
        public static void ClearAllServices()
        {
            // 4.9.00  utile pour gérer le "Preserve the recordsets" 
            m_TemplateFileNameList.Clear();
            m_XmlWorkingTemplates.Clear();
            m_XmlRefTemplates.Clear();
        }

        /// <summary>
        /// Returns one shared placeholder and restamps it on every read. It sets the DCF's service
        /// name, the local time in sortable "s" format (yyyy-MM-ddTHH:mm:ss), and the current page
        /// as PageInit. Because the same instance is returned each time, a reference obtained
        /// earlier also sees these later values.
        /// </summary>
        public static XmlDocument NullService
        {
            get
            {
                if (m_NullService == null)
                {
                    m_NullService = new XmlDocument();
                    m_NullService.LoadXml(XMLTemplates.NullService);
                }

                m_NullService.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("ServiceName").Value = m_DCF.SerName;
                m_NullService.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("LastUpdate").Value = DateTime.Now.ToString("s");
                m_NullService.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("PageInit").Value = m_DCF.CurPage.ToString();
                return m_NullService;
            }
        }

        private static XmlDocument m_FinalService = null;
        /// <summary>
        /// Falls back to the placeholder when there is no build result, so this property never
        /// returns null.
        /// </summary>
        public static XmlDocument FinalService { get { if (m_FinalService == null) return TalledorServiceBuilder.NullService; else return m_FinalService; } }

        /// <summary>
        /// Requires SetContext first. In memory mode the builder gets the working templates and the
        /// recordset catalog and writes the result into m_FinalService by reference. In file mode
        /// it gets the file names and the output path, and m_FinalService is not passed, so it
        /// stays null and FinalService returns the placeholder.
        /// </summary>
        public static void BuildFinalService()
        {
            BuildErrorMessage.Clear();
            m_FinalService = null;

            // 4.9.00
            // Si la gestion memoire des recordsets est utilisée
            // le bulider travaille avec la liste des templates
            // sinon le builder a besoin des fichiers XML des sevices
            if (MemoryRecordsetsMode)    // Mode with Recordsets kept in Memory
            {
                m_Builder.BuildService(m_XmlWorkingTemplates,
                                       m_XmlRecordsetCatalog,
                                       ref BuildErrorMessage,
                                       m_WorkingDir,
                                       ref m_FinalService,   // XMLDocument
                                       m_DCF.SerName, 						// i_ServiceName
                                       m_DCF.PocessName, 					// i_ProcessName
                                       0, 									// Query Execution batch =0 / chaining execute =1
                                       m_DCF.TransacID, 						// Transac   / Enable to create resources named TransacId_QueryName.
                                       m_DCF.CurPage, 							// current_page / Page to which the service must direct
                                       m_DCF.PageInit, 						// page_init / Fonctional start
                                       m_DCF.PageInit, 						// page Init2 / Semble hériter de Init (non modifié)
                                       m_DCF.PageMax, 							// page max / total number of pages (both computed from the size of binary)
                                       m_DCF.RootNbPages, 						// root_NbPages / Referance to the number of pages of the process.
                                       m_FlagDebug,
                                       m_PreserveRecordsets, // 5.0.24.5008 Occurs only if it needed and if it is possible (see builder)
                                       m_ConfigFile,
                                       "",
                                       true, //5.0.11.5001 It is now mandatory to configure insertion strategy to utilze procedures and configfile
                                       m_TabSetupEnabled
                                       );
            }
            else
            {                                                   // Without Recordsets kept in Memory
                m_Builder.BuildService(m_TemplateFileNameList,  // List that refers to a list of XML Service File Templates
                                       ref BuildErrorMessage,
                                       m_WorkingDir,
                                       m_OutputFileName,
                                       m_DCF.SerName, 						// i_ServiceName 
                                       0, 									// Query Execution batch =0 / chaining execute =1
                                       m_DCF.TransacID, 						// Transac   / Enable to create resources named TransacId_QueryName.
                                       m_DCF.CurPage, 							// current_page / Page to which the service must direct
                                       m_DCF.PageInit, 						// page_init / Fonctional start
                                       m_DCF.PageInit, 						// page Init2
                                       m_DCF.PageMax, 							// page max / total number of pages (both computed from the size of binary)
                                       m_DCF.RootNbPages, 						// root_NbPages / Referance to the number of pages of the process.
                                       m_FlagDebug,
                                       m_PreserveRecordsets, // 5.0.24.5008 Occurs only if it needed and if it is possible (see builder)
                                       m_ConfigFile,
                                       "",
                                       true, //5.0.11.5001 It is now mandatory to configure insertion strategy to utilze procedures and configfile
                                       m_TabSetupEnabled
                                       );

            }

            // Any reported error discards the result. FinalService then returns the placeholder,
            // and the messages stay in BuildErrorMessage.
            if (BuildErrorMessage.Count != 0)
                m_FinalService = null;            // Les messages d'erreur doit être transmis à l'appelant

        }

        /// <summary>
        /// Takes the fourth ';'-separated field of the user agent as "W*H"; for example
        /// "a;b;c;480*800" gives 480. If that fails, it takes the third '/'-separated segment of
        /// WorkingDir as "WxH", so "/x/480x800/y" gives 480. A failure in this second parse reaches
        /// the caller.
        /// </summary>
        public static int DeviceWidth  // 4.010.5 Int32.Parse replaced by Convert.ToInt32
        {
            get
            {
                try
                {
                    return Convert.ToInt32(UserAgent.Split(';')[3].Split('*')[0]);
                }
                catch
                {
                    return Convert.ToInt32(WorkingDir.Split('/')[2].Split('x')[0]);
                }
            }
        }
        /// <summary>
        /// Parses the same way as DeviceWidth but takes the second part, which is 800 in both
        /// examples.
        /// </summary>
        public static int DeviceHeight  // 4.010.5 Int32.Parse replaced by Convert.ToInt32
        {
            get
            {
                try
                {
                    return Convert.ToInt32(UserAgent.Split(';')[3].Split('*')[1]);
                }
                catch
                {
                    return Convert.ToInt32(WorkingDir.Split('/')[2].Split('x')[1]);
                }
            }
        }

        public static int DeviceScreenWidth
        {
            get
            {
                return DeviceWidth;
            }
        }
        public static int DeviceScreenHeight
        {
            get
            {
                return DeviceHeight;
            }
        }

        /// <summary>
        /// Returns 1 when the screen is wider than tall and 0 otherwise; a square screen gives 0.
        /// Each read parses the width and height again.
        /// </summary>
        public static int DisplayMode
        {
            get
            {
                return (DeviceHeight < DeviceWidth) ? 1 : 0;
            }
        }

        private static void ProcessServiceBuilderException(int i_Code, bool i_FlagLog, string i_Description, int i_SessionID)
        {
        }
    }
}
