/*
 * Builds one usage-history record per user request from a TalledorDCF and the current MRO_CONTEXT
 * state, and appends it to a CSV file, an SQLite database, or both. A record is created from a
 * DCF, which also fixes its reference time and starting display type. Reading Csv fills every
 * RecordColumnEnum column once through PopulateRecord and caches the quoted row. HistoryWrite is
 * the entry point: it reads Csv first, then calls InitWrite, which builds the CSV header and the
 * CREATE and INSERT commands once into static fields shared by all later writes. Every exception
 * raised while writing is caught and dropped, so a failed write does not reach the caller.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using TALLEDOR.WRTL;
using MRO.CORE.ATA_V6;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{

    /// <summary>
    /// One instance per event: it holds that event's DCF and column values, while the static
    /// members hold the SQL commands and CSV header shared by every instance.
    /// </summary>
    public class EventRecord
    {
        /// <summary>
        /// Writes to each target whose name is non-empty; an empty name turns that target off. The
        /// CSV and database branches each have their own try, so a failure while appending to the
        /// CSV still lets the database insert run.
        /// </summary>
        public static void HistoryWrite(EventRecord i_Record, string i_CsvFileName, string i_DbFileName)
        {
            try
            {
                // With both targets off, return before the record is populated at all.
                if (i_CsvFileName == "" && i_DbFileName == "")
                    return;

                // Reading Csv here runs PopulateRecord on first access; a record built from a null
                // DCF is invalid and returns an empty row, so it is skipped.
                if (i_Record == null || !i_Record.isValid || i_Record.Csv == "")
                    return;

                // Must run before the database branch, which uses m_CreateCommand and
                // m_InsertCommand created there.
                InitWrite();

                if (i_CsvFileName != "")
                {
                    try
                    {
                        // The header is written only when the file is absent, so an existing file
                        // just gets the new row appended below its earlier rows.
                        if (!File.Exists(i_CsvFileName))
                         File.WriteAllText(i_CsvFileName, m_CsvHeader);
     
                         File.AppendAllText(i_CsvFileName, i_Record.Csv);
                    }
                    catch(Exception) { }
                }

                if (i_DbFileName != "")
                 {
                     try
                     {
                         // NewFile is true when the database file already exists; the test is made
                         // before the connection is opened.
                         Boolean NewFile = File.Exists(i_DbFileName);

                         SqliteConnection Connexion = new SqliteConnection("Data Source=" + i_DbFileName);
                        Connexion.Open();
                        
                        // CREATE TABLE runs only when the file was absent before this call, so an
                        // existing file is expected to hold the RECORDS table already.
                        if (!NewFile)
                         {
                             // The static commands are rebound to this call's connection each
                             // time, since the connection is created per write.
                             m_CreateCommand.Connection = Connexion;
                             m_CreateCommand.ExecuteNonQuery();
                         }
                         
                         m_InsertCommand.Connection = Connexion;
                         
                         // Every column key is present because PopulateRecord seeds all of them,
                         // so each INSERT parameter gets a value. Date is the primary key, so a
                         // second record with the same millisecond Date text makes the insert
                         // throw and the catch drops it.
                         foreach (RecordColumnEnum i in i_Record.Record.Keys)
                         {
                             m_InsertCommand.Parameters["@" + i.ToString()].Value = i_Record.Record[i];
                         }

                        m_InsertCommand.ExecuteNonQuery();
                             
                        Connexion.Close();
                    }
                    catch(Exception) { }
               }
            }
            catch(Exception) { }
        }

        /// <summary>
        /// Builds the CSV header and both SQL commands on the first call; afterwards the non-null
        /// m_InsertCommand makes it return at once.
        /// </summary>
        static void InitWrite()
        {
            if (m_InsertCommand != null)
             return;

         m_CsvHeader = "";
            String tableCols = "";
         String InsertCommandCols = "";
         String InsertCommandVals = "";

         Boolean first = true;
         foreach (RecordColumnEnum i in Enum.GetValues(typeof(RecordColumnEnum)))
         {
             // Separators go before every item except the first, so no list gets a leading or
             // trailing separator.
             if (!first)
             {
                 m_CsvHeader += CsvSeparator;
                 tableCols += ", ";
                 InsertCommandCols += ", ";
                 InsertCommandVals += ", ";
             }
                 first = false;

             // For the first two members this yields the header "Date";"DeviceName", the table
             // columns (Date DATETIME PRIMARY KEY, DeviceName TEXT NOT NULL DEFAULT '', ...) and
             // INSERT INTO RECORDS (Date, DeviceName, ...) VALUES (@Date, @DeviceName, ...).
             m_CsvHeader += "\"" + i + "\"";
             // Date is the only DATETIME column and the primary key; every other column is TEXT
             // defaulting to an empty string.
             if (i.ToString() == "Date")
             {
                 tableCols += i + " DATETIME PRIMARY KEY";
             }
             else 
             {
                 tableCols += i + " TEXT NOT NULL DEFAULT ''";
             }
             
             InsertCommandCols += i;
                InsertCommandVals += "@" + i;
            }
            // The header ends with a newline so the first appended row starts on its own line.
            m_CsvHeader += "\n";
            
         tableCols = "(" + tableCols + ")";
         InsertCommandCols = "(" + InsertCommandCols + ")";
         InsertCommandVals = "(" + InsertCommandVals + ")";

         m_CreateCommand = new SqliteCommand("CREATE TABLE RECORDS " + tableCols);
         m_InsertCommand = new SqliteCommand("INSERT INTO RECORDS " + InsertCommandCols + " VALUES " + InsertCommandVals);

         // Parameter names match the @ placeholders built above, which is how HistoryWrite finds
         // each one by "@" plus the column name.
         foreach (RecordColumnEnum i in Enum.GetValues(typeof(RecordColumnEnum)))
         {
             if (i.ToString() == "Date")
                {
                  m_InsertCommand.Parameters.Add("@" + i, System.Data.DbType.DateTime2);
             }
             else
                {
                  m_InsertCommand.Parameters.Add("@" + i, System.Data.DbType.String);
            }
         }
        }
        
        /// <summary>
        /// Member order sets the column order of the CSV header, the RECORDS table and the INSERT
        /// lists, and the order in which PopulateRecord seeds m_Record. Each member's name is used
        /// as the column name and, with "@", as the parameter name.
        /// </summary>
        public enum RecordColumnEnum { Date, DeviceName, TransacId, ElapsedTime, ProcessName, RequestType, SenderID, 
            RequestParameters, SelectedEffect, 
            FromDisplayType, FromPage, TextPosition, PicturePosition, ToDisplayType, ToTargetRef, ToPage,
            DbCategory, Customer, Model, Manual, ManualRevDate, AppVersion, PubVersion,
            ScreenIndex, ScreenDpi, ScreenResolution, ScreenOrientation, DeviceLanguage, 
            Position }
            
        /// <summary>
        /// Used between header names and after every value of a row, including the last.
        /// </summary>
        public const String CsvSeparator = ";";
        
        /// <summary>
        /// Becomes true only when the constructor receives a non-null DCF; HistoryWrite skips
        /// records where it is false.
        /// </summary>
        public bool isValid = false;
        /// <summary>
        /// Set by PopulateRecord for CLEANUP or CLEAN process names, so it is only meaningful once
        /// Csv has been read.
        /// </summary>
        public bool isCloseSession = false;
        
        /// <summary>
        /// Built once by InitWrite and reused by every later HistoryWrite call for any instance.
        /// </summary>
        private static SqliteCommand m_InsertCommand = null;
        private static SqliteCommand m_CreateCommand = null;
        private static String m_CsvHeader = "";

        /// <summary>
        /// Taken in UTC when the instance is created; it gives the Date column and the start point
        /// of ElapsedTime.
        /// </summary>
        private DateTime m_RefDate = DateTime.UtcNow;
        private TalledorDCF m_RefDCF = null;
        /// <summary>
        /// Display type at construction; PopulateRecord stores it as FromDisplayType and reads the
        /// display type again for ToDisplayType.
        /// </summary>
        private DisplayTypesEnum m_FromDisplayType;
        /// <summary>
        /// Column to value map, empty until PopulateRecord fills it.
        /// </summary>
        private Dictionary <RecordColumnEnum, String> m_Record = new Dictionary<RecordColumnEnum, String>();

        /// <summary>
        /// Cached CSV row; an empty string means it has not been built yet.
        /// </summary>
        private String m_Csv = "";
        
        /// <summary>
        /// A null DCF leaves the record invalid and without a DCF, so Csv later returns an empty
        /// string.
        /// </summary>
        public EventRecord(TalledorDCF i_DCF)
        {
            if (i_DCF == null)
                return;
            
            m_RefDCF = new TalledorDCF(i_DCF);
            m_FromDisplayType = DisplayManager.DisplayType;
            
            isValid = true;
       }
        
        public DateTime RefDate {get {return m_RefDate;}}
        public TalledorDCF RefDCF {get{return m_RefDCF;}}
        /// <summary>
        /// Exposes the live dictionary, which HistoryWrite reads to fill the INSERT parameters.
        /// </summary>
        public Dictionary <RecordColumnEnum, String> Record {get{return m_Record;}}

        /// <summary>
        /// Builds the row on the first read that finds PopulateRecord succeeding. Each value is
        /// wrapped in double quotes with inner quotes doubled and followed by the separator, so 12
        /// becomes "12"; and a"b becomes "a""b"; then a newline ends the row. Once built, the
        /// cached string is returned unchanged even if the context changes later.
        /// </summary>
        public String Csv
        {
            get
            {    
                if (m_Csv == "" && PopulateRecord())
                {
                    // Chaine du CSV
                    foreach (RecordColumnEnum i in m_Record.Keys)
                    {
                        m_Csv += "\"" + m_Record[i].Replace('\"'.ToString(), "\"\"") + "\"" + CsvSeparator; 
                    }
                    m_Csv += "\n";
                }

                return m_Csv;
            }
        }

        
        /// <summary>
        /// Returns false when there is no DCF, and true at once when the map is already filled, so
        /// the DCF and context are sampled only on the first call.
        /// </summary>
        private Boolean PopulateRecord() 
        {
            if (m_RefDCF == null)
                return false;

            if (m_Record.Count > 0)
                return true;
            
            // Time from construction to this first population.
            TimeSpan Duration =  DateTime.UtcNow - m_RefDate;;
            ServicePageEnum PrevPageCode;
            
            // Seeding every column with an empty string keeps all keys present, so the CSV row has
            // one value per column and each INSERT parameter is set.
            foreach (RecordColumnEnum i in Enum.GetValues(typeof(RecordColumnEnum)))
                m_Record.Add(i, ""); 
                
            // UTC time with millisecond precision and no zone suffix.
            m_Record[RecordColumnEnum.Date] = m_RefDate.ToString("yyyy-MM-ddTHH:mm:ss.fff");
            
            m_Record[RecordColumnEnum.DeviceName] = m_RefDCF.DeviceName; 
            m_Record[RecordColumnEnum.TransacId] = m_RefDCF.TransacID.ToString(); 
            // The cast drops the fractional part, so 1234.7 ms is stored as "1234".
            m_Record[RecordColumnEnum.ElapsedTime] = ((Int32) Duration.TotalMilliseconds).ToString(); 
            m_Record[RecordColumnEnum.ProcessName] = m_RefDCF.PocessName; 
            m_Record[RecordColumnEnum.SenderID] = m_RefDCF.SenderID.ToString(); 
            
            // RequestType and RequestParameters depend on the process name, matched
            // case-insensitively through the upper-invariant form.
            switch (m_RefDCF.PocessName.ToUpperInvariant())
            {
                case "CONNECTION": 
                    m_Record[RecordColumnEnum.RequestType] = "SessionOpen";
                    break;

                case "CLEANUP": 
                case "CLEAN": 
                    m_Record[RecordColumnEnum.RequestType] = "SessionClose";
                    isCloseSession = true;
                    break;

                case "DOC_SELECT":    
                    // On recherche d'abord si on vient d'une document sélectionné
                    if (MRO_CONTEXT.CurrentPublication != null)
                    {
                        m_Record[RecordColumnEnum.RequestType] = "ManualSelect";
                        if (MRO_CONTEXT.CurrentMroManual != null)
                            m_Record[RecordColumnEnum.RequestParameters] = "[" + MRO_CONTEXT.CurrentMroManual.Type + "]";
                    }
                    else // Sinon, Il peut s'agit de la sélection directe d'un document du portail
                     {
                        // A SenderID from 110001 to 119999 selects document row SenderID - 110001,
                        // so 110003 reads Rows[2]; 120001 to 129999 indexes the same
                        // RecordsetDocuments rows from 120001.
                        if (m_RefDCF.SenderID > 110000 && m_RefDCF.SenderID <= 119999)
                         {
                            m_Record[RecordColumnEnum.RequestType] = "PortalDocumentSelect";
                            if (BackManager.PreviousEntry != null)
                                 m_Record[RecordColumnEnum.RequestParameters] = "[" + BackManager.PreviousEntry.RecordsetDocuments.Rows[m_RefDCF.SenderID - 110000 - 1].Name + "]";
                         }
                         else if (m_RefDCF.SenderID > 120000 && m_RefDCF.SenderID <= 129999)
                         {
                            m_Record[RecordColumnEnum.RequestType] = "PortalDirectorySelect";
                            if (BackManager.PreviousEntry != null)
                                m_Record[RecordColumnEnum.RequestParameters] = "[" + BackManager.PreviousEntry.RecordsetDocuments.Rows[m_RefDCF.SenderID - 120000 - 1].Name + "]";
                         }
                         else
                             m_Record[RecordColumnEnum.RequestType] = "PortalItemSelect";
                     }
                    break;
                
                case "DB_SELECT": 
                    m_Record[RecordColumnEnum.RequestType] = "PubSelect";
                    if (MRO_CONTEXT.CurrentPublication != null)
                        m_Record[RecordColumnEnum.RequestParameters] = "[" + MRO_CONTEXT.CurrentPublication.Name + "]";
                     else    
                        m_Record[RecordColumnEnum.RequestParameters] = "[DOCUMENTATION PORTAL]";
                    break;
                
                case "EFFECTIVITY_SELECT": 
                    m_Record[RecordColumnEnum.RequestType] = "EffectSelect";
                    break;
                
                case "TOC_S1000D_SELECT": 
                    m_Record[RecordColumnEnum.RequestType] = "TocSelect";
                    // A non-empty DU target reference is preferred over the selected entry;
                    // categories other than these three leave RequestParameters empty.
                    if (MRO_CONTEXT.CurrentPublication != null)
                    switch (MRO_CONTEXT.CurrentPublication.Category) 
                        {
                            case DataBaseCategories.ATA_V6:
                                  if (TocManager.DUTargetReference != "")
                                     m_Record[RecordColumnEnum.RequestParameters] = "[" + TocManager.DUTargetReference + "]";
                                  else 
                                     m_Record[RecordColumnEnum.RequestParameters] = "[" + TocManager.SelectedRef + "]";
                               break;
                        
                            case DataBaseCategories.S1000D:
                                  if (S1000D_TocManager.DUTargetReference != "")
                                     m_Record[RecordColumnEnum.RequestParameters] = "[" + S1000D_TocManager.DUTargetReference + "]";
                                  else 
                                     m_Record[RecordColumnEnum.RequestParameters] = "[" + S1000D_TocManager.SelectedKey + "]";
                               break;
                        
                            case DataBaseCategories.FOPS:
                                  m_Record[RecordColumnEnum.RequestParameters] = "[" + FOPS_TocManager.SelectedKey + "]";
                               break;    
                        }
                    break;
                
                case "OTHER_SELECT":
                    m_Record[RecordColumnEnum.RequestType] = "FrontMatterSelect";
                    // SenderID is a one-based index into Others, so 1 names the first entry.
                    if (MRO_CONTEXT.CurrentMroManual != null)
                        m_Record[RecordColumnEnum.RequestParameters] = "[" + MRO_CONTEXT.CurrentMroManual.Others[m_RefDCF.SenderID - 1].Name + "]";                       
                    break;
                
                case "SEARCH":
                    SendersIdEnum SearchSenderID = SendersIdEnum.EndOfList;
                    
                    // Gives the member name when SenderID matches a defined SendersIdEnum value,
                    // otherwise the number as text.
                    if (Enum.TryParse<SendersIdEnum>(m_RefDCF.SenderID.ToString(), true, out SearchSenderID))
                     {
                        m_Record[RecordColumnEnum.RequestType] = SearchSenderID.ToString();
                    }
                     else
                     {
                         m_Record[RecordColumnEnum.RequestType] = m_RefDCF.SenderID.ToString();
                     }
                         
                    // Five fields, 10 to 14, each in brackets; with only the first two set this
                    // gives "[a][b][][][]".
                    m_Record[RecordColumnEnum.RequestParameters] = "[" + m_RefDCF.Fields(10) + "][" + m_RefDCF.Fields(11) + "][" + m_RefDCF.Fields(12) + "][" + m_RefDCF.Fields(13) + "][" + m_RefDCF.Fields(14) + "]";
                    break;
                    
                 case "FUNCTION":    
                      SendersIdEnum FunctionSenderID = SendersIdEnum.EndOfList;
                    
                    if (Enum.TryParse<SendersIdEnum>(m_RefDCF.SenderID.ToString(), true, out FunctionSenderID))
                     {
                        m_Record[RecordColumnEnum.RequestType] = FunctionSenderID.ToString();
                    }
                     else
                     {
                         m_Record[RecordColumnEnum.RequestType] = m_RefDCF.SenderID.ToString();
                     }

                    break;
                    
                 case "PROCESS":    
                    // OpenLink remains the request type unless one of the cases below replaces it.
                    m_Record[RecordColumnEnum.RequestType] = "OpenLink";
                    // SenderID 0 records InteractiveApx, with Fields(20) stored as is, without
                    // brackets.
                    if (m_RefDCF.SenderID == 0)
                    {
                        m_Record[RecordColumnEnum.RequestType] = SendersIdEnum.InteractiveApx.ToString();
                        m_Record[RecordColumnEnum.RequestParameters] = m_RefDCF.Fields(20);
                    }
                    else if (MRO_CONTEXT.CurrentPublication != null)
                    {
                        switch (MRO_CONTEXT.CurrentPublication.Category)
                        {
                            case DataBaseCategories.ATA_V6:
                                // In each category a selected link wins over a selected search
                                // item; the break inside the if leaves the inner switch before the
                                // search item is checked.
                                if (LinkManager.SELECTED_LINK != null) 
                                  {
                                    m_Record[RecordColumnEnum.RequestType] = "LinkSelect";
                                    m_Record[RecordColumnEnum.RequestParameters] = LinkManager.SELECTED_LINK.ToString();
                                    break;
                                }
                                if (LinkManager.SELECTED_SEARCH_ITEM != null) 
                                {
                                    m_Record[RecordColumnEnum.RequestType] = "SearchItemSelect";
                                    m_Record[RecordColumnEnum.RequestParameters] = LinkManager.SELECTED_SEARCH_ITEM.ToString();
                                }
                                break;
                            
                             case DataBaseCategories.S1000D:
                                if (S1000D_LinkManager.SELECTED_LINK != null)
                                {
                                    m_Record[RecordColumnEnum.RequestType] = "LinkSelect";
                                    m_Record[RecordColumnEnum.RequestParameters] = S1000D_LinkManager.SELECTED_LINK.ToString();
                                    break;
                                }
                                    
                                if (S1000D_LinkManager.SELECTED_SEARCH_ITEM != null) 
                                {
                                    m_Record[RecordColumnEnum.RequestType] = "SearchItemSelect";
                                    m_Record[RecordColumnEnum.RequestParameters] = S1000D_LinkManager.SELECTED_SEARCH_ITEM.ToString();
                                }
                                break;
                            
                             case DataBaseCategories.FOPS:
                                if (FOPS_LinkManager.SELECTED_LINK != null)
                                {
                                    m_Record[RecordColumnEnum.RequestType] = "LinkSelect";
                                    m_Record[RecordColumnEnum.RequestParameters] = FOPS_LinkManager.SELECTED_LINK.ToString();
                                    break;
                                }
                                    
                                if (FOPS_LinkManager.SELECTED_SEARCH_ITEM != null) 
                                {
                                    m_Record[RecordColumnEnum.RequestType] = "SearchItemSelect";
                                    m_Record[RecordColumnEnum.RequestParameters] = FOPS_LinkManager.SELECTED_SEARCH_ITEM.ToString();
                                }
                                break;
                        }
                    }
                    break;
                    
                              
                default: 
                   // Any other process name records only the SenderID as the request type.
                   m_Record[RecordColumnEnum.RequestType] = m_RefDCF.SenderID.ToString(); 
                   break;
            }
                
            // PARAMETRES FACULTATIF
            
            if (MRO_CONTEXT.CurrentEffectivities.Count == 0)
            {
                // ALL when no effectivity is selected, otherwise one bracketed MSNBR per
                // effectivity, so 101 and 102 give "[101][102]".
                m_Record[RecordColumnEnum.SelectedEffect] = "ALL";  
            }
            else
            {
                m_Record[RecordColumnEnum.SelectedEffect] = "";  
                
                foreach (EFFECTIVITY i in MRO_CONTEXT.CurrentEffectivities.Values)
                    m_Record[RecordColumnEnum.SelectedEffect] += "[" + i.MSNBR + "]";
            }
                
            m_Record[RecordColumnEnum.FromPage] = ""; 
            // WELCOME is the fallback when Fields(99) is empty, which sends TextPosition to
            // Fields(7).
            PrevPageCode = ServicePageEnum.WELCOME; 
                
            if (m_RefDCF.Fields(99) != "")
             {
                // Enum.Parse throws on text that names no ServicePageEnum member; the exception
                // leaves Csv, and in HistoryWrite the outer catch drops it, so the record is not
                // written.
                PrevPageCode = (ServicePageEnum) Enum.Parse(typeof(ServicePageEnum), m_RefDCF.Fields(99));
                m_Record[RecordColumnEnum.FromPage] = PrevPageCode.ToString();
            }
                
            m_Record[RecordColumnEnum.FromDisplayType] = m_FromDisplayType.ToString(); 

            // The text position is read from a different DCF field depending on the previous page.
            switch(PrevPageCode)
            {
                case ServicePageEnum.DATABASES: m_Record[RecordColumnEnum.TextPosition] = m_RefDCF.Fields(1); break;
                case ServicePageEnum.DOCUMENTS: m_Record[RecordColumnEnum.TextPosition] = m_RefDCF.Fields(2); break;
                case ServicePageEnum.EFFECTIVITY: m_Record[RecordColumnEnum.TextPosition] = m_RefDCF.Fields(6); break;
                case ServicePageEnum.TOC_S1000D: m_Record[RecordColumnEnum.TextPosition] = m_RefDCF.Fields(15); break;
                default: m_Record[RecordColumnEnum.TextPosition] = m_RefDCF.Fields(7); break;
                }
            
            // Picture position always comes from Fields(8), whatever the previous page.
            m_Record[RecordColumnEnum.PicturePosition] = m_RefDCF.Fields(8); 
            
            m_Record[RecordColumnEnum.ToDisplayType] = DisplayManager.DisplayType.ToString();
            // The target reference is filled only for the UD display type and is empty otherwise.
            if (DisplayManager.DisplayType == DisplayTypesEnum.UD)
                m_Record[RecordColumnEnum.ToTargetRef] = RecordsetMasterPage.PrintReference;
            
            m_Record[RecordColumnEnum.ToPage] = TalledorServiceBuilder.MainServiceName;
            // Publication and manual columns stay empty when no publication, or no manual, is
            // selected.
            if (MRO_CONTEXT.CurrentPublication != null)
            {
                m_Record[RecordColumnEnum.DbCategory] = MRO_CONTEXT.CurrentPublication.Category.ToString(); 
                m_Record[RecordColumnEnum.PubVersion] = MRO_CONTEXT.CurrentPublication.PublisherVersion; 
                m_Record[RecordColumnEnum.Customer] = MRO_CONTEXT.CurrentPublication.Customer;
                m_Record[RecordColumnEnum.Model] = MRO_CONTEXT.CurrentPublication.Model;
                
                if (MRO_CONTEXT.CurrentMroManual != null)
                {
                    m_Record[RecordColumnEnum.Manual] = MRO_CONTEXT.CurrentMroManual.Type;
                    m_Record[RecordColumnEnum.ManualRevDate] = MRO_CONTEXT.CurrentMroManual.RevDate;
                }
            }
            
            // Screen and language details are copied as text from the DCF.
            m_Record[RecordColumnEnum.ScreenIndex] = m_RefDCF.ScreenIndex.ToString(); 
            m_Record[RecordColumnEnum.ScreenDpi] = m_RefDCF.ScreenDpi.ToString();
            m_Record[RecordColumnEnum.ScreenResolution] = m_RefDCF.ScreenResolution;
            m_Record[RecordColumnEnum.ScreenOrientation] = m_RefDCF.ScreenOrientation;
            m_Record[RecordColumnEnum.DeviceLanguage] = m_RefDCF.DeviceLanguage;
            m_Record[RecordColumnEnum.AppVersion] = RecordsetMasterPage.AppVersionIdent; 

            if (MRO_CONTEXT.CurrentPublication != null)
                m_Record[RecordColumnEnum.DbCategory] = MRO_CONTEXT.CurrentPublication.Category.ToString(); 

                
            return true;
        }
    }

}
