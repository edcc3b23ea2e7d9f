/*
 * Keeps a SQLite task table (TASKLIST) in which each row is one chunk of one file to download,
 * holding the ready-built request frame, its status and its received size.
 * CreateDowloadTaskDbFromCatalog reads a catalog database, skips files already present at the
 * right size, splits the rest into chunks of MCMManagement.CHUNKSIZE and inserts a row per chunk.
 * GetUnprocessDownloads hands back rows not yet at status 200, and UpdateStatus records each
 * result. GetChunkErrorList and ResetInvalidChunkTasks queue bad chunks again, while GetChunksList
 * groups rows per file so MergeChunks can assemble the files and empty the table. All static
 * methods share one static connection that OpenTaskDbConnection opens lazily, creating the table
 * on first use; static counters describe the last catalog build.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data;
using TALLEDOR.WRTL;

namespace MCMV2
{
    public class MCM_DownloadTask
    {
        /// <summary>
        /// Shared by every static method. OpenTaskDbConnection creates or reopens it, and
        /// CloseTaskDBConnection disposes it and sets it back to null.
        /// </summary>
        private static SqliteConnection m_TaskDbConnection = null;

        public  static List<string> PubID_error = new List<string>();
        /// <summary>
        /// These totals are set to zero at the start of CreateDowloadTaskDbFromCatalog and filled
        /// during its loop. NbFilesInCatalog counts every catalog row read. NbFileToBeDownloaded
        /// counts only the rows whose destination file is missing or has a different size.
        /// </summary>
        public static int    NbFilesInCatalog                  = 0;
        public static int    NbFileToBeDownloaded              = 0;
        /// <summary>
        /// Sum of the sizes of the chunks that still have to be fetched, plus the size of the
        /// largest file needing download, which is added once after the loop.
        /// </summary>
        public static long   DownloadTotalSize                 = 0;
        public static long   DataDownloadTotalSize             = 0; 
        /// <summary>
        /// The per-type totals add the whole catalog size of each file needing download, even when
        /// some of its chunks are already present in TMPDir.
        /// </summary>
        public static long   DocumentsDownloadTotalSize        = 0; 
        public static long   TR_TNDownloadTotalSize            = 0;
        public static long   EODownloadTotalSize               = 0;

        /// <summary>
        /// This value is both the row key used by UPDATE and the file name of the chunk under the
        /// temporary directory. DeletePublicationByID, CleanTmpDir and the catalog build all locate
        /// chunk files by it.
        /// </summary>
        public readonly string  TaskDescription                = "";
        /// <summary>
        /// 0 means pending and 200 means received; GetUnprocessDownloads skips only the rows at
        /// 200. The reader constructor sets -1 when the row cannot be loaded, which makes isValid
        /// false.
        /// </summary>
        public          int     StatusCode                     = 0;
        public          int     Size                           = 0;

        /// <summary>
        /// Cache for EncodedRequestBody. The reader constructor fills it directly with the stored
        /// bytes and marks it done, so those bytes are never encoded a second time.
        /// </summary>
        private  bool           encodingDone                   = false;
        private  byte[]         encodeData                     = null;

        private string          m_URL                          = "";
        /// <summary>
        /// For tasks built from a database row, this holds the already-encoded bytes read from the
        /// row, not the raw request frame.
        /// </summary>
        public  byte[]          m_RequestBody                  = null;
        private bool            m_zip                          = false;
        private string          m_taskType;
        private int             m_segIndex;
        private int             m_fileId;
        private int             m_pubId;
        private int             m_sizeExpected;
        private int             m_segSize;

        private string m_finalFileName = "";
        private string m_destPath      = "";
        private string m_elemtype      = ""; 

        /// <summary>
        /// All three parts must hold; the reader constructor's failure path breaks each of them, so
        /// rows that fail to load count as invalid.
        /// </summary>
        public bool isValid    
        {
            get { return ((TaskDescription != "") && (StatusCode >= 0) && (m_RequestBody != null) ); }
        }
        /// <summary>
        /// Encodes m_RequestBody on the first read only; later reads return the same cached array.
        /// </summary>
        public byte[] EncodedRequestBody 
        {
            get { 
                if (!encodingDone) {
                    encodeData  = RequestManager.base64_encode(m_RequestBody);
                }
                encodingDone  = true;
                return encodeData;
            }
        }

        #region -------------------------------------------------------------------- CONSTRUCTOR -------------------------------------------------------------------
        /// <summary>
        /// Size starts at 0, meaning nothing has been received yet. i_statusCode is 0 for a pending
        /// chunk, or 200 when the catalog build finds the chunk file already present.
        /// </summary>
        public MCM_DownloadTask(string i_url, byte[] i_Request, bool i_zip,
                                string i_taskDescription, string i_taskType, int i_segIndex,
                                int i_fileId, int i_pubId, string i_finalFileName, string i_destPath,
                                int i_statusCode,int i_sizeExpected, int i_segSize, string i_elemtype)
        {
            TaskDescription      = i_taskDescription;
            m_RequestBody        = i_Request;
            StatusCode           = i_statusCode;
            m_URL                = i_url;
            m_zip                = i_zip;

            m_taskType           = i_taskType;
            m_segIndex           = i_segIndex;
            m_fileId             = i_fileId;
            m_pubId              = i_pubId;

            m_finalFileName     = i_finalFileName;
            m_destPath          = i_destPath;
            m_sizeExpected      = i_sizeExpected;
            m_segSize           = i_segSize;
            m_elemtype          = i_elemtype;

            Size                 = 0;
        }

        /// <summary>
        /// Loads only what is needed to resend a request: the description, the status and the
        /// stored encoded body. The URL, zip flag, chunk indices and paths stay at their defaults.
        /// </summary>
        public MCM_DownloadTask(SqliteDataReader i_Reader)
        {
            try
            {
                TaskDescription       = i_Reader["TaskDescription"].ToString();
                StatusCode            = i_Reader.GetInt32(i_Reader.GetOrdinal("StatusCode"));
                // The column holds the base64 output that AddDownloadTaskInDB wrote, so the raw
                // field and the cache point to the same bytes.
                encodeData            = (byte[]) i_Reader["encodedRequestBody"];
                encodingDone          = true;
                m_RequestBody        = encodeData;
            }
            catch
            {
                // A missing column or a failed cast lands here. The empty description and null
                // body make isValid false, so GetUnprocessDownloads drops the row.
                TaskDescription      = "";
                StatusCode            = -1;
                m_RequestBody        = null;
            }
        }
        #endregion
        #region -------------------------------------------------------------------- Task Definition & Management  ---------------------------------------------------
        /// <summary>
        /// Inserts this task as one TASKLIST row on the shared connection. During
        /// CreateDowloadTaskDbFromCatalog that connection has its transaction open, so the insert
        /// is only committed with the rest of the batch. Failures are logged and never reported to
        /// the caller.
        /// </summary>
        public void AddDownloadTaskInDB()
        {
            if (!OpenTaskDbConnection()) { return; }
            try
            {
                using (SqliteCommand TaskCommand = new SqliteCommand(m_TaskDbConnection))
                {
                    TaskCommand.CommandText = "INSERT INTO [TASKLIST] (url,encodedRequestBody,zip,TaskDescription,TaskType,SegIndex,FileId,PubId,FinalFilename,DestPath,StatusCode,SizeExpected,Size,SegSize, ElemType) " +
                                                                 "VALUES (@url,@encodedRequestBody,@zip,@TaskDescription,@TaskType,@SegIndex,@FileId,@PubId,@FinalFilename,@DestPath,@StatusCode,@SizeExpected,@Size,@SegSize,@ElemType)";
                    TaskCommand.Parameters.AddWithValue("@url", m_URL);
                    TaskCommand.Parameters.AddWithValue("@encodedRequestBody", EncodedRequestBody);
                    // The zip flag is stored as the text "TRUE" or "FALSE", to match the TEXT
                    // column.
                    TaskCommand.Parameters.AddWithValue("@zip", (m_zip? "TRUE":"FALSE"));
                    TaskCommand.Parameters.AddWithValue("@TaskDescription", TaskDescription);
                    TaskCommand.Parameters.AddWithValue("@TaskType", m_taskType);
                    TaskCommand.Parameters.AddWithValue("@SegIndex", m_segIndex);
                    TaskCommand.Parameters.AddWithValue("@FileId", m_fileId);
                    TaskCommand.Parameters.AddWithValue("@PubId", m_pubId);
                    TaskCommand.Parameters.AddWithValue("@SizeExpected", m_sizeExpected);
                    TaskCommand.Parameters.AddWithValue("@SegSize", m_segSize);
                    TaskCommand.Parameters.AddWithValue("@Size", Size);
                    TaskCommand.Parameters.AddWithValue("@StatusCode", StatusCode);
                    TaskCommand.Parameters.AddWithValue("@FinalFilename", m_finalFileName);
                    TaskCommand.Parameters.AddWithValue("@DestPath", m_destPath);
                    TaskCommand.Parameters.AddWithValue("@ElemType", m_elemtype);

                    if (TaskCommand.ExecuteNonQuery() == 0)
                    {
                        WTrace.ERROR("MCM_DownloadTask::AddDownloadTask ","Task [" + TaskDescription + "] DB Insertion Failed");
                    }
                }
            }
            catch (Exception e)
            {
                WTrace.ERROR("MCM_DownloadTasks::AddDownloadTaskInDB","Exception [" + e.Message  + "]");
            }
        }
        /// <summary>
        /// Returns true when a row with this description exists, even if no update is made. Returns
        /// false when the row is missing, the connection fails or SQL throws. A row already at 200
        /// is overwritten only by a new 200 with a positive size that differs from the old one.
        /// Example: old 200/1000 and new 500/0 leaves the row unchanged. Any row not at 200 takes
        /// whatever code and size are given.
        /// </summary>
        public static bool UpdateStatus(string i_Description, int i_Code, int i_Size) {
            if (!OpenTaskDbConnection()) { return false; }

            bool retval = false;
            try
            {
                int OldSTatus = -1;
                int OldSize   = -1;

                using (SqliteCommand Update_Select = new SqliteCommand("SELECT StatusCode, Size FROM TASKLIST WHERE TaskDescription=@TaskDescription", m_TaskDbConnection))
                {
                    Update_Select.Parameters.AddWithValue("@TaskDescription", i_Description);
                    using (SqliteDataReader treader = Update_Select.ExecuteReader())
                    {
                        if (treader.Read())
                        {
                            OldSTatus  = treader.GetInt32(treader.GetOrdinal("StatusCode"));
                            OldSize    = treader.GetInt32(treader.GetOrdinal("Size"));
                            retval = true;
                        }
                        // The reader must be closed before the UPDATE runs on the same connection.
                        treader.Close();
                    }

                    if (retval) {
                        if ( (OldSTatus != 200) || ((i_Code == 200) && (i_Size > 0) && (OldSize != i_Size) )){
                            // The UPDATE matches on the description, so any duplicate rows with
                            // this description all change, while the check above looked only at
                            // the first one.
                            using (SqliteCommand Update_Command = new SqliteCommand("UPDATE TASKLIST SET StatusCode=@StatusCode, Size=@Size WHERE TaskDescription=@TaskDescription", m_TaskDbConnection))
                            {
                              
                               Update_Command.Parameters.AddWithValue("@Size", i_Size);
                               Update_Command.Parameters.AddWithValue("@StatusCode", i_Code);
                               Update_Command.Parameters.AddWithValue("@TaskDescription", i_Description);

                               Update_Command.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// For each row of the publication, deletes the chunk file named after its TaskDescription
        /// under tmpdir, then deletes the rows themselves. Every exception is swallowed, so the
        /// caller cannot tell whether the rows or files were removed.
        /// </summary>
        public static void DeletePublicationByID(string pubid, string tmpdir) {
            if (!OpenTaskDbConnection()) { return; }
            try
            {
                SqliteCommand Update_Select = new SqliteCommand("select * FROM TASKLIST WHERE PubId=@PubId", m_TaskDbConnection);
                Update_Select.Parameters.AddWithValue("@PubId", pubid);
                SqliteDataReader treader = Update_Select.ExecuteReader();

                while (treader.Read()) {
                    string taskname = treader["TaskDescription"].ToString();
                    string path = Path.Combine(tmpdir, taskname);
                    if (File.Exists(path)) {
                        File.Delete(path);
                    }
                }

                // The reader is closed before the DELETE runs on the same connection.
                treader.Close();
                SqliteCommand Update_Command = new SqliteCommand("DELETE FROM TASKLIST WHERE PubId=@PubId", m_TaskDbConnection);
                Update_Command.Parameters.AddWithValue("@PubId", pubid);

                Update_Command.ExecuteNonQuery();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Building a FileInfo checks only the path's form and length; nothing on disk is touched
        /// and existence is not required. PathTooLongException maps to PATH_TOOLONG,
        /// ArgumentException and NotSupportedException map to INVALID_PATHNAME, and any other
        /// exception goes to the caller.
        /// </summary>
        private static MCM_ERROR_TYPE validateFileName(String filename)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(filename);
                return MCM_ERROR_TYPE.NO_ERROR;


            }
            catch (PathTooLongException pathTooLongException_1)
            {
                WTrace.ERROR("validateFileName", pathTooLongException_1.Message);
                return MCM_ERROR_TYPE.PATH_TOOLONG;
            }
            catch (ArgumentException argumentException_1)
            {
                WTrace.ERROR("validateFileName", argumentException_1.Message);
                return MCM_ERROR_TYPE.INVALID_PATHNAME;
            }
            catch (NotSupportedException notSupportedException_1)
            {
                WTrace.ERROR("validateFileName", notSupportedException_1.Message);
                return MCM_ERROR_TYPE.INVALID_PATHNAME;
            }

           
        }

        /// <summary>
        /// Compares both absolute paths with an ordinal, case-sensitive prefix test; an empty base
        /// means the current directory. The trailing separator stops a sibling from passing.
        /// Example: root "/d/tmp" becomes "/d/tmp/", so "/d/tmp2/x" fails while "/d/tmp/x" passes.
        /// The base folder itself also fails, because its full path lacks the trailing separator.
        /// </summary>
        private static bool IsInsideFolder(string i_BaseDir, string i_Path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(i_BaseDir) ? "." : i_BaseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(i_Path);
            return full.StartsWith(root, StringComparison.Ordinal);
        }

        /// <summary>
        /// Deletes any existing catalog file, then recreates it with an empty Catalog table whose
        /// columns are the ones CreateDowloadTaskDbFromCatalog reads. Errors are only logged.
        /// </summary>
        public static void ResetCatalog(string i_CatalogPath)
        {
            try
            {
                if (File.Exists(i_CatalogPath))
                {
                    File.Delete(i_CatalogPath);
                }

                using (SqliteConnection CatalogConnection = new SqliteConnection("Data Source=" + i_CatalogPath)) {
                    CatalogConnection.Open();
                    using (SqliteCommand CatalogCommand = new SqliteCommand("create table 'Catalog'(idPub int, name text, relativepath text, sizebyte int, elemtype text)", CatalogConnection)) {
                        CatalogCommand.ExecuteNonQuery();
                    }
                    CatalogConnection.Close();
                }
            }
            catch (Exception e)
            {
                WTrace.ERROR("ResetCatalog ==> EXCEPTION [" + e.Message + "]", "");
            }
        }

        /// <summary>
        /// Rebuilds the task table from the catalog and returns NO_ERROR or the first error met. On
        /// any error return inside the loop, the transaction is rolled back and the shared
        /// connection closed, so no partial task list is kept. Chunk files already in TMPDir are
        /// reused where their length allows.
        /// </summary>
        public static MCM_ERROR_TYPE CreateDowloadTaskDbFromCatalog(string i_CatalogPath)
        {
            // Returning here happens before the counters are reset, so totals from the previous
            // build stay visible.
            if (!File.Exists(i_CatalogPath)) { return MCM_ERROR_TYPE.SUPER_CATALOG_ACCESS; }
            NbFileToBeDownloaded       = 0;
            DownloadTotalSize          = 0;
            NbFilesInCatalog           = 0;
            DataDownloadTotalSize      = 0; 
            DocumentsDownloadTotalSize = 0; 
            TR_TNDownloadTotalSize     = 0;   
            EODownloadTotalSize        = 0;
            long TailleMax = 0;

            WTrace.LOG("DownloadTask Catalog Creation ==> START", "");
            try
            {
                // Deleting the task database file first means every build starts from an empty
                // table.
                if (!ResetDownloadTaskDB()) { return MCM_ERROR_TYPE.SUPER_CATALOG_ACCESS; }
                if (!OpenTaskDbConnection()) { return MCM_ERROR_TYPE.SUPER_CATALOG_ACCESS; }

                // All inserts below go into this one transaction and are committed together after
                // the whole catalog has been read.
                SqliteTransaction queryTransaction = m_TaskDbConnection.BeginTransaction();
                
                using (SqliteConnection CatalogConnection = new SqliteConnection("Data Source=" + i_CatalogPath))
                {
                    CatalogConnection.Open();

                    // DISTINCT removes only rows that are identical in all five columns.
                    using (SqliteCommand CatalogCommand = new SqliteCommand("SELECT DISTINCT idPub, name, relativepath, sizebyte, elemtype FROM Catalog", CatalogConnection))
                    {
                        using (SqliteDataReader Reader = CatalogCommand.ExecuteReader())
                        {
                            while (Reader.Read())
                            {
                                // The counter also gives the zero-based position of the row,
                                // NbFilesInCatalog-1, which is used as the FileId and inside
                                // taskId.
                                NbFilesInCatalog++;

                                long FileSize   = Reader.GetInt64(Reader.GetOrdinal("sizebyte"));
                                long ChunkSize  = MCMManagement.CHUNKSIZE;

                                string fileName = Reader["name"].ToString();
                                int pubId       = Reader.GetInt32(Reader.GetOrdinal("idPub"));
                                string fileType = Reader["elemtype"].ToString();
                                string baseDestPath;

                                // The element type selects the destination root. An unknown type
                                // aborts the whole build with SUPER_CATALOG_ACCESS.
                                switch(fileType) {
                                    case "DATA"      : baseDestPath = MCMDirectory.DataDir; break;
                                    case "DOCUMENTS" : baseDestPath = MCMDirectory.DocumentDir; break;
                                    case "TR_TN"     : baseDestPath = MCMDirectory.TRTNDir; break;
                                    case "EO"        : baseDestPath = MCMDirectory.EODir; break;
                                    default          :
                                        Reader.Close();
                                        CatalogConnection.Close();
                                        queryTransaction.Rollback();
                                        m_TaskDbConnection.Close();                      
                                        return MCM_ERROR_TYPE.SUPER_CATALOG_ACCESS;
                                }

                                string relativePath = Reader["relativepath"].ToString();
                                string finalPath    = relativePath;

                                // Drops everything up to and including the first '/', and a bare
                                // type name becomes empty. Examples: "DATA/maps/a" becomes
                                // "maps/a", "DATA" becomes "", and "misc" stays "misc".
                                int f = finalPath.IndexOf('/');
                                if (f != -1) {
                                    finalPath = finalPath.Substring(f+1);
                                } else if (finalPath == "DOCUMENTS" || finalPath == "DATA" || finalPath == "TR_TN" || finalPath == "EO") {
                                    finalPath = "";
                                }

                                // Path.Combine discards earlier parts when a later part is rooted,
                                // and ".." segments pass through. The containment check below
                                // therefore rejects any name that resolves outside baseDestPath.
                                string finalFilename = Path.Combine(baseDestPath, finalPath, fileName);

                                MCM_ERROR_TYPE fileNameValidationResult = validateFileName(finalFilename);
                                if ((fileNameValidationResult == MCM_ERROR_TYPE.NO_ERROR) && !IsInsideFolder(baseDestPath, finalFilename))
                                {
                                    fileNameValidationResult = MCM_ERROR_TYPE.INVALID_PATHNAME;
                                }
                                if (fileNameValidationResult != MCM_ERROR_TYPE.NO_ERROR)
                                {
                                    WTrace.ERROR("DownloadTask Catalog Creation ==> File error " + finalFilename, "");
                                    Reader.Close();
                                    CatalogConnection.Close();
                                    queryTransaction.Rollback();
                                    m_TaskDbConnection.Close();
                                    return fileNameValidationResult;
                                }


                                // A file already on disk at the catalog size counts as done: it
                                // gets no tasks, adds nothing to the totals and is not counted in
                                // NbFileToBeDownloaded. A file of any other size is deleted, and a
                                // failed delete aborts with FILE_DELETED.
                                if (File.Exists(finalFilename))
                                { 
                                    FileInfo fileInfo = new FileInfo(finalFilename); 
                                    if (fileInfo.Length == FileSize) { continue; } 
                                    try { File.Delete(finalFilename); }
                                    catch (Exception) { Reader.Close(); CatalogConnection.Close(); queryTransaction.Rollback(); m_TaskDbConnection.Close(); return MCM_ERROR_TYPE.FILE_DELETED; }
                                }


                                switch(fileType) {
                                    case "DATA"      : DataDownloadTotalSize += FileSize; break;
                                    case "DOCUMENTS" : DocumentsDownloadTotalSize += FileSize; break;
                                    case "TR_TN"     : TR_TNDownloadTotalSize += FileSize; break;
                                    case "EO"        : EODownloadTotalSize += FileSize; break;
                                }

                                // Keeps the largest size among files needing download; it is added
                                // to DownloadTotalSize after the commit.
                                if (FileSize > TailleMax)               TailleMax = FileSize;

                                // The chunk index is appended to form each task key. Example: name
                                // "a.bin", pub 12, fourth catalog row, chunk 0 gives
                                // "a.bin_12_3_0".
                                string taskId = fileName+"_"+pubId+"_"+(NbFilesInCatalog-1).ToString()+"_";
                                bool isZip = false;
                                byte[] requestBody   = null;

                                int chunkIndex = 0;
                                // One task per chunk. With a chunk size of 1000 and a file of
                                // 2500, the loop makes chunks 0, 1 and 2 with expected sizes 1000,
                                // 1000 and 500, and FileSize ends at -500. A zero-size file makes
                                // no tasks but is still counted in NbFileToBeDownloaded.
                                while (FileSize > 0) {
                                    long ChunkExpectedSize = FileSize;
                                    if (FileSize >= ChunkSize) { ChunkExpectedSize = ChunkSize; }

                                    Trame        request      = new Trame();
                                    // export_trame writes the frame into this 4096-byte buffer and
                                    // returns its length, which build_header then uses.
                                    byte[]       trameBytes   = new byte[4096];

                                    // The request always passes the full ChunkSize as the segment
                                    // size, even for a shorter last chunk; the expected size is
                                    // stored separately in the task row.
                                    requestBody    = RequestManager.BuildRequestForm("FILE" ,isZip, fileName, relativePath, pubId, (NbFilesInCatalog-1),chunkIndex, (int)ChunkSize);
                                    request.add_object_to_trame(Trame.REQUEST, 0, requestBody, requestBody.Length);
                                    int length = request.export_trame(trameBytes);
                                    trameBytes = RequestManager.build_header(trameBytes, length);

                                    // The task stores finalPath relative to the type directory,
                                    // not baseDestPath, together with the element type.
                                    MCM_DownloadTask TaskDownload = new MCM_DownloadTask(MCMManagement.MCMUrl, trameBytes, isZip, (taskId + chunkIndex.ToString()), "FILE", chunkIndex, (NbFilesInCatalog-1), pubId, fileName, finalPath,0, (int)ChunkExpectedSize, (int)ChunkSize, fileType);
                                    // The chunk's temporary file is named by the task key and must
                                    // stay inside TMPDir, checked the same way as the destination
                                    // path.
                                    string DestFullPath       = Path.Combine(MCMDirectory.TMPDir, (taskId + chunkIndex.ToString()));
                                    MCM_ERROR_TYPE path_valid = validateFileName(DestFullPath);
                                    if ((path_valid == MCM_ERROR_TYPE.NO_ERROR) && !IsInsideFolder(MCMDirectory.TMPDir, DestFullPath))
                                    {
                                        path_valid = MCM_ERROR_TYPE.INVALID_PATHNAME;
                                    }
                                    if (path_valid != MCM_ERROR_TYPE.NO_ERROR)
                                    {
                                        WTrace.ERROR("DownloadTask Catalog Creation ==> File error " + DestFullPath, "");
                                        Reader.Close();
                                        CatalogConnection.Close();
                                        queryTransaction.Rollback();
                                        m_TaskDbConnection.Close();
                                        return path_valid;
                                    }
                                    // No chunk file: the chunk is queued and counted in
                                    // DownloadTotalSize. A file longer than expected: the row is
                                    // inserted already at 200 with the expected size and is not
                                    // counted. Otherwise the file is deleted and the chunk queued
                                    // again.
                                    if (!File.Exists(DestFullPath))
                                    {
                                        if (FileSize > ChunkSize) { DownloadTotalSize += ChunkSize; } 
                                        else                      { DownloadTotalSize += FileSize;  }
                                        TaskDownload.AddDownloadTaskInDB();                       
                                    }
                                    else
                                    {
                                        FileInfo fileInfo = new FileInfo(DestFullPath);
                                        if (fileInfo.Length > ChunkExpectedSize)
                                        {
                                            TaskDownload.StatusCode = 200;
                                            TaskDownload.Size       = (int)ChunkExpectedSize;
                                            TaskDownload.AddDownloadTaskInDB();
                                        }
                                        else
                                        {
                                            File.Delete(DestFullPath);
                                            if (FileSize > ChunkSize) { DownloadTotalSize += ChunkSize; } 
                                            else                      { DownloadTotalSize += FileSize;  }
                                            TaskDownload.AddDownloadTaskInDB();
                                        }
                                    }

                                    chunkIndex += 1; 
                                    FileSize   -= ChunkSize;
                                }

                                // Counts files, not chunks.
                                NbFileToBeDownloaded += 1;

                            }
                            Reader.Close();
                        }
                    }

                    CatalogConnection.Close();
                }

                // Nothing reaches the table until this commit; an exception before it skips the
                // commit.
                queryTransaction.Commit();


                 switch (NbFileToBeDownloaded)
                 {
                     case 0:
                         WTrace.LOG("DownloadTask Catalog Creation ==> DONE -  Publication list is up to date", "");
                         break;
                     case 1:
                         WTrace.LOG("DownloadTask Catalog Creation ==> DONE -  [1] Downloadtask created", "");
                         break;
                     default:
                         WTrace.LOG("DownloadTask Catalog Creation ==> DONE -  [" + NbFileToBeDownloaded.ToString() + "] Downloadtasks created", "");
                         break;
                 }

                

                // TailleMax is added on top of the chunk sum; for example, chunks totalling 2500
                // with a largest file of 2500 give 5000.
                DownloadTotalSize += TailleMax;
            }
            catch (Exception e)
            {
                // Any exception, including failures from file access, reports SUPER_CATALOG_ACCESS
                // with the file counts and the overall total set to zero.
                NbFileToBeDownloaded = 0;
                DownloadTotalSize    = 0;
                NbFilesInCatalog     = 0;

                WTrace.ERROR("DownloadTask Catalog Creation ==> EXCEPTION [" + e.Message + "]", "");
                return MCM_ERROR_TYPE.SUPER_CATALOG_ACCESS;
            }
            return MCM_ERROR_TYPE.NO_ERROR;
        }

        /// <summary>
        /// Clears the list first, so a failed connection leaves it empty. Selects rows with a
        /// nonzero received size that differs from SizeExpected, and keeps those whose isReady is
        /// false. Query errors are not caught here and reach the caller.
        /// </summary>
        public static void GetChunkErrorList(List<MCM_ChunkStatusClass> i_ChunkInErrorList)
        {
            i_ChunkInErrorList.Clear();

            if (!OpenTaskDbConnection()) { return; }
            using (SqliteCommand Task_Command = new SqliteCommand(m_TaskDbConnection))
            {
                Task_Command.CommandText = "SELECT *FROM TASKLIST where sizeExpected <> Size and Size > 0";
                using (SqliteDataReader reader = Task_Command.ExecuteReader()) {
                    while (reader.Read())
                    {
                        MCM_ChunkStatusClass ChunkStaus = new MCM_ChunkStatusClass(reader);
                        if (!ChunkStaus.isReady)
                        {
                            i_ChunkInErrorList.Add(ChunkStaus);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups every row by FileFullPath into one of two dictionaries, chosen by isAvionicsDb.
        /// The first chunk of a path creates the entry and later chunks are added with AddChunk.
        /// Returns false when the connection fails or the table is empty, leaving both dictionaries
        /// cleared.
        /// </summary>
        public static bool GetChunksList(Dictionary<string, MCM_FileStatusClass> i_AvionicsCatalog, Dictionary<string, MCM_FileStatusClass> i_FileChunkCatalog)
        {
            i_AvionicsCatalog.Clear();
            i_FileChunkCatalog.Clear();

            if (!OpenTaskDbConnection()) { return false; }
            List<MCM_ChunkStatusClass> Tasks = new List<MCM_ChunkStatusClass>();
            using (SqliteCommand Task_Command = new SqliteCommand(m_TaskDbConnection))
            {
                // The ORDER BY delivers rows with the same DestPath and FinalFilename in ascending
                // SegIndex.
                Task_Command.CommandText = "SELECT * FROM TASKLIST  ORDER BY DestPath,FinalFilename,SegIndex";
                using (SqliteDataReader reader = Task_Command.ExecuteReader())
                {
                     while (reader.Read())
                     {
                         MCM_ChunkStatusClass ChunkStaus = new MCM_ChunkStatusClass(reader);
                         Tasks.Add(ChunkStaus);
                     }
                }
            }
            if (Tasks.Count == 0) { return false; }
            foreach (MCM_ChunkStatusClass chunk in Tasks)
            {
                Dictionary<string, MCM_FileStatusClass> fileStatuses;
                if (chunk.isAvionicsDb) { fileStatuses = i_AvionicsCatalog; }
                else { fileStatuses = i_FileChunkCatalog; }

                if (!fileStatuses.ContainsKey(chunk.FileFullPath))
                {
                    fileStatuses.Add(chunk.FileFullPath, new MCM_FileStatusClass(chunk));
                }
                else
                {
                    fileStatuses[chunk.FileFullPath].AddChunk(chunk);
                }
            }

            return true;
        }

        /// <summary>
        /// For each chunk, deletes its temporary file and sets its row back to status 0 and size 0,
        /// so GetUnprocessDownloads returns it again. Any exception returns false, even if earlier
        /// chunks were already reset.
        /// </summary>
        public static bool ResetInvalidChunkTasks(List<MCM_ChunkStatusClass> i_ChunkErrorList)
        {
            if (!OpenTaskDbConnection()) { return false; }
            try
            {
                using (SqliteCommand Task_Command = new SqliteCommand(m_TaskDbConnection))
                {
                    Task_Command.CommandText = "UPDATE TASKLIST SET StatusCode=0, Size=0 WHERE TaskDescription=@TaskDescription";
                    // The parameter is added once and only its value changes per chunk, so a
                    // single command serves the whole list.
                    Task_Command.Parameters.Add("TaskDescription", DbType.String);

                    foreach (MCM_ChunkStatusClass chunk in i_ChunkErrorList)
                    {
                        if (File.Exists(chunk.ChunkFullPath))
                        {
                            File.Delete(chunk.ChunkFullPath);
                        }

                        Task_Command.Parameters["TaskDescription"].Value = chunk.TaskDescription;
                        Task_Command.ExecuteNonQuery();
                    }
                    return true;
                }
            }
            catch {
                return false; 
            }
        }
        /// <summary>
        /// Works only in foreground mode, and returns true at once when both dictionaries are
        /// empty. Regular files are merged before the avionics ones. The first merge failure
        /// returns false before the final DELETE, so the task rows remain. Only when every merge
        /// succeeds is TASKLIST emptied.
        /// </summary>
        public static bool MergeChunks(Dictionary<string, MCM_FileStatusClass> i_AvionicsCatalog, Dictionary<string, MCM_FileStatusClass> i_FileChunksCatalog)
        {
            if (!MCMManagement.ForegroundMode) { return false; }
            if ((i_AvionicsCatalog.Count == 0) && (i_FileChunksCatalog.Count == 0)) { return true; }

            if (!OpenTaskDbConnection()) { return false; }
            try
            {

                int m = 0;
                foreach (string fileFullPath in i_FileChunksCatalog.Keys)
                {
                    if (!i_FileChunksCatalog[fileFullPath].MergeChunks()) { return false; }
                    // Forces a collection before the 1st, 6th, 11th file and so on, since m starts
                    // at 0.
                    if (m % 5 == 0) {
                        WGC.Collect();
                    }
                    m++;
                }

                foreach (string fileFullPath in i_AvionicsCatalog.Keys)
                {
                    if (!i_AvionicsCatalog[fileFullPath].MergeChunks()) { return false; }
                }

                using (SqliteCommand Task_Command = new SqliteCommand(m_TaskDbConnection))
                {
                    Task_Command.CommandText = "DELETE FROM TASKLIST";
                    Task_Command.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception e)
            {
                WTrace.ERROR("buildFiles", e.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns every row whose status is not 200, including failed status codes, and drops rows
        /// that fail to load. A connection or query failure returns an empty list.
        /// </summary>
        public static List<MCM_DownloadTask> GetUnprocessDownloads()
        {
            if (!OpenTaskDbConnection()) { return new List<MCM_DownloadTask>(); }

            try
            {
                List<MCM_DownloadTask> TaskList = new List<MCM_DownloadTask>();
                using (SqliteCommand Task_Command = new SqliteCommand("SELECT * FROM TASKLIST WHERE StatusCode <> 200", m_TaskDbConnection)) {
                    using (SqliteDataReader reader = Task_Command.ExecuteReader()) {
                        while (reader.Read()) {
                            MCM_DownloadTask Task = new MCM_DownloadTask(reader);
                            if (Task.isValid) {
                               TaskList.Add(Task);
                            }
                        }
                        reader.Close();
                        return TaskList;
                    }
                }
            }
            catch
            {
               return new List<MCM_DownloadTask>();
            }

        }

        #endregion

        #region ------------------------------------------------------------------------ PROGRESSBAR -------------------------------------------------------------------

        /// <summary>
        /// Progress figures: entries counts all rows, while processed counts every row whose status
        /// is not 0, failed ones included. Both sizes sum SizeExpected, over rows at 200 or over
        /// all rows.
        /// </summary>
        public static int  getNbTotalEntries()        { return GetTaskCount(""); }            
        public static long getProceededFilesSize()    { return GetFilesSize("StatusCode = 200"); }
        public static long getTotalFilesSize()        { return GetFilesSize(""); }            
        public static int  getNbEntriesProcessed()    { return GetTaskCount("StatusCode <> 0"); }    
        #endregion

        #region ------------------------------------------------------------------------ CLEAN UP ----------------------------------------------------------------------

        /// <summary>
        /// Deletes every file in TMPDir whose name is not the TaskDescription of some row. Nothing
        /// is deleted when the database cannot be opened. A failed delete is logged and the loop
        /// goes on.
        /// </summary>
        public static void CleanTmpDir()
        {
            if (!OpenTaskDbConnection()) { return; }

            List<string> chunkNames = new List<string>();
            using (SqliteCommand Task_Command = new SqliteCommand("SELECT TaskDescription FROM TASKLIST", m_TaskDbConnection))
            {
                using (SqliteDataReader reader = Task_Command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        chunkNames.Add(reader.GetString(0));
                    }
                    reader.Close();

                    foreach (string filepath in Directory.GetFiles(MCMDirectory.TMPDir))
                    {
                        if (!chunkNames.Contains(Path.GetFileName(filepath)))
                        {
                            try { File.Delete(filepath); }
                            catch (Exception  e) { WTrace.ERROR("delete file", e.Message);  }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Deletes every file in TMPDir, then closes and removes the task database; the next
        /// OpenTaskDbConnection creates an empty table. Delete errors are not caught here.
        /// </summary>
        public static void ResetAllFiles()
        {
            foreach (string filepath in Directory.GetFiles(MCMDirectory.TMPDir))
            {
               File.Delete(filepath);
            }
              CloseTaskDBConnection();
              ResetDownloadTaskDB();
        }

        #endregion

        #region ------------------------------------------------------------------------ UTILS ------------------------------------------------------------------------
        /// <summary>
        /// i_Criteria is appended as raw SQL text, and callers pass fixed strings. A
        /// SqliteException gives 0 while other exceptions propagate.
        /// </summary>
        static private int GetTaskCount(string i_Criteria = "")
        {
            if (!OpenTaskDbConnection()) { return 0; }
            try
            {
                string Cmd = "SELECT COUNT(*) FROM TASKLIST";
                if (i_Criteria != "") { Cmd += " WHERE " + i_Criteria; }

                using (SqliteCommand Task_Command = new SqliteCommand(Cmd, m_TaskDbConnection))
                {
                    return Convert.ToInt32(Task_Command.ExecuteScalar());
                }
            }
            catch (SqliteException e)
            {
                WTrace.ERROR("GetTaskCount", e.Message);
                return 0;
            }
        }
        /// <summary>
        /// SUM gives NULL when no row matches, which is mapped to 0 rather than passed to Convert.
        /// </summary>
        static private long GetFilesSize(string i_Criteria = "")
        {
            if (!OpenTaskDbConnection()) { return 0; }
            try
            {
                string Cmd = "SELECT SUM(SizeExpected) FROM TASKLIST";
                if (i_Criteria != "") { Cmd += "  WHERE " + i_Criteria; }

                using (SqliteCommand Task_Command = new SqliteCommand(Cmd, m_TaskDbConnection))
                {
                    object result = Task_Command.ExecuteScalar();
                    if (result.GetType() == typeof(DBNull)) { return 0; }
                    return Convert.ToInt64(result);
                }
            }
            catch (SqliteException e)
            {
                WTrace.ERROR("GetLastUrlConnection", e.Message);
                return 0;
            }
        }
        /// <summary>
        /// The file check comes first because opening a SQLite connection creates a missing file,
        /// together with the TASKLIST table. Reads the url of whichever row comes first; every row
        /// from one build gets MCMManagement.MCMUrl. Closes the shared connection before returning.
        /// </summary>
        static public string GetLastUrlConnection()
        {
            if (!File.Exists(MCMManagement.DownloadTaskDbFile)) { return ""; }
            if (!OpenTaskDbConnection()) { return ""; }
            try
            {
                string lastUrl = "";
                using (SqliteCommand Task_Command = new SqliteCommand("SELECT url FROM TASKLIST LIMIT 1", m_TaskDbConnection))
                {
                    using (SqliteDataReader reader = Task_Command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            lastUrl = reader["url"].ToString();
                        }
                        reader.Close();
                    }
                }

                CloseTaskDBConnection();
                return lastUrl;


            }
            catch (SqliteException e)
            {
                WTrace.ERROR("GetLastUrlConnection", e.Message);
                return "";
            }
        }
        /// <summary>
        /// SegSize is declared TEXT, so it is parsed; a value that does not parse leaves 0. The
        /// connection is closed on both paths.
        /// </summary>
        static public int GetLastChunkSizeConnection()
        {
            if (!File.Exists(MCMManagement.DownloadTaskDbFile)) { return 0; }
            if (!OpenTaskDbConnection()) { return 0; }
            try
            {
                int lastSegSize = 0;
                using (SqliteCommand Task_Command = new SqliteCommand("SELECT SegSize FROM TASKLIST LIMIT 1", m_TaskDbConnection))
                {
                    using (SqliteDataReader reader = Task_Command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            int.TryParse(reader["SegSize"].ToString(), out lastSegSize);
                        }
                        reader.Close();
                    }
                }

                CloseTaskDBConnection();
                return lastSegSize;


            }
            catch 
            {
                CloseTaskDBConnection();
                return 0;
            }
        }
        /// <summary>
        /// Closes the shared connection first so the file can be deleted. Returns true when there
        /// was no file, and false when the delete throws.
        /// </summary>
        static public bool ResetDownloadTaskDB()
        {
            CloseTaskDBConnection();
            if (File.Exists(MCMManagement.DownloadTaskDbFile))
            {
                try
                {
                    File.Delete(MCMManagement.DownloadTaskDbFile);
                    return true;
                }
                catch (Exception e)
                {
                    WTrace.ERROR("ResetDownloadTaskDB", e.Message);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Acts only while the database file exists; otherwise the connection object is kept, and
        /// OpenTaskDbConnection replaces it on its next call.
        /// </summary>
        static public void CloseTaskDBConnection()
        {
            if (File.Exists(MCMManagement.DownloadTaskDbFile))
            {
                if (m_TaskDbConnection != null)
                {
                    m_TaskDbConnection.Close();
                    m_TaskDbConnection.Dispose();
                    m_TaskDbConnection = null;
                }
            }
        }
        /// <summary>
        /// Makes a new connection object when the file is missing or none exists yet, reopens it
        /// when it is not open, and creates TASKLIST if absent. Every database method calls this
        /// first, so the first use creates the file and the table. Returns false, after logging, on
        /// any exception.
        /// </summary>
        static public bool OpenTaskDbConnection()
        {

            try
            {
                if ( (!File.Exists(MCMManagement.DownloadTaskDbFile)) || (m_TaskDbConnection == null)) {
                    m_TaskDbConnection = new SqliteConnection("Data Source=" + MCMManagement.DownloadTaskDbFile);
                }
                if (m_TaskDbConnection.State != ConnectionState.Open)
                {
                    if (m_TaskDbConnection.State != ConnectionState.Closed) {
                        m_TaskDbConnection.Close();
                    }
                    m_TaskDbConnection.Open();
                    using (SqliteCommand Task_Command = new SqliteCommand(m_TaskDbConnection))
                    {
                        Task_Command.CommandText = "CREATE TABLE IF NOT EXISTS TASKLIST (url TEXT, encodedRequestBody BLOB, zip TEXT, TaskDescription TEXT, TaskType STRING, SegIndex INTEGER, FileId INTEGER, PubId INTEGER, FinalFilename TEXT, DestPath TEXT, StatusCode INTEGER, SizeExpected INTEGER, Size INTEGER, SegSize TEXT,ElemType TEXT)";
                        Task_Command.ExecuteNonQuery();
                        Task_Command.Dispose();
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                WTrace.ERROR("MCM_DownloadTasks::OpenTaskDbConnection","Dowmload Tasks Database [" + MCMManagement.DownloadTaskDbFile + "] Acces Denied \n" + e.Message);
                return false;
            }
        }
        #endregion
    }
}
