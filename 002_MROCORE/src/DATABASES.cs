/*
 * Describes publication databases and their manuals in memory, opens the SQLite file behind an
 * embedded publication, and writes highlight and part-number exports as files in the working
 * directory. A DATABASE owns its MANUALS, its effectivities and its histories. MRO_MANUAL and its
 * subclass DOCUMENT each hold a SQLite connection built from a file name, plus a lazily built list
 * of applicable MSNs. Connect and the export methods read and update the shared static MRO_CONTEXT
 * (current publication, current document, connections, request sets), not only the instance they
 * are called on, so the context must point at the right publication and document first. Each
 * export reuses a file that already exists under the same transaction-prefixed name, and returns
 * an empty string when there is nothing to write.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Mono.Data.Sqlite;

using TALLEDOR.WRTL;

namespace MRO.CORE
{
	// ------------------------------------------------------------------------
	/// <summary>
	/// Class defining the list of all ATA V6 datas available. 
	/// </summary>
	// ------------------------------------------------------------------------
	public class DATABASES : Dictionary<int, DATABASE>
	{
        public string Name = "";

		public DATABASES()
		{
		}
	} // End of class DATABASES


	/// <summary>
	/// Class defining the description of a Data base.
	/// In MRO, documents are Publications ( Chapter or TSM ).
	/// </summary>
	// ------------------------------------------------------------------------
	public class DATABASE
	{
        // _____ definition(s) ____________________________________________________

        public string Name = "";

        /// <summary>
        /// Read-only. It changes only when the Manufacturer setter matches one of its recognised
        /// keys.
        /// </summary>
        public string ManufacturerCompanyName
        {
            get { return m_ManufacturerCompanyName; }
        }

        private string m_ManufacturerCompanyName = "";
        private string m_Manufacturer = ""; // Airbus|Boeing|Embraer
        /// <summary>
        /// Assigning a manufacturer also sets the company name, the matching is-flag and Program.
        /// Because of this, the value is a classification input and not just a label.
        /// </summary>
        public string Manufacturer
        {
            get { return m_Manufacturer; }
            set
            {
                // The value is trimmed before it is stored and is matched without regard to case,
                // so " boeing " is stored as "boeing" and takes the BOEING branch.
                m_Manufacturer = value.Trim();
                switch (m_Manufacturer.ToUpperInvariant())
                {
                    case "AIRBUS":
                    case "FAPE3":
                        {
                            m_ManufacturerCompanyName = "AIRBUS S.A.S.";
                            this.isAirbus = true;
                            // Program is derived from Name at the moment Manufacturer is assigned,
                            // so Name must be set first. The tests run in order, and the first
                            // branch must come before the broader three-character prefix test: a
                            // name that matches the first branch also contains that prefix, and
                            // reordering would move it to SA.
                            if (Name.Contains("A300") || Name.Contains("A310"))
                            {
                                this.Program = ProgramEnum.WB;
                            }
                            else if (Name.Contains("A31") || Name.Contains("A32"))
                            {
                                this.Program = ProgramEnum.SA;
                            }
                            else if (Name.Contains("A33") || Name.Contains("A34"))
                            {
                                this.Program = ProgramEnum.LR;
                            }
                            else if (Name.Contains("A38"))
                            {
                                this.Program = ProgramEnum.DD;
                            }
                            else if (Name.Contains("A35"))
                            {
                                this.Program = ProgramEnum.XWB;
                            }
                            // If no substring test matches, Program keeps whatever value it
                            // already had.
                            break;
                        }
                    case "BOEING":
                        {
                            m_ManufacturerCompanyName = "THE BOEING COMPANY";
                            this.isBoeing = true;
                            this.Program = ProgramEnum.BOEING;
                            break;
                        }
                    case "EMBRAER":
                        {
                            m_ManufacturerCompanyName = "EMBRAER";
                            this.isEmbraer = true;
                            this.Program = ProgramEnum.EMBRAER;
                            break;
                        }
                    // Any unrecognised value clears all three flags and resets Program. The
                    // matched branches set only their own flag and leave the other two as they
                    // were.
                    default:
                        {
                            this.isAirbus = false;
                            this.isBoeing = false;
                            this.isEmbraer = false;
                            this.Program = ProgramEnum.UNDEFINED;
                            break;
                        }
                }
            }

        }
        /// <summary>
        /// These three flags are set through the Manufacturer setter, but they are public and can
        /// also be written directly.
        /// </summary>
        public bool isAirbus = false;
        public bool isBoeing = false;
        public bool isEmbraer = false;
        public bool AtaUdCompressionEnabled = false;
        public bool AtaResourceCompressionEnabled = false;
        public string CustomerName = "";
        public string Customer = "";
        public string CusRevDate = "";
        public string CusRevNbr = "";

        public int ID = 0;
        public string Engine = "";
        public string RevDate = "";
        public string FormattedRevisionDate = "";
        public string IssueNumber = "";
        /// <summary>
        /// The -1 default is a distinct value that marks "not set" for this numeric length.
        /// </summary>
        public int EffLen = -1;
        public string EffType = "";
        public string PublisherVersion = "";

        public bool LifeCycleManagementEnabled = false;
        /// <summary>
        /// The reference and lifecycle dates default to a far-future date. With lifecycle
        /// management enabled and the end date left unchanged, isDbExpired stays false.
        /// </summary>
        public DateTime ReferenceDate = new DateTime(2099, 12, 31);
        public DateTime LCM_StartDate = new DateTime(2099, 12, 31);
        public DateTime LCM_EndDate = new DateTime(2099, 12, 31);
        public string LCM_FilePath = "";
        public bool LCM_DisplayWarning = true;
        /// <summary>
        /// True only when the execution mode is WRTL, lifecycle management is enabled and the
        /// current local time is still before LCM_StartDate. In every other mode it is false.
        /// </summary>
        public bool isDbNotRelease
        {
            get
            {
                if ((TalledorContext.ExecutionMode == ExecutionModes.WRTL) && 
                    this.LifeCycleManagementEnabled && 
                    (DateTime.Now < this.LCM_StartDate)) 
                {
                    return true; 
                }
                return false;
            }
        }
        /// <summary>
        /// Outside WRTL mode this is always false. In WRTL mode, an enabled lifecycle compares the
        /// current time against LCM_EndDate. Otherwise the base expires only while the MCM context
        /// is running, once the current time passes ReferenceDate plus the configured number of
        /// validity days.
        /// </summary>
        public bool isDbExpired
        {
            get
            {
                if ( TalledorContext.ExecutionMode == ExecutionModes.WRTL )
                {
                    if ( this.LifeCycleManagementEnabled )
                    {
                        return ( DateTime.Now > this.LCM_EndDate );
                    }
                    else
                    { 
                        // For example, with a validity parameter of 30, the base counts as expired
                        // from 30 days after ReferenceDate onward. If MCM_isRunning is false, it
                        // never expires through this branch.
                        return ( MRO_CONTEXT.MCM_isRunning && 
                                 (DateTime.Now > ReferenceDate.AddDays(MRO_CONTEXT.MCM_Param_BaseValidityLocked )));
                    }
                }
                return false;
            }
        }
        public int MessagePeriodDisplayDay = 0;

        private string m_Type = "";
        public string Type
        {
            get { return m_Type; }
            set
            {
                m_Type = value;
            }
        }
        private ProgramEnum m_Program = ProgramEnum.UNDEFINED;
        public ProgramEnum Program
        {
            get { return m_Program; }
            set
            {
                m_Program = value;
            }
        }
        private string m_Model = "";
        /// <summary>
        /// Falls back to Type while no model has been assigned, so setting Model to "" makes the
        /// getter return Type again.
        /// </summary>
        public string Model
        {
            get { return m_Model == "" ? m_Type : m_Model; }
            set
            {
                m_Model = value;
            }
        }

        public bool AccessEnabled = true;
        public string PublicationRepositoryRoot = "";

        /// <summary>
        /// Fixed by the constructor. There is no setter, and Connect and the export methods branch
        /// on this category.
        /// </summary>
        private DataBaseCategories m_Category = DataBaseCategories.ATA_V6;
        public DataBaseCategories Category
        {
            get { return m_Category; }
        }
        /// <summary>
        /// Keyed by manual ID. For an S1000D base, GetManualIdFromShortName casts every value to
        /// S1000D_REPOSITORY, so each value stored there must be one.
        /// </summary>
        public Dictionary<int, MRO_MANUAL> MANUALS = new Dictionary<int, MRO_MANUAL>();

        private int m_SelectedManualIndex = -1;
        public int SelectedManualIndex
        {
            get { return m_SelectedManualIndex; }
            set { m_SelectedManualIndex = value; }
        }

        /// <summary>
        /// Created only for the ATA_V6 category, so INDEXES is null for every other category. The
        /// ATA_V6 exports in MRO_MANUAL read through the current publication's INDEXES connection.
        /// </summary>
        private ATA_V6.DB_MANUAL m_Indexes;
        public ATA_V6.DB_MANUAL INDEXES
        {
            get { return m_Indexes; }
        }
        public bool ATA_V6_hasAccesData = false;

        private S1000D_REPOSITORY m_S1000D_Catalog;
        public S1000D_REPOSITORY S1000D_Catalog
        {
            get { return m_S1000D_Catalog; }
        }

        private S1000D_REPOSITORY m_S1000D_CIR;
        public S1000D_REPOSITORY S1000D_CIR
        {
            get { return m_S1000D_CIR; }
        }

        public int S1000D_BKD_Index = 0;
        public int S1000D_SIMIC_INDEX = 990;
        public S1000D_REPOSITORY S1000D_SIMIC;
		public bool S1000D_hasSIMIC = false;
        public int S1000D_HIGHLIGHTS_INDEX = 991;
        public S1000D_REPOSITORY S1000D_HIGHLIGHTS;
        public bool S1000D_HighlightsEnabled = false;
        public int S1000D_FRONTMATTER_INDEX = 995;
        public S1000D_REPOSITORY S1000D_FRONTMATTER;
        public bool S1000D_FrontMatterEnabled = false;
        public bool S1000D_PartsExtendedSearchEnabled = false;
        public bool S1000D_PartModelFilteringEnabled = false;
        public bool S1000D_WireContextEnabled = false;

        /// <summary>
        /// A cache. It is built on the first read and returned unchanged afterwards for as long as
        /// it is non-empty, so effectivities added later do not appear in it.
        /// </summary>
        private string m_EffectMsnAllRange = "";
        public string EffectAllMsnRange
        {
            get
            {
                if (m_EffectMsnAllRange == "")
                {
                    // Non-empty keys are joined with '|' in the dictionary's enumeration order.
                    // For example, keys "", "0012" and "0045" give "0012|0045".
                    foreach (string anItem in Effectivities.Keys)
                    {
                        if (anItem != "")
                        {
                            if (m_EffectMsnAllRange != "")
                            {
                                m_EffectMsnAllRange = m_EffectMsnAllRange + '|' + anItem;
                            }
                            else
                            {
                                m_EffectMsnAllRange = anItem;
                            }
                        }
                    }
                    // With no usable key, a full fallback range is used, whose separator depends
                    // on the category.
                    if (m_EffectMsnAllRange == "")
                    {
                        if (m_Category == DataBaseCategories.S1000D)
                        {
                            m_EffectMsnAllRange = "0001~9999";
                        }
                        else
                        {
                            m_EffectMsnAllRange = "0001-9999";
                        }
                    }
                }
                return m_EffectMsnAllRange;
            }
        }
        /// <summary>
        /// Zero entries gives false. A single entry gives true unless its key is the empty
        /// placeholder. Two or more entries always give true.
        /// </summary>
        public bool hasEffect
        {
            get
            {
                switch (Effectivities.Count)
                {
                    case 0:
                        return false;
                    case 1:
                        return !Effectivities.ContainsKey("");
                }
                return true;
            }
        }
        /// <summary>
        /// Keyed by effectivity string. An empty key acts as a placeholder that hasEffect and
        /// EffectAllMsnRange both ignore.
        /// </summary>
        public Dictionary<string, EFFECTIVITY> Effectivities = new Dictionary<string, EFFECTIVITY>();
        public bool EffectFilterReady = false;
        /// <summary>
        /// Only the reference is read-only. Callers fill and clear the contents through the getter.
        /// </summary>
        private Dictionary<string, EFFECTIVITY> m_EffectivitiesFilter = new Dictionary<string, EFFECTIVITY>();
        public Dictionary<string, EFFECTIVITY> EffectivitiesFilter
        {
            get { return m_EffectivitiesFilter; }
        }

        private MRO_History m_SmartHistory = new MRO_History();
        public MRO_History SmartHistory
        {
            get { return m_SmartHistory; }
        }
        private MRO_SearchHistory m_SearchHistory = new MRO_SearchHistory();
        public MRO_SearchHistory SearchHistory
        {
            get { return m_SearchHistory; }
        }


        // _____ method(s) _________________________________________________________

		public DATABASE(DataBaseCategories i_Category)
		{
			// ATA_V6 builds the index manual, and S1000D builds the catalog and CIR repositories,
			// each with a null owner. Any other category gets neither, so those getters return
			// null.
			m_Category = i_Category;
            switch(i_Category)
            {
                case DataBaseCategories.ATA_V6:
                    m_Indexes = new ATA_V6.DB_MANUAL(null);
                    break;
                case DataBaseCategories.S1000D:
                    m_S1000D_Catalog = new S1000D_REPOSITORY(null);
                    m_S1000D_CIR = new S1000D_REPOSITORY(null);
                    break;
            }
		}

        /// <summary>
        /// A trailing '*' turns the argument into a case-insensitive prefix test, so "AM*" matches
        /// a manual of type "AMM". Without it, the whole type must match, ignoring case.
        /// </summary>
        public bool ContainsManual(string i_ManualType)
        {
            string lPrefix = "";
            if (i_ManualType.EndsWith("*"))
            {
                // Replace removes every '*', not only the trailing one.
                lPrefix = i_ManualType.Replace("*", "").ToUpperInvariant();
            }

            foreach (MRO_MANUAL anItem in this.MANUALS.Values)
            {
                if (lPrefix == "")
                {
                    if (anItem.Type.ToUpperInvariant() == i_ManualType.ToUpperInvariant())
                    {
                        return true;
                    }
                }
                else if (anItem.Type.ToUpperInvariant().StartsWith(lPrefix))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the ID of the first manual whose type matches exactly (ignoring case) in
        /// enumeration order, or -1 when none matches.
        /// </summary>
        public int GetManualIdFromType(string i_ManualType)
        {
            foreach (MRO_MANUAL anItem in this.MANUALS.Values)
            {
                if (anItem.Type.ToUpperInvariant() == i_ManualType.ToUpperInvariant())
                {
                    return anItem.ID;
                }
            }
            return -1;
        }

        /// <summary>
        /// Only S1000D bases are searched. Every other category returns -1 straight away, as does a
        /// short name that no repository matches.
        /// </summary>
        public int GetManualIdFromShortName(string i_ShortName)
        {
            if (this.m_Category != DataBaseCategories.S1000D)
            {

                return -1;
            }
            // The foreach casts each manual to S1000D_REPOSITORY, so any other type in MANUALS
            // throws InvalidCastException here.
            foreach (S1000D_REPOSITORY anItem in this.MANUALS.Values)
            {
                if (anItem.ShortName.ToUpperInvariant() == i_ShortName.ToUpperInvariant())
                {
                    return anItem.ID;
                }
            }
            return -1;
        }

        /// <summary>
        /// Prepares the static context for the current publication. It sets the active request set
        /// and the effectivity length and type, and opens the embedded database file where one is
        /// needed. It returns NoError on success or the connector's error code.
        /// </summary>
        public GeneralErrorEnum Connect()
        {
            GeneralErrorEnum lResult = GeneralErrorEnum.DataBasesInit;

            // The category tested is the one of MRO_CONTEXT.CurrentPublication, not of this
            // instance. S1000D opens no file here and uses fixed effectivity settings.
            if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D)
            {
                MRO_CONTEXT.DB_Requests = MRO_CONTEXT.S1000D_DB_Requests;
                MRO_CONTEXT.CurrentEffectivityLength = 4;
                MRO_CONTEXT.CurrentEffectivityType = "CEC";
                lResult = GeneralErrorEnum.NoError;
            }
            else if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.FOPS)
            {
                // ConnectEmbeddedData switches the request set to the cross-embedded one, so the
                // FOPS requests must be assigned after it succeeds. Otherwise that assignment
                // would be overwritten.
                lResult = ConnectEmbeddedData();
                if (lResult == GeneralErrorEnum.NoError)
                {
                    MRO_CONTEXT.DB_Requests = MRO_CONTEXT.FOPS_DB_Requests;
                    MRO_CONTEXT.CurrentEffectivityLength = 4;
                    MRO_CONTEXT.CurrentEffectivityType = "MSN";
                }
            }
            else // ATA 100-Html
            {
                lResult = ConnectEmbeddedData();
                if (lResult == GeneralErrorEnum.NoError)
                {
                    // Int32.Parse throws on a non-numeric EffLen. A parsed length outside 2 to 4
                    // is replaced by 3: "6" becomes 3, while "4" stays 4.
                    MRO_CONTEXT.CurrentEffectivityLength = Int32.Parse(MRO_CONTEXT.CurrentDocument.EffLen);
                    if (MRO_CONTEXT.CurrentEffectivityLength > 4 || MRO_CONTEXT.CurrentEffectivityLength < 2)
                    {
                        MRO_CONTEXT.CurrentEffectivityLength = 3;
                    }
                    MRO_CONTEXT.CurrentEffectivityType = MRO_CONTEXT.CurrentDocument.EffType;
                }
            }

            return lResult;
        }

		/// <summary>
		/// Returns "" unless the base is S1000D with front matter enabled. It then decompresses the
		/// part-number list from the front-matter database, prefixes a title line, and writes the
		/// result to a CSV file whose path it returns.
		/// </summary>
		public string S1000D_CsvExportParts()
		{
			if ((this.m_Category != DataBaseCategories.S1000D) || ( ! this.S1000D_FrontMatterEnabled ))
			{
				return "";
			}

            string lExportName = "PARTS_CSDB_A350_" + this.RevDate + "_" + this.Customer;
            // The transaction ID prefix keeps files from different transactions apart. Within one
            // transaction, a second call with the same revision and customer finds the existing
            // file and returns it without querying.
            string lFilename = Path.Combine(MRO_CONTEXT.WorkingDir, TalledorServiceBuilder.TransacID + "_" + lExportName + ".csv");
            if (File.Exists(lFilename))
            {
                return lFilename;
            }

            string lContent = "";
            // The request is looked up by key in the shared S1000D request set, and a missing key
            // throws KeyNotFoundException. ResetCriteria clears previous criteria before the list
            // title is set.
            MRO_DB_REQUEST lPartsDBR = MRO_CONTEXT.S1000D_DB_Requests["S1000D_EXPORT_CSV"];
            lPartsDBR.ResetCriteria();
            lPartsDBR.Criteria1 = "GENERAL PART NUMBER DATA LIST";
            // Reads through the current publication's front-matter connection, not through this
            // instance's repository.
            SqliteDataReader lPartsReader = lPartsDBR.GetReader(MRO_CONTEXT.CurrentPublication.S1000D_FRONTMATTER.DBConnection);
            // Only the first matching row is used. Its Content column must be a compressed byte
            // array.
            if (lPartsReader.Read())
            {
                lContent = WCompression.UnzipString((byte[])lPartsReader["Content"]);
            }
            lPartsReader.Close();

            if (lContent == "")
            {
                return "";
            }
            // The title line is built from the customer and revision date, and the CSV body
            // follows it on the next line.
            lContent = this.Customer + "_CSDB_A350_" + this.RevDate + "\n" + lContent;
			// Immediately write the file !!!
			try
			{
				// Any exception during the write is swallowed, and the method returns "" instead
				// of a path.
				File.WriteAllText(lFilename, lContent, System.Text.Encoding.UTF8);

			}
            catch
            {
                return "";
            }

			return lFilename;
        }

		/// <summary>
		/// Builds a semicolon-separated CSV: a title line, a column header row, and one row per
		/// record from the current publication's highlights database. It writes the file and
		/// returns its path, or "" for a non-S1000D base or a failed write.
		/// </summary>
		public string S1000D_CsvExportHighlight()
		{
			if (this.m_Category != DataBaseCategories.S1000D)
			{
				return "";
			}

            string lExportName = "Highlights_CSDB_A350_" + this.RevDate + "_" + this.Customer;
            string lFilename = Path.Combine(MRO_CONTEXT.WorkingDir, TalledorServiceBuilder.TransacID + "_" + lExportName + ".csv");
            if (File.Exists(lFilename))
            {
                return lFilename;
            }
			string lHeader = this.Customer + "_CSDB_A350_" + this.RevDate;


            string lContent = "";
            // Each CsvItemFormat call appends its own trailing ';', so every row, header included,
            // ends with a semicolon.
            lContent = lHeader + "\n" +
                              CsvItemFormat("Producer") +
                              CsvItemFormat("Business Category") +
                              CsvItemFormat("Chapter title") +
                              CsvItemFormat("Reference") +
                              CsvItemFormat("Ref MPD/MMEL/CDL") +
                              CsvItemFormat("Reason for change") +
                              CsvItemFormat("Revision status") +
                              CsvItemFormat("Applicability");
            MRO_DB_REQUEST lPartsDBR = MRO_CONTEXT.S1000D_DB_Requests["S1000D_EXPORT_HIGHLIGHTS"];
            lPartsDBR.ResetCriteria();
            SqliteDataReader lPartsReader = lPartsDBR.GetReader(MRO_CONTEXT.CurrentPublication.S1000D_HIGHLIGHTS.DBConnection);
            while (lPartsReader.Read())
            {
                // The newline replacement applies only to the formatted Applicability value, so a
                // multi-line applicability stays on one CSV row as "a | b". Line breaks in the
                // other fields are kept.
                lContent = lContent + '\n' +
                           CsvItemFormat(lPartsReader["Producer"].ToString()) +
                           CsvItemFormat(lPartsReader["BusinessCategory"].ToString()) +
                           CsvItemFormat(lPartsReader["ChapterTitle"].ToString()) +
                           CsvItemFormat(lPartsReader["Reference"].ToString()) +
                           CsvItemFormat(lPartsReader["RefMpdMmelCdl"].ToString()) +
                           CsvItemFormat(lPartsReader["ReasonForChange"].ToString()) +
                           CsvItemFormat(lPartsReader["RevisionStatus"].ToString()) +
                           CsvItemFormat(lPartsReader["Applicability"].ToString()).Replace("\n", " | ");
            }
            lPartsReader.Close();

            if (lContent == "")
            {
                return "";
            }
            // Immediately write the file !!!
            try
            {
                File.WriteAllText(lFilename, lContent, System.Text.Encoding.UTF8);
            }
            catch
            {
                return "";
            }
			return lFilename;
        }
        /// <summary>
        /// Quotes a value and doubles its embedded quotes, then appends the separator. For example,
        /// say "hi" becomes "say ""hi""";.
        /// </summary>
        private string CsvItemFormat(string i_Value)
        {
            return "\"" + i_Value.Replace("\"", "\"\"") + "\";";
        }


        // ===================================
        #region Connector

        private GeneralErrorEnum ConnectEmbeddedData()
        {
            // Closes the previous index connection before a new one opens. The data connection is
            // closed separately only when it is a distinct object, because after a successful
            // connect both fields hold the same connection.
            if (MRO_CONTEXT.CurrentIndexConnection != null)
            {
                MRO_CONTEXT.CurrentIndexConnection.Close();
                MRO_CONTEXT.CurrentIndexConnection.Dispose();
                if ((MRO_CONTEXT.CurrentDataConnection != null) && (MRO_CONTEXT.CurrentDataConnection != MRO_CONTEXT.CurrentIndexConnection))
                {
                    MRO_CONTEXT.CurrentDataConnection.Close();
                    MRO_CONTEXT.CurrentDataConnection.Dispose();
                }
                MRO_CONTEXT.CurrentIndexConnection = null;
                MRO_CONTEXT.CurrentDataConnection = null;
                System.Threading.Thread.Sleep(10);
            }
            // The file path is repository root / publication type / document type + ".db3". For
            // example, root R, type T and document D give R/T/D.db3.
            String lFilename = Path.Combine(MRO_CONTEXT.CurrentPublication.PublicationRepositoryRoot, MRO_CONTEXT.CurrentPublication.Type, MRO_CONTEXT.CurrentDocument.Type + ".db3");

            // A missing file leaves both context connections null and reports
            // OpenDataBaseFileIndex without trying to open anything.
            if (!File.Exists(lFilename))
            {
                MRO_CONTEXT.CurrentIndexConnection = null;
                MRO_CONTEXT.CurrentDataConnection = null;
                return GeneralErrorEnum.OpenDataBaseFileIndex;
            }

            try
            {
                SqliteConnectionStringBuilder lConn = new SqliteConnectionStringBuilder();
                lConn.DataSource = Path.Combine(lFilename);

                // One opened connection serves as both the index and the data connection. The
                // active request set then switches to the cross-embedded requests, which Connect
                // may override afterwards.
                MRO_CONTEXT.CurrentIndexConnection = new SqliteConnection(lConn.ConnectionString);
                MRO_CONTEXT.CurrentIndexConnection.Open();
                MRO_CONTEXT.CurrentDataConnection = MRO_CONTEXT.CurrentIndexConnection;
                // Update DB Requests pipe...
                MRO_CONTEXT.DB_Requests = MRO_CONTEXT.CrossEmbedded_DB_Requests;
            }
            catch (System.Exception)
            {
                // Any failure while opening clears both connections and returns the same error
                // code as a missing file.
                MRO_CONTEXT.CurrentIndexConnection = null;
                MRO_CONTEXT.CurrentDataConnection = null;
                return GeneralErrorEnum.OpenDataBaseFileIndex;
            }
            return GeneralErrorEnum.NoError;
        }
        #endregion Connector

    } // End of class DATABASE


    /// <summary>
    /// Class defining the description of a MRO MANUAL.
    /// Ex. ATA_V6 Documentation, etc...
    /// In MRO, documents are Publications ( Chapter or TSM ).
    /// </summary>
    // ------------------------------------------------------------------------
    public class MRO_MANUAL
    {
        // _____ definition1(s) ____________________________________________________

        protected DATABASE p_OwnerDatabase;
        public DATABASE OwnerDatabase
        {
            get { return p_OwnerDatabase; }
        }
        protected SqliteConnection p_DBConnection;
        public SqliteConnection DBConnection
        {
            get { return p_DBConnection; }
        }
        private string m_DbFileName = "";
        /// <summary>
        /// Assigning a path creates a new, unopened SQLite connection only if the file exists. For
        /// a missing file, the previous connection, or null, stays in place.
        /// </summary>
        public string DbFileName
        {
            get { return m_DbFileName; }
            set
            {
                m_DbFileName = value;
                if (File.Exists(this.m_DbFileName))
                {
                    SqliteConnectionStringBuilder lConn = new SqliteConnectionStringBuilder();
                    lConn.DataSource = Path.Combine(this.m_DbFileName);
                    p_DBConnection = new SqliteConnection(lConn.ConnectionString);
                }
            }
        }

        public int ID = -1;
        public string Type = "";
        public string Name = "";
        public string RevisionDate = "";
        public string RevDate = "";
        public string RevisionNumber = "";
        public string Internal = "";
        private string m_Model = "";
        /// <summary>
        /// Assigning a model also computes FormattedModel and GroupFamilyModel. NormalizeModel
        /// receives the field by ref, so the stored Model may itself be changed by normalization.
        /// </summary>
        public string Model
        {
            get { return m_Model; }
            set
            {
                m_Model = value;
                // The family is chosen by substring tests on the normalized value, checked in
                // order. Several variant codes map to one shared family label.
                m_FormattedModel = MRO_CONTEXT.NormalizeModel(ref m_Model);
                if (m_FormattedModel.Contains("A320") || m_FormattedModel.Contains("A318") || m_FormattedModel.Contains("A319") || m_FormattedModel.Contains("A321"))
                {
                    m_GroupFamilyModel = "A320";
                }
                else if (m_FormattedModel.Contains("A330"))
                {
                    m_GroupFamilyModel = "A330";
                }
                else if (m_FormattedModel.Contains("A340"))
                {
                    m_GroupFamilyModel = "A340";
                }
                else if (m_FormattedModel.Contains("A350"))
                {
                    m_GroupFamilyModel = "A350";
                }
                else if (m_FormattedModel.Contains("A380"))
                {
                    m_GroupFamilyModel = "A380";
                }
                else
                {
                    // A model with no recognised family code becomes its own family, using the
                    // possibly normalized Model.
                    m_GroupFamilyModel = m_Model;
                }
            }
        }
        private string m_FormattedModel = "";
        public string FormattedModel
        {
            get { return m_FormattedModel; }
        }
        private string m_GroupFamilyModel = "";
        public string GroupFamilyModel
        {
            get { return m_GroupFamilyModel; }
        }
        public string Customer = "";
        public string Supplier = "";
        public string Root = "";
        public string Dtd = "";
        public string Category = "";
        public string EffLen = "";
        public string EffType = "";

        public string KeyPrefix = "";

        public Dictionary<int, OTHER> Others = new Dictionary<int, OTHER>();

        /// <summary>
        /// Null until isApplicableForMsn or InitMsnList runs for the first time. An empty list
        /// means the manual applies to every MSN.
        /// </summary>
        protected List<int> p_ApplicableMsnList; // Define the list of MSN the document is consistent for ( used only for FOPS actually )
        public List<int> ApplicableMsnList
        {
            get { return p_ApplicableMsnList; }
        }


        // _____ method(s) _________________________________________________________

        public MRO_MANUAL(DATABASE i_OwnerDatabase)
        {
            p_OwnerDatabase = i_OwnerDatabase;
        }

        /// <summary>
        /// A case-sensitive suffix test, so an OTHER whose type ends with the argument counts as a
        /// match.
        /// </summary>
        public bool ContainsOtherType(string i_OtherType)
        {
            foreach (OTHER anItem in this.Others.Values)
            {
                if (anItem.Type.EndsWith(i_OtherType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs only while the current publication is ATA_V6. It writes the highlights of this
        /// manual type, optionally limited to highlighted chapters, as a semicolon-separated CSV
        /// file and returns its path. It returns "" when no row qualifies or when the write fails.
        /// </summary>
        public string CsvExportHighlight()
        {
            if ((MRO_CONTEXT.CurrentPublication == null) || (MRO_CONTEXT.CurrentPublication.Category != DataBaseCategories.ATA_V6))
            {
                return "";
            }

            // This string is both the file name part and the first line of the file. '/' in the
            // model becomes '_', because it would otherwise act as a path separator.
            string lSepareteur = Customer + "-" + Type + "-" + this.Model.Replace("/", "_") + "-" + this.RevDate;
            string lFileName = Path.Combine(MRO_CONTEXT.WorkingDir, TalledorServiceBuilder.TransacID +  "_Highlights_" + lSepareteur + ".csv"); 
            if (File.Exists(lFileName))
            {
                return lFileName;
            }

            String lStr;
            var lChaptersTitle = new System.Collections.Generic.Dictionary<string, string>();

            // First pass: collect the highlighted chapters of this type, keyed "CHAPNBR|CHAPPREF",
            // keeping the first title seen for each key.
            MRO_DB_REQUEST lPartsDBR = MRO_CONTEXT.ATA_V6_Requests["ATA_V6_HIGHLIGHTED_CHAPTERS"];
            lPartsDBR.ResetCriteria();
            lPartsDBR.Criteria1 = Type;
            SqliteDataReader lPartsReader = lPartsDBR.GetReader(MRO_CONTEXT.CurrentPublication.INDEXES.DBConnection);
            while (lPartsReader.Read())
            {
                string lChapter = lPartsReader["CHAPNBR"].ToString() + '|' + lPartsReader["CHAPPREF"].ToString();
                if ((lChapter != "") && (!lChaptersTitle.ContainsKey(lChapter)))
                {
                    lChaptersTitle.Add(lChapter, lPartsReader["TITLE"].ToString());
                }
            }
            lPartsReader.Close();

            string lQuote = "\"";
            string lContent = "";

            // Second pass: the highlight records themselves, read from the same index connection.
            MRO_DB_REQUEST lHighlightsDBR = MRO_CONTEXT.ATA_V6_Requests["ATA_V6_HIGHLIGHTS_EXPORT"];
            lHighlightsDBR.ResetCriteria();
            lHighlightsDBR.Criteria1 = Type;
            lPartsReader = lHighlightsDBR.GetReader(MRO_CONTEXT.CurrentPublication.INDEXES.DBConnection);
            while (lPartsReader.Read())
            {
                string lChapter = lPartsReader["CHAPNBR"].ToString();
                string lChapter2 = lChapter + '|' + lPartsReader["CHAPPREF"].ToString();
                // With no highlighted chapters, every record is exported. Otherwise only records
                // whose chapter key was collected in the first pass are exported.
                if ((lChaptersTitle.Count == 0) || (lChaptersTitle.ContainsKey(lChapter2)))
                {
                    // The header is added lazily with the first exported row, so when no row
                    // qualifies the content stays empty and no file is written.
                    if (lContent == "")
                    {
                        lContent = lSepareteur + "\nChapter title;Reference;Ref MPD/MMEL/CDL;Reason for change;Revision status;Effectivity";
                    }

                    string lChapterTitle = lPartsReader["TITLE"].ToString();
                    if (lChaptersTitle.Count > 0)
                    {
                        // When chapter titles are known, the row's own TITLE is replaced by
                        // "chapter - title", quoted with embedded quotes doubled.
                        lChapterTitle = lQuote + lChapter + " - " + lChaptersTitle[lChapter2].Replace(lQuote, lQuote + lQuote) + lQuote;
                    }

                    string lRef = lPartsReader["REF"].ToString();
                    string lNodetype = lPartsReader["NODENAME"].ToString();
                    // Builds the reference label from the node name. PGBLK with ref 12 becomes
                    // "Page Block 12", and TASK with ref 12 becomes "Task 12", with only the first
                    // letter kept upper case.
                    if (lNodetype == "PGBLK")
                    {
                        lRef = "Page Block " + lRef;
                    }
                    else
                    {
                        lRef = lNodetype.Substring(0, 1).ToUpperInvariant() + lNodetype.Substring(1).ToLower() + ' ' + lRef;
                    }
                    string lReasonForChange = lQuote + lPartsReader["CHGDESC"].ToString().Replace(lQuote, lQuote + lQuote) + lQuote;
                    string lRevisionStatus = lPartsReader["STATUS"].ToString();
                    string lApplicability = lQuote + lPartsReader["EFFTEXT"].ToString() + lQuote;
                    // The third column (Ref MPD/MMEL/CDL) is always written empty, which keeps the
                    // rows aligned with the header.
                    lContent = lContent + '\n' +
                               lChapterTitle + ';' +
                               lRef + ';' +
                               ';' +
                               lReasonForChange + ';' +
                               lRevisionStatus + ';' +
                               lApplicability;
                }
            }
            lPartsReader.Close();

            if (lContent == "")
            {
                return "";
            }
            // Immediately write the file !!!
            try
            {
                File.WriteAllText(lFileName, lContent, System.Text.Encoding.UTF8);
            }
            catch
            {
                return "";
            }
            return lFileName;
        }

        /// <summary>
        /// Runs only while the current publication is ATA_V6. It decompresses the global
        /// part-number catalog for this manual type and writes it to a file whose path it returns,
        /// or "" when no catalog row exists.
        /// </summary>
        public string CsvExportParts()
        {
            if ((MRO_CONTEXT.CurrentPublication == null) || (MRO_CONTEXT.CurrentPublication.Category != DataBaseCategories.ATA_V6))
            {
                return "";
            }

            // Unlike the highlight export, '/' in the model becomes '-' here, so the two exports
            // name the same model differently.
            string lExportName = "General_PN_data_List_" + this.Type + "_" + this.Model.Replace("/", "-") + "_" + this.RevDate + "_" + this.Customer;
            string lFilename = Path.Combine(MRO_CONTEXT.WorkingDir, TalledorServiceBuilder.TransacID + "_" + lExportName + ".csv");
            if (File.Exists(lFilename))
            {
                return lFilename;
            }

            MRO_DB_REQUEST lPartsDBR = MRO_CONTEXT.ATA_V6_Requests["ATA_V6_PNRDATA_XML_BY_PNR"];
            lPartsDBR.ResetCriteria();
            // Criteria1 holds a fixed catalog key and Criteria5 the manual type. The request's
            // criteria slots must be filled in this way for the lookup.
            lPartsDBR.Criteria1 = "__[GlobalPnrCatalog]__";
            lPartsDBR.Criteria5 = Type;
            using (SqliteDataReader lPartsReader = lPartsDBR.GetReader(MRO_CONTEXT.CurrentPublication.INDEXES.DBConnection))
            {
                if (lPartsReader.Read())
                {
                    // The decompressed XML column is written as is, under a .csv name. This write
                    // has no try/catch, so a write failure propagates to the caller.
                    File.WriteAllText(lFilename, WCompression.UnzipString((byte[])lPartsReader["XML"]));
                }
                else 
                {
                    lFilename = "";
                }
                lPartsReader.Close();
            }

            return lFilename;
        }

        /// <summary>
        /// Builds the MSN list on first use. An empty list means the manual applies to every MSN;
        /// otherwise membership decides, so with {12, 45} the value 45 gives true and 7 gives
        /// false.
        /// </summary>
        public bool isApplicableForMsn(int i_Msn)
        {
            if (p_ApplicableMsnList == null)
            {
                InitMsnList();
            }
            if (p_ApplicableMsnList.Count == 0)
            {
                return true;
            }
            return p_ApplicableMsnList.Contains(i_Msn);
        }

        /// <summary>
        /// True when any MSN in the argument is applicable. With a non-empty applicable list, an
        /// empty argument gives false.
        /// </summary>
        public bool isApplicableForMsn(List<int> i_MsnList)
        {
            if (p_ApplicableMsnList == null)
            {
                InitMsnList();
            }
            if (p_ApplicableMsnList.Count == 0)
            {
                return true;
            }
            foreach(int lMsn in i_MsnList)
            {
                if (p_ApplicableMsnList.Contains(lMsn))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates the list or empties it, so calling it again resets applicability. The base class
        /// leaves the list empty, which means every MSN applies.
        /// </summary>
        public virtual void InitMsnList()
        {
            if (p_ApplicableMsnList == null)
            {
                p_ApplicableMsnList = new List<int>();
            }
            else
            {
                p_ApplicableMsnList.Clear();
            }
        }

    } // End of class MRO_MANUAL


    // ------------------------------------------------------------------------
    /// <summary>
    /// Class defining the list of Data base documents.
    /// In MRO, documents are Publications ( Chapter or TSM ).
    /// </summary>
    // ------------------------------------------------------------------------
    public class DOCUMENTS : Dictionary<int, DOCUMENT>
    {
        public string Name;

        public DOCUMENTS()
        {
        }
    } // End of class DOCUMENTS




    /// <summary>
    /// Class defining the description of a Data base document.
    /// In MRO, documents are Publications ( Chapter or TSM ).
    /// </summary>
    // ------------------------------------------------------------------------
    public class DOCUMENT : MRO_MANUAL
    {
        public EFFECTIVITY Effect = new EFFECTIVITY();

        // _____ method(s) _________________________________________________________

        public DOCUMENT(DATABASE i_OwnerDatabase) : base(i_OwnerDatabase)
        {
        }

        /// <summary>
        /// For FOPS documents, refills the list from the FOPS_AAT request run on this document's
        /// own connection. Other categories keep the empty list from the base class.
        /// </summary>
        public override void InitMsnList()
        {
            base.InitMsnList();
            if (this.Category == "FOPS")
            {
                MRO_DB_REQUEST lAttDBR = MRO_CONTEXT.FOPS_DB_Requests["FOPS_AAT"];
                lAttDBR.ResetCriteria();
                SqliteDataReader lAttReader = lAttDBR.GetReader(this.p_DBConnection);
                while (lAttReader.Read())
                {
                    Int32 lMsn = 0;
                    // Non-numeric MSN values are skipped and duplicates are added only once, so
                    // the rows "12", "x" and "12" produce {12}.
                    if (Int32.TryParse(lAttReader["MSN"].ToString(),out lMsn) && (!this.p_ApplicableMsnList.Contains(lMsn)))
                    {
                        this.p_ApplicableMsnList.Add(lMsn);
                    }
                }
                lAttReader.Close();

            }
        }



    } // End of class DOCUMENT
}
