/*
 * Holds the reader's shared state as static fields and sets it up. Initialize runs the steps in
 * order: it derives the paths from the working folder and the TalledorContext parameters, loads
 * the request files and the text model styles, and calls InitDataBases to fill Publications from
 * each AvionicsDB.xml. It then loads the anchors and lays out the screen and print areas. The
 * Current* properties resolve through CurrentPubicationID and CurrentManualIndex, so they return
 * null until Publications is filled and both indexes are set. CloseAllDataBases closes the open
 * connections, and isCurrentEffectivityInRange tests a range against the selected effectivities.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Mono.Data.Sqlite;

using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Context of the reader: the publications of the repository, the current publication,
    /// manual, document and data units, the selected effectivities, the request sets and
    /// connections, the paths and screen areas, and the flags shared by every job.
    /// </summary>
    public static class MRO_CONTEXT
    {
        // _____ publications _____________________________________________________

        public static DATABASES Publications = new DATABASES();
        /// <summary>
        /// -1 means no publication is selected. InitDataBases gives IDs from 0 upward, so
        /// CurrentPublication returns null for -1.
        /// </summary>
        public static int CurrentPubicationID = -1;
        public static DATABASE CurrentPublication
        {
            get
            {
                if (Publications.ContainsKey(CurrentPubicationID))
                {
                    return Publications[CurrentPubicationID];
                }
                return null;
            }
        }
        /// <summary>
        /// This is a key into CurrentPublication.MANUALS, and that dictionary is keyed by each
        /// manual's ID (its index attribute or a running count), not by position.
        /// </summary>
        public static int CurrentManualIndex = -1;
        public static MRO_MANUAL CurrentManual
        {
            get
            {
                if ((CurrentPublication != null) && CurrentPublication.MANUALS.ContainsKey(CurrentManualIndex))
                {
                    return CurrentPublication.MANUALS[CurrentManualIndex];
                }
                return null;
            }
        }
        /// <summary>
        /// This returns the same object as CurrentManual.
        /// </summary>
        public static MRO_MANUAL CurrentMroManual { get { return CurrentManual; } }
        /// <summary>
        /// The as cast gives null when the current manual is not a DOCUMENT, for example an S1000D
        /// repository or an ATA V6 manual.
        /// </summary>
        public static DOCUMENT CurrentDocument { get { return CurrentManual as DOCUMENT; } }
        public static S1000D_REPOSITORY CurrentRepository { get { return CurrentManual as S1000D_REPOSITORY; } }
        public static string CurrentDocumentPath = "";
        public static DocumentTypeEnum CurrentDocumentType = DocumentTypeEnum.Simple;

        // _____ current data units ______________________________________________

        public static S1000D_DM CurrentDataModule;
        public static FOPS_DU CurrentDU;
        public static ATA_V6.ATA_DU CurrentATA_DU;
        public static ATA_V6.ATA_DU Working_ATA_DU;
        public static AJCP.AJCP_DU CurrentAJCP_DU;
        public static OTHER CurrentXmlItem = new OTHER();

        // _____ effectivities ___________________________________________________

        public static Dictionary<string, EFFECTIVITY> CurrentEffectivities = new Dictionary<string, EFFECTIVITY>();
        /// <summary>
        /// isCurrentEffectivityInRange reads this to decide whether an even-length range item such
        /// as "001999" is a from value and a to value written together.
        /// </summary>
        public static int CurrentEffectivityLength = 3;
        public static string CurrentEffectivityType = "MSN";
        public static string CurrentDisplayedEffectivityText = "";
        public static string SID_Effect = "";
        public static string SID_EffectMode = "";

        // _____ data bases ______________________________________________________

        public static Dictionary<string, MRO_DB_REQUEST> DB_Requests = new Dictionary<string, MRO_DB_REQUEST>();
        public static Dictionary<string, MRO_DB_REQUEST> ATA_V6_Requests = new Dictionary<string, MRO_DB_REQUEST>();
        public static Dictionary<string, MRO_DB_REQUEST> S1000D_DB_Requests = new Dictionary<string, MRO_DB_REQUEST>();
        public static Dictionary<string, MRO_DB_REQUEST> FOPS_DB_Requests = new Dictionary<string, MRO_DB_REQUEST>();
        public static Dictionary<string, MRO_DB_REQUEST> CrossEmbedded_DB_Requests = new Dictionary<string, MRO_DB_REQUEST>();
        /// <summary>
        /// CloseAllDataBases closes CurrentDataConnection only when it differs from this
        /// connection, so a connection shared by both fields is closed once.
        /// </summary>
        public static SqliteConnection CurrentIndexConnection;
        public static SqliteConnection CurrentDataConnection;

        // _____ paths and strings _______________________________________________

        public static string WorkingDir = "";
        public static string AppPath = "";
        public static string DevicePath = "";
        public static string RepositoryRoot = "";
        public static string DocPortalRoot = "";
        public static string JobCardsPath = "";
        public static string MCMctrDir = "";
        public static string PathConfigFile = "";
        public static string CommandLine = "";
        public static string UrlConnected = "";
        public static string LockDeviceDelay = "";
        public static string TableId = "";
        public static string DefaultFontName = "Arial";
        public static string MonospaceFontName = "Courier New";
        public static string WordsToHighlight = "";
        public static string ItemsToHighlight = "";

        // _____ screen areas ____________________________________________________

        public static TalledorArea TextArea = new TalledorArea();
        public static TalledorArea TextDefaultArea = new TalledorArea();
        public static TalledorArea TextAloneArea = new TalledorArea();
        public static TalledorArea TextSplittedArea = new TalledorArea();
        public static TalledorArea TextFullScreenArea = new TalledorArea();
        public static TalledorArea ActionBarEnabledArea = new TalledorArea();
        public static TalledorArea ActionBarDisabledArea = new TalledorArea();
        public static TalledorArea AreaJobcardComment = new TalledorArea();
        public static TalledorArea AreaJobSupervisorDetails = new TalledorArea();
        public static TalledorArea EoSeparatorLine = new TalledorArea();
        public static TalledorArea Print_PDF_A4 = new TalledorArea();
        public static TalledorArea Print_PDF_A4_Landscape = new TalledorArea();
        public static TalledorArea Print_PDF_A3 = new TalledorArea();
        public static TalledorArea Print_PDF_A3_Landscape = new TalledorArea();
        public static int TextOffset = 0;
        public static int ReferenceFontSize = 17;
        public static int MCM_Param_BaseValidityLocked = 540;

        // _____ flags ___________________________________________________________

        public static bool DU_Print = false;
        public static bool DU_FullScreen = false;
        public static bool IsAPJC = false;
        public static bool TableIndentEnable = true;
        public static bool isDPIReady = false;
        public static bool FromOther = false;
        public static bool MCM_isRunning = false;
        public static bool hasLastOperationReturnError = false;
        public static bool Check_ClassRecord = false;
        public static bool HasSeeAmm = false;
        public static bool HasSeeIpc = false;
        public static bool HasFaultSymptoms = false;
        public static bool HasHilights = false;
        public static bool HasNextTextPart = false;
        public static bool HasPreviousTextPart = false;
        public static bool HasPossibleCauses = false;
        public static bool HasTaskSupportingData = false;

        // _____ collections _____________________________________________________

        public static Dictionary<string, int> ListNumbering = new Dictionary<string, int>();
        public static Dictionary<string, string> ListTitles = new Dictionary<string, string>();
        public static Dictionary<string, string> ListEffectivities = new Dictionary<string, string>();
        public static List<string> PageExternalLink = new List<string>();
        public static Dictionary<string, int> ClassCheckRecorder = new Dictionary<string, int>();
        public static Dictionary<string, string> APJC_RefIntTargetCatalog = new Dictionary<string, string>();


        // _____ method(s) _______________________________________________________

        /// <summary>
        /// Sets the paths from the working folder and the repository root (RootStorage), loads
        /// the request files and the publications, and lays out the screen areas. Returns
        /// INIT_THEMIS_DONE when the context is ready, or the error that stopped it.
        /// </summary>
        public static GeneralErrorEnum Initialize(int i_TransacId, string i_WorkingDir)
        {
            // The working, application and device paths all start as the same folder.
            WorkingDir = i_WorkingDir;
            AppPath = i_WorkingDir;
            DevicePath = i_WorkingDir;
            PathConfigFile = Path.Combine(i_WorkingDir, "MCM.cfg");
            // A value set before Initialize runs is kept. The working folder fills it only when it
            // is still empty.
            if (MCMctrDir == "")
            {
                MCMctrDir = i_WorkingDir;
            }

            // When the RootStorage parameter is missing, the repository, document portal and job
            // card folders are placed under the working folder.
            string lRoot = TalledorContext.Param("RootStorage", i_WorkingDir);
            RepositoryRoot = Path.Combine(lRoot, TalledorContext.Param("DocPath", "DATA"));
            DocPortalRoot = Path.Combine(lRoot, TalledorContext.Param("DOC_PORTAL_ROOT", "DOCUMENTS"));
            JobCardsPath = Path.Combine(lRoot, "JOBCARDS");
            UrlConnected = TalledorContext.Param("URL", "");

            try
            {
                // Each LoadRequests call replaces its dictionary outright, so a second Initialize
                // does not merge with requests loaded earlier.
                ATA_V6_Requests = MRO_DB_REQUEST.LoadRequests(Path.Combine(i_WorkingDir, "ATAV6Requests.xml"));
                S1000D_DB_Requests = MRO_DB_REQUEST.LoadRequests(Path.Combine(i_WorkingDir, "S1000DRequests.xml"));
                FOPS_DB_Requests = MRO_DB_REQUEST.LoadRequests(Path.Combine(i_WorkingDir, "FOPSRequests.xml"));
                CrossEmbedded_DB_Requests = MRO_DB_REQUEST.LoadRequests(Path.Combine(i_WorkingDir, "EmbeddedCrossSearchModeRequests.xml"));
                // ATA V6 manuals are embedded data bases too: their requests join the embedded set.
                foreach (KeyValuePair<string, MRO_DB_REQUEST> lRequest in ATA_V6_Requests)
                {
                    // When a key is in both sets, the request from
                    // EmbeddedCrossSearchModeRequests.xml is kept and the ATA V6 one is skipped.
                    if (!CrossEmbedded_DB_Requests.ContainsKey(lRequest.Key))
                    {
                        CrossEmbedded_DB_Requests.Add(lRequest.Key, lRequest.Value);
                    }
                }
                // DB_Requests now refers to the same dictionary object as
                // CrossEmbedded_DB_Requests, so a later change through either name shows in both.
                DB_Requests = CrossEmbedded_DB_Requests;
            }
            catch (Exception)
            {
                // Any failure while loading the requests ends Initialize here. The styles, the
                // publications and the areas are not set up, and isDPIReady stays as it was.
                return GeneralErrorEnum.DataBasesInit;
            }

            // Text model styles, from the STYLES folder of the working folder when it is there.
            try
            {
                string lStyles = Path.Combine(i_WorkingDir, "11-STYLES");
                // Each style file is optional. When a file is absent, its manager's Init is not
                // called.
                if (File.Exists(Path.Combine(lStyles, "TextStyles.xml"))) StylesManager_Text.Init(Path.Combine(lStyles, "TextStyles.xml"));
                if (File.Exists(Path.Combine(lStyles, "BlockStyles.xml"))) StylesManager_Block.Init(Path.Combine(lStyles, "BlockStyles.xml"));
                if (File.Exists(Path.Combine(lStyles, "TableStyles.xml"))) StylesManager_Table.Init(Path.Combine(lStyles, "TableStyles.xml"));
                if (File.Exists(Path.Combine(lStyles, "PictureStyles.xml"))) StylesManager_Picture.Init(Path.Combine(lStyles, "PictureStyles.xml"));
                // This makes sure a "default" picture style exists whether or not
                // PictureStyles.xml supplied one.
                if (!StylesManager_Picture.Styles.ContainsKey("default"))
                {
                    StylesManager_Picture.Styles.Add("default", new Style_Picture { Id = "default", Align = "0", PadLeft = 0, PadTop = 0, StretchMode = "0", BackColor = "255255255", BackGroundType = "0" });
                }
            }
            catch (Exception)
            {
                return GeneralErrorEnum.StylesInit;
            }

            // An error from InitDataBases is passed back as it is. A repository folder that does
            // not exist counts as NoError.
            GeneralErrorEnum lResult = InitDataBases();
            if (lResult != GeneralErrorEnum.NoError)
            {
                return lResult;
            }

            // The anchors and the areas are set up only after the publications have loaded.
            // isDPIReady becomes true only on this successful path.
            AnchorManager.LoadTrTnAnchors();
            InitAreas();
            isDPIReady = true;
            return GeneralErrorEnum.INIT_THEMIS_DONE;
        }

        /// <summary>
        /// Reads every DATA/&lt;Pub&gt;/AvionicsDB.xml of the repository: each DATABASE element is
        /// one publication with its documents (manuals) and its effectivities.
        /// </summary>
        public static GeneralErrorEnum InitDataBases()
        {
            // Both selection indexes are reset along with Publications, so an ID kept from before
            // cannot point into the new set.
            Publications.Clear();
            CurrentPubicationID = -1;
            CurrentManualIndex = -1;
            if (!Directory.Exists(RepositoryRoot))
            {
                // A missing repository is not an error. Publications stays empty, and every
                // Current* property returns null.
                return GeneralErrorEnum.NoError;
            }

            string[] lFiles = Directory.GetFiles(RepositoryRoot, "AvionicsDB.xml", SearchOption.AllDirectories);
            // Files are sorted in ordinal order, so publication IDs follow the file paths and come
            // out the same on every run.
            Array.Sort(lFiles, StringComparer.Ordinal);
            foreach (string lFile in lFiles)
            {
                XmlDocument lDoc = new XmlDocument();
                try
                {
                    lDoc.Load(lFile);
                }
                catch (XmlException)
                {
                    // An unreadable file stops the loading. Publications from the files read
                    // before it stay in Publications.
                    return GeneralErrorEnum.AvionicsDBDataBaseConfigError;
                }

                foreach (XmlNode lBaseNode in lDoc.SelectNodes("DATABASES/DATABASE"))
                {
                    DataBaseCategories lCategory;
                    // The category defaults to ATA_V6 and is parsed ignoring case. A value that is
                    // not a DataBaseCategories name stops the loading.
                    if (!Enum.TryParse(Attr(lBaseNode, "category", "ATA_V6"), true, out lCategory))
                    {
                        return GeneralErrorEnum.AvionicsDBDataBaseConfigError;
                    }
                    DATABASE lBase = new DATABASE(lCategory);
                    // The ID is the count before the add at the end of this loop, so publications
                    // number 0, 1, 2 and so on across all files.
                    lBase.ID = Publications.Count;
                    lBase.Type = Attr(lBaseNode, "type", "");
                    // Attr returns an empty attribute value as it is, so name="" gives an empty
                    // Name rather than the Type.
                    lBase.Name = Attr(lBaseNode, "name", lBase.Type);
                    lBase.Manufacturer = Attr(lBaseNode, "manufacturer", "");
                    lBase.Model = Attr(lBaseNode, "model", "");
                    lBase.RevDate = Attr(lBaseNode, "revdate", "");
                    lBase.FormattedRevisionDate = lBase.RevDate;
                    lBase.Customer = Attr(lBaseNode, "customer", "");
                    lBase.CustomerName = Attr(lBaseNode, "customername", lBase.Customer);
                    lBase.EffType = Attr(lBaseNode, "efftype", "");
                    // A missing efflen gives -1 on the publication. Manuals read their own efflen
                    // below as a string with default "3".
                    lBase.EffLen = Int32.Parse(Attr(lBaseNode, "efflen", "-1"));
                    // PublicationRepositoryRoot is the folder that holds this AvionicsDB.xml. The
                    // publication's .db3 files lie in its Type subfolder.
                    lBase.PublicationRepositoryRoot = Path.GetDirectoryName(lFile);
                    // INDEXES and the S1000D catalog are only given file names when the DATABASE
                    // created for this category holds them.
                    if (lBase.INDEXES != null)
                    {
                        lBase.INDEXES.DbFileName = Path.Combine(lBase.PublicationRepositoryRoot, lBase.Type, "INDEXES.db3");
                    }
                    if (lBase.S1000D_Catalog != null)
                    {
                        lBase.S1000D_Catalog.DbFileName = Path.Combine(lBase.PublicationRepositoryRoot, lBase.Type, "CATALOG.db3");
                        lBase.S1000D_CIR.DbFileName = Path.Combine(lBase.PublicationRepositoryRoot, lBase.Type, "CIR.db3");
                    }

                    foreach (XmlNode lDocNode in lBaseNode.SelectNodes("DOCUMENT"))
                    {
                        MRO_MANUAL lManual;
                        // The category picks the manual class: S1000D repository, ATA V6 manual,
                        // or plain DOCUMENT for any other category.
                        if (lCategory == DataBaseCategories.S1000D)
                        {
                            S1000D_REPOSITORY lRepository = new S1000D_REPOSITORY(lBase);
                            lRepository.RawName = Attr(lDocNode, "name", "");
                            lManual = lRepository;
                        }
                        else if (lCategory == DataBaseCategories.ATA_V6)
                        {
                            ATA_V6.DB_MANUAL lAtaManual = new ATA_V6.DB_MANUAL(lBase);
                            lAtaManual.Effect = new EFFECTIVITY(Attr(lDocNode, "effrg", ""));
                            lAtaManual.Name = Attr(lDocNode, "name", "");
                            lManual = lAtaManual;
                        }
                        else
                        {
                            DOCUMENT lDocument = new DOCUMENT(lBase);
                            // A DOCUMENT without effrg gets EFFECTIVITY.ALL, while an ATA V6
                            // manual always builds its effectivity from the string, even an empty
                            // one.
                            lDocument.Effect = (Attr(lDocNode, "effrg", "") == "") ? EFFECTIVITY.ALL : new EFFECTIVITY(Attr(lDocNode, "effrg", ""));
                            lDocument.Name = Attr(lDocNode, "name", "");
                            lManual = lDocument;
                        }
                        // Without an index attribute the ID is the current count of MANUALS, e.g.
                        // 0, 1, 2 for three documents. Dictionary.Add at the end of this loop
                        // throws on a repeated ID.
                        lManual.ID = Int32.Parse(Attr(lDocNode, "index", lBase.MANUALS.Count.ToString()));
                        lManual.Type = Attr(lDocNode, "type", "");
                        lManual.Root = Attr(lDocNode, "root", "");
                        lManual.Dtd = Attr(lDocNode, "dtd", "");
                        lManual.Category = Attr(lDocNode, "category", lCategory.ToString());
                        lManual.RevisionDate = Attr(lDocNode, "revdate", "");
                        lManual.RevDate = lManual.RevisionDate;
                        lManual.RevisionNumber = Attr(lDocNode, "revnbr", "");
                        lManual.Customer = Attr(lDocNode, "customer", lBase.Customer);
                        lManual.Model = Attr(lDocNode, "model", lBase.Model);
                        lManual.EffLen = Attr(lDocNode, "efflen", "3");
                        lManual.EffType = Attr(lDocNode, "efftype", "MSN");
                        // Each manual's data base is <publication folder>/<publication
                        // Type>/<manual Type>.db3.
                        lManual.DbFileName = Path.Combine(lBase.PublicationRepositoryRoot, lBase.Type, lManual.Type + ".db3");
                        foreach (XmlNode lOtherNode in lDocNode.SelectNodes("OTHER"))
                        {
                            OTHER lOther = new OTHER();
                            lOther.Type = Attr(lOtherNode, "type", "");
                            lOther.Name = Attr(lOtherNode, "name", "");
                            lOther.Key = Attr(lOtherNode, "key", "");
                            // Others is keyed by insertion order, from 0 upward.
                            lManual.Others.Add(lManual.Others.Count, lOther);
                        }
                        // S1000D keeps its SIMIC, highlights and front-matter repositories apart,
                        // under their fixed indexes.
                        if (lCategory == DataBaseCategories.S1000D && lManual.ID == lBase.S1000D_SIMIC_INDEX)
                        {
                            lBase.S1000D_SIMIC = (S1000D_REPOSITORY)lManual;
                            lBase.S1000D_hasSIMIC = true;
                        }
                        else if (lCategory == DataBaseCategories.S1000D && lManual.ID == lBase.S1000D_HIGHLIGHTS_INDEX)
                        {
                            lBase.S1000D_HIGHLIGHTS = (S1000D_REPOSITORY)lManual;
                            lBase.S1000D_HighlightsEnabled = true;
                        }
                        else if (lCategory == DataBaseCategories.S1000D && lManual.ID == lBase.S1000D_FRONTMATTER_INDEX)
                        {
                            lBase.S1000D_FRONTMATTER = (S1000D_REPOSITORY)lManual;
                            lBase.S1000D_FrontMatterEnabled = true;
                        }
                        else
                        {
                            // Only manuals that are not the S1000D SIMIC, highlights or front
                            // matter enter MANUALS. Those three cannot be chosen through
                            // CurrentManualIndex, and CloseAllDataBases does not visit them.
                            lBase.MANUALS.Add(lManual.ID, lManual);
                        }
                    }

                    foreach (XmlNode lEffectNode in lBaseNode.SelectNodes("EFFECTIVITY"))
                    {
                        EFFECTIVITY lEffect = new EFFECTIVITY(lEffectNode);
                        // When several EFFECTIVITY elements share an MSNBR, the first one is kept.
                        if (!lBase.Effectivities.ContainsKey(lEffect.MSNBR))
                        {
                            lBase.Effectivities.Add(lEffect.MSNBR, lEffect);
                        }
                    }
                    // The publication is added only after all its documents and effectivities have
                    // been read.
                    Publications.Add(lBase.ID, lBase);
                }
            }
            return GeneralErrorEnum.NoError;
        }

        public static void CloseAllDataBases()
        {
            // Both fields are set to null afterwards in every case. The data connection is closed
            // only inside this branch, when the index connection exists.
            if (CurrentIndexConnection != null)
            {
                CurrentIndexConnection.Close();
                if ((CurrentDataConnection != null) && (CurrentDataConnection != CurrentIndexConnection))
                {
                    CurrentDataConnection.Close();
                }
            }
            CurrentIndexConnection = null;
            CurrentDataConnection = null;
            foreach (DATABASE lBase in Publications.Values)
            {
                // The manuals' connections are closed but their DBConnection fields are left set.
                foreach (MRO_MANUAL lManual in lBase.MANUALS.Values)
                {
                    if (lManual.DBConnection != null)
                    {
                        lManual.DBConnection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Upper-cases and trims the model and returns it without spaces, e.g. " a320-200 " is
        /// stored as "A320-200".
        /// </summary>
        public static string NormalizeModel(ref string io_Model)
        {
            // The ref parameter keeps inner spaces. Only the returned value loses them, e.g. "
            // a320 200 " leaves io_Model as "A320 200" and returns "A320200".
            io_Model = io_Model.Trim().ToUpperInvariant();
            return io_Model.Replace(" ", "");
        }

        /// <summary>
        /// True when one of the selected effectivities lies in the range. The range lists items
        /// separated by ' ', '|' or ','; an item is a number, "from-to" / "from~to", or from and
        /// to written one after the other ("001999" is 001 to 999). The selected aircraft is
        /// taken by MSN or by CEC, after the current effectivity type. With no selection or an
        /// empty range, everything is in range.
        /// </summary>
        public static bool isCurrentEffectivityInRange(string i_Range)
        {
            // "ALL" is matched ignoring case and surrounding blanks.
            if ((CurrentEffectivities.Count == 0) || String.IsNullOrEmpty(i_Range) || (i_Range.Trim() == "") || (i_Range.Trim().ToUpperInvariant() == "ALL"))
            {
                return true;
            }
            foreach (EFFECTIVITY lEffect in CurrentEffectivities.Values)
            {
                int lValue;
                // The MSN is used for the MSN and MSNBR types, and also when the aircraft has no
                // CEC. Otherwise the CEC is used. An aircraft whose value is not an integer is
                // skipped.
                string lField = (CurrentEffectivityType == "MSNBR" || CurrentEffectivityType == "MSN" || lEffect.CEC.Trim() == "") ? lEffect.MSNBR : lEffect.CEC;
                if (!Int32.TryParse(lField.Trim(), out lValue))
                {
                    continue;
                }
                foreach (string lItem in i_Range.Split(new char[] { '|', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string lFrom = lItem;
                    string lTo = lItem;
                    int lSep = lItem.IndexOfAny(new char[] { '-', '~' });
                    // A separator must come after the first character, so "-5" is not split and is
                    // read as one number, -5.
                    if (lSep > 0)
                    {
                        lFrom = lItem.Substring(0, lSep);
                        lTo = lItem.Substring(lSep + 1);
                    }
                    else if (lItem.Length % 2 == 0 && lItem.Length / 2 >= CurrentEffectivityLength)
                    {
                        // With CurrentEffectivityLength 3, "001999" has half length 3 and is read
                        // as 1 to 999. "0510" has half length 2, below 3, so it stays the single
                        // number 510.
                        lFrom = lItem.Substring(0, lItem.Length / 2);
                        lTo = lItem.Substring(lItem.Length / 2);
                    }
                    int lLow, lHigh;
                    // Both bounds are inclusive. A reversed item such as "999-001" matches no
                    // value, and an item that does not parse is ignored.
                    if (Int32.TryParse(lFrom, out lLow) && Int32.TryParse(lTo, out lHigh) && (lValue >= lLow) && (lValue <= lHigh))
                    {
                        return true;
                    }
                }
            }
            // This is reached when no selected aircraft has a numeric value inside any item of the
            // range.
            return false;
        }

        /// <summary>
        /// Writes the class counts recorded while Check_ClassRecord was on to
        /// WorkingDir/ClassCheckRecorder.csv, and empties the recorder.
        /// </summary>
        public static void FlushClassCheckRecorder()
        {
            // With nothing recorded, no file is created or touched.
            if (ClassCheckRecorder.Count == 0)
            {
                return;
            }
            List<string> lLines = new List<string>();
            foreach (KeyValuePair<string, int> lItem in ClassCheckRecorder)
            {
                lLines.Add(lItem.Key + ";" + lItem.Value.ToString());
            }
            // Lines are appended as "class;count", so successive flushes add to the same file.
            // Clearing the recorder afterwards keeps counts from being written twice.
            File.AppendAllLines(Path.Combine(WorkingDir, "ClassCheckRecorder.csv"), lLines);
            ClassCheckRecorder.Clear();
        }

        private static string Attr(XmlNode i_Node, string i_Name, string i_Default)
        {
            // Attributes is null for nodes other than elements. Only a missing attribute gives the
            // default, while an empty attribute gives "".
            if ((i_Node.Attributes != null) && (i_Node.Attributes[i_Name] != null))
            {
                return i_Node.Attributes[i_Name].Value;
            }
            return i_Default;
        }

        /// <summary>
        /// Lays out the screen areas on the device size (landscape): an action bar on top, the
        /// text under it, split with the picture when both are shown; and the printed pages.
        /// </summary>
        private static void InitAreas()
        {
            // These are the fallback size, used when the device size cannot be read or is not
            // positive.
            int lWidth = 1280;
            int lHeight = 800;
            try
            {
                lWidth = TalledorServiceBuilder.DeviceWidth;
                lHeight = TalledorServiceBuilder.DeviceHeight;
            }
            catch (Exception)
            {
            }
            if (lWidth <= 0 || lHeight <= 0)
            {
                lWidth = 1280;
                lHeight = 800;
            }
            // The action bar is a twelfth of the height, e.g. 800 / 12 = 66 with integer division.
            int lBar = lHeight / 12;
            // The text pages show their text in a load between the templates' header (80) and action
            // bar (60), sized on a 1280 wide screen.
            int lText = lHeight - 140 * lWidth / 1280;

            // At 1280 by 800 the bar is 66 high and the text height is 800 - 140 * 1280 / 1280 =
            // 660. The multiplication comes before the division, so narrower screens keep integer
            // precision.
            ActionBarEnabledArea = new TalledorArea { Left = 0, Top = 0, Width = lWidth, Height = lBar, Zorder = 10 };
            // The disabled bar keeps its place on top but has zero height.
            ActionBarDisabledArea = new TalledorArea { Left = 0, Top = 0, Width = lWidth, Height = 0, Zorder = 10 };
            TextAloneArea = new TalledorArea { Left = 10, Top = lBar, Width = lWidth - 20, Height = lText, Zorder = 1 };
            // The split text takes the left half less margins, e.g. 1280 / 2 - 20 = 620, leaving
            // the right half for the picture.
            TextSplittedArea = new TalledorArea { Left = 10, Top = lBar, Width = lWidth / 2 - 20, Height = lText, Zorder = 1 };
            TextFullScreenArea = new TalledorArea { Left = 10, Top = 0, Width = lWidth - 20, Height = lHeight, Zorder = 1 };
            TextDefaultArea = new TalledorArea(TextAloneArea);
            // TextArea refers to the same object as TextDefaultArea, so a change made through one
            // is seen through the other.
            TextArea = TextDefaultArea;
            // Zorder here takes ReferenceFontSize (17 by default) rather than a layer number like
            // the other areas.
            AreaJobcardComment = new TalledorArea { Left = lWidth / 10, Top = lBar * 2, Width = lWidth / 5, Height = lBar, Zorder = ReferenceFontSize };
            // The supervisor details take the right two thirds, as the JobcardSuperView area of the templates.
            AreaJobSupervisorDetails = new TalledorArea { Left = lWidth / 3, Top = lBar * 2, Width = lWidth / 3 * 2, Height = lBar / 2, Zorder = ReferenceFontSize };
            // The separator is one unit wide, and its height follows the screen width less 20.
            EoSeparatorLine = new TalledorArea { Left = 0, Top = 0, Width = 1, Height = lWidth - 20, Zorder = 1 };
            // Printed pages at 96 dpi with 40 px side margins. The text runs from the top and above the bottom band
            // of the print areas that the boot writes in TEXT_PARAMS.xml (header 100 and two common margins, 10 on a
            // 1280 wide screen; 61 and one margin): under the print templates' header separator and above their
            // footer box (41 high, 28 above the bottom of the page).
            int lPrintTop = 100 + 2 * (10 * lWidth / 1280);
            // At 1280 wide, the print top is 100 + 2 * 10 = 120 and the bottom band is 61 + 10 =
            // 71. Both scale with the width through integer division.
            int lPrintBottom = 61 + 10 * lWidth / 1280;
            // An A4 page is 794 by 1123 at 96 dpi, so the text is 714 wide and 1123 - 120 - 71 =
            // 932 high on a 1280 wide screen. The other formats swap or enlarge these page sizes.
            Print_PDF_A4 = new TalledorArea { Left = 40, Top = lPrintTop, Width = 794 - 80, Height = 1123 - lPrintTop - lPrintBottom, Zorder = 1 };
            Print_PDF_A4_Landscape = new TalledorArea { Left = 40, Top = lPrintTop, Width = 1123 - 80, Height = 794 - lPrintTop - lPrintBottom, Zorder = 1 };
            Print_PDF_A3 = new TalledorArea { Left = 40, Top = lPrintTop, Width = 1123 - 80, Height = 1587 - lPrintTop - lPrintBottom, Zorder = 1 };
            Print_PDF_A3_Landscape = new TalledorArea { Left = 40, Top = lPrintTop, Width = 1587 - 80, Height = 1123 - lPrintTop - lPrintBottom, Zorder = 1 };
        }
    }
}
