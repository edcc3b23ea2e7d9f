/*
 * Rebuilds downloaded files from chunk files in the temporary folder, and keeps a SQLite queue of
 * status requests waiting to be sent. MCM_ChunkStatusClass reads one database row and derives the
 * chunk's temporary path and its final relative path; it decides once, in its constructor, whether
 * the chunk on disk is ready. MCM_FileStatusClass groups chunks that share one final path, in the
 * order they are added. Its MergeChunks appends part of each chunk into a folder chosen by element
 * type, and records the file being built in MCMManagement.CurrentBuildingFile while it works.
 * MCM_StatusClass stores request bodies in a STATUS table in status_list.db3 under the catalog
 * directory, sends them through RequestManager, and deletes a row only when the send returns a
 * non-null result.
 */
namespace MCMV2
{
    /// <summary>
    /// Holds one chunk row, with every column copied as a string. Readiness is computed once in the
    /// constructor and is never recomputed afterwards.
    /// </summary>
    public  class MCM_ChunkStatusClass
    {
        private bool m_IsReady = false;
        private string m_TaskDescription = "";
        private string m_RelativePath = "";
        private string m_FileName = "";
        private string m_FileFullPath = "";
        private string m_ChunkIndex = "";
        private string m_Size = "";
        private string m_ExpectedSize = "";
        private string m_StatusCode = "";
        /// <summary>
        /// Length in bytes of the chunk file as measured in the constructor, cast from the file
        /// length to int. It stays 0 when Size is not numeric or the file is absent.
        /// </summary>
        int m_FileSize = 0;
        private string m_ChunkFullPath = "";
        private string m_ElemType = "";


        public string TaskDescription
        {
            get { return m_TaskDescription; }
        }
        public string RelativePath
        {
            get { return m_RelativePath; }
        }
        public string FileName
        {
            get { return m_FileName; }
        }
        public string FileFullPath
        {
            get { return m_FileFullPath; }
        }
        public string ChunkIndex
        {
            get { return m_ChunkIndex; }
        }
        public string Size
        {
            get { return m_Size; }
        }
        public string ExpectedSize
        {
            get { return m_ExpectedSize; }
        }
        public string StatusCode
        {
            get { return m_StatusCode; }
        }
        public bool isReady
        {
            get { return m_IsReady; }
        }
        public string ChunkFullPath
        {
            get { return m_ChunkFullPath; }
        }
        public int FileSize
        {
            get { return m_FileSize; }
        }
        public string ElemType
        {
            get { return m_ElemType; }
        }
        /// <summary>
        /// Compares only the final file name, ignoring case and ignoring the folder. For example,
        /// 'a/AvionicsDb.xml' gives true.
        /// </summary>
        public bool isAvionicsDb
        {
            get { return (m_FileName.ToUpperInvariant() == "AVIONICSDB.XML"); }
        }

        /// <summary>
        /// Reads the columns TaskDescription, DestPath, FinalFilename, SegIndex, Size,
        /// SizeExpected, StatusCode and ElemType by name. A NULL database value turns into an empty
        /// string through ToString.
        /// </summary>
        public MCM_ChunkStatusClass(Mono.Data.Sqlite.SqliteDataReader i_Reader)
        {
            m_TaskDescription = i_Reader["TaskDescription"].ToString();
            // The chunk file lives in the temporary folder, named by its task description.
            // MergeChunks reads it from this path and checks that the path stays inside that
            // folder.
            m_ChunkFullPath = System.IO.Path.Combine(MCMDirectory.TMPDir, m_TaskDescription);

            m_RelativePath = i_Reader["DestPath"].ToString();
            m_FileName = i_Reader["FinalFilename"].ToString();
            // Builds the final path relative to the content folder that MergeChunks picks by
            // element type. For example, DestPath 'a/b' and FinalFilename 'x.pdf' give
            // 'a/b/x.pdf'.
            m_FileFullPath = System.IO.Path.Combine(m_RelativePath, m_FileName);
            m_ChunkIndex = i_Reader["SegIndex"].ToString();
            m_Size = i_Reader["Size"].ToString();
            m_ExpectedSize = i_Reader["SizeExpected"].ToString();
            m_StatusCode = i_Reader["StatusCode"].ToString();
            m_ElemType = i_Reader["ElemType"].ToString();

            int chunkSize = 0;
            // A Size that is not numeric, including the empty string produced by NULL, marks the
            // chunk not ready and leaves FileSize at 0.
            if (!int.TryParse(m_Size, out chunkSize)) { m_IsReady = false; return; }

            if (System.IO.File.Exists(m_ChunkFullPath))
            {
                System.IO.FileInfo finfo = new System.IO.FileInfo(m_ChunkFullPath);
                m_FileSize = (int)finfo.Length;
                // A chunk is ready only when three things hold: the file is strictly longer than
                // Size, StatusCode is exactly the string "200", and Size equals SizeExpected as
                // strings. For example, Size 1000 with a 1024-byte file and status "200" is ready,
                // but a file of exactly 1000 bytes is not. The comparison is textual, so '1000'
                // and '01000' count as different.
                if (m_FileSize > chunkSize && m_StatusCode == "200" && m_Size == m_ExpectedSize)
                {
                    m_IsReady = true;                    
                }
                else
                {
                    m_IsReady = false;
                }
            }
            else
            {
                m_IsReady = false;
            }            
        }


    }
    /// <summary>
    /// MergeChunks writes chunks in the order they were added; nothing here sorts them by
    /// ChunkIndex.
    /// </summary>
    public class MCM_FileStatusClass
    {
        System.Collections.Generic.List<MCM_ChunkStatusClass> m_ChunkList = new System.Collections.Generic.List<MCM_ChunkStatusClass>();
        private string m_FileFullName = "";
        private string m_ElementType = "";
        /// <summary>
        /// Starts true and is ANDed with the readiness of each chunk added. One chunk that is not
        /// ready therefore keeps the whole file invalid for the life of the object.
        /// </summary>
        private bool m_isValid = true;

        public System.Collections.Generic.List<MCM_ChunkStatusClass> ChunkList
        {
            get { return m_ChunkList; }
        }
        public string FileFullName
        {
            get { return m_FileFullName; }
        }
        public string ElementType
        {
            get { return m_ElementType; }
        }
        public bool isValid
        {
            // A file with no chunks is never valid, even though the flag starts true.
            get { return (m_isValid && m_ChunkList.Count > 0); }
        }

        /// <summary>
        /// The file name is still empty at this point, so this first AddChunk call always takes the
        /// first branch and succeeds.
        /// </summary>
        public MCM_FileStatusClass(MCM_ChunkStatusClass i_Chunk)
        {
            AddChunk(i_Chunk);
        }

        /// <summary>
        /// Resolves both paths to absolute form, then checks the prefix against the base with a
        /// trailing separator added. Because of this, '..' segments are collapsed before the
        /// comparison, and a sibling folder does not match. For example, base '/data' gives root
        /// '/data/', which rejects '/data2/x' and also '/data/../etc/x', since the latter resolves
        /// to '/etc/x'. An empty base means the current directory, and the comparison is ordinal,
        /// so it is case-sensitive.
        /// </summary>
        private static bool IsUnderFolder(string i_BaseDir, string i_Path)
        {
            string root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(i_BaseDir) ? "." : i_BaseDir);
            if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) { root += System.IO.Path.DirectorySeparatorChar; }
            string full = System.IO.Path.GetFullPath(i_Path);
            return full.StartsWith(root, System.StringComparison.Ordinal);
        }

        public bool AddChunk(MCM_ChunkStatusClass i_Chunk)
        {
            // The first chunk fixes the file name. Any later chunk must match it by exact string
            // equality; a chunk that does not match is logged and rejected, and the object's state
            // is left unchanged.
            if (m_FileFullName == "") { m_FileFullName = i_Chunk.FileFullPath; }
            else if (m_FileFullName != i_Chunk.FileFullPath)
            {
                TALLEDOR.WRTL.WTrace.ERROR("MCM_FileStatusClass::AddChunk", "Chunk [" + i_Chunk.TaskDescription + "] affected to file [" + m_FileFullName + "] instead [" + i_Chunk.FileFullPath + "]");
                return false;
            }
            // Every accepted chunk overwrites the element type, so the last chunk added decides
            // the target folder used in MergeChunks.
            m_ElementType = i_Chunk.ElemType;
            m_isValid = m_isValid && i_Chunk.isReady;
            m_ChunkList.Add(i_Chunk);
            return true;
        }

        /// <summary>
        /// Returns true only after every chunk has been processed and the output flushed and
        /// closed. After a short read or an exception, the partial output and the marker file are
        /// deleted. After a stop request the output is only closed, and both files stay in place.
        /// </summary>
        public bool MergeChunks()
        {
            string finalFileName = "";
            System.IO.Stream outputFile = null;
            System.IO.Stream inputFile = null;
            string chunkFile = "";

            try
            {
                string localdir = "";
                // Only these four element types map to a content folder. Any other value returns
                // false before anything is written to disk.
                switch (m_ElementType)
                {
                    case "DATA": localdir = MCMDirectory.DataDir; break;
                    case "DOCUMENTS": localdir = MCMDirectory.DocumentDir; break;
                    case "TR_TN": localdir = MCMDirectory.TRTNDir; break;
                    case "EO": localdir = MCMDirectory.EODir; break;
                    default: return false;
                }

                string combinedFileName = System.IO.Path.Combine(localdir, m_FileFullName);
                // Rejects a stored relative path that resolves outside the content folder, such as
                // '../x', before any file is created or deleted.
                if (!IsUnderFolder(localdir, combinedFileName))
                {
                    TALLEDOR.WRTL.WTrace.ERROR("MergeChunks", "File [" + m_FileFullName + "] is outside its content folder");
                    return false;
                }
                finalFileName = combinedFileName;

                string finalFileNameFolder = System.IO.Path.Combine(localdir, System.IO.Path.GetDirectoryName(finalFileName));
                if (!System.IO.Directory.Exists(finalFileNameFolder))
                {
                    System.IO.Directory.CreateDirectory(finalFileNameFolder);
                }
                else
                {
                    // An existing output file is removed because the stream below opens in Append
                    // mode, which would otherwise add the new data after the old content.
                    if (System.IO.File.Exists(finalFileName)) { System.IO.File.Delete(finalFileName); }
                }

                // The marker file holds the path of the file under construction. It is deleted on
                // success and on the short-read and exception paths, but it stays behind after a
                // stop request.
                System.IO.File.WriteAllText(MCMManagement.CurrentBuildingFile, finalFileName);

                int totalFileSize = 0;

                outputFile = new System.IO.FileStream(finalFileName, System.IO.FileMode.Append);

                foreach (MCM_ChunkStatusClass element in m_ChunkList)
                {
                    // Checked before each chunk. A stop closes the output and returns false,
                    // keeping the partial file, the marker and the chunk files not yet merged.
                    if (MCMManagement.StopMcmProcessRequested)
                    {
                        outputFile.Close();
                        return false;
                    }

                    // Throwing here passes control to the catch block, which deletes the partial
                    // output and the marker.
                    if (!IsUnderFolder(MCMDirectory.TMPDir, element.ChunkFullPath))
                    {
                        throw new System.IO.InvalidDataException("Chunk [" + element.TaskDescription + "] is outside the temporary folder");
                    }

                    // A chunk whose file is gone is skipped without error, but its FileSize still
                    // counts toward the collection threshold below.
                    if (System.IO.File.Exists(element.ChunkFullPath))
                    {
                        int ExpectedFileSize = 0;
                        int.TryParse(element.Size, out ExpectedFileSize);

                        // The buffer is sized to the chunk length measured at construction, not to
                        // the file's current length.
                        byte[] buffer = new byte[element.FileSize];

                        inputFile = null;
                        chunkFile = element.ChunkFullPath;
                        inputFile = new System.IO.FileStream(chunkFile, System.IO.FileMode.Open);

                        // A single Read must return the full measured length. A shorter read
                        // deletes this chunk, the output and the marker, and the merge fails.
                        if (inputFile.Read(buffer, 0, element.FileSize) != element.FileSize)
                        {
                            inputFile.Close();
                            outputFile.Close();

                            System.IO.File.Delete(chunkFile);
                            System.IO.File.Delete(finalFileName);
                            System.IO.File.Delete(MCMManagement.CurrentBuildingFile);
                            return false;
                        }
                        inputFile.Close();
                        inputFile = null;
                        // Only the last Size bytes of each chunk are written, and the leading
                        // bytes are skipped. For example, FileSize 1024 and Size 1000 give sk 24,
                        // so bytes 24 to 1023 are written. Readiness required FileSize to exceed
                        // Size, which keeps sk positive for ready chunks.
                        int sk = element.FileSize - ExpectedFileSize;
                        outputFile.Write(buffer, sk, ExpectedFileSize);
                        // Each chunk file is deleted as soon as its bytes are appended, so a later
                        // merge of the same list finds those chunks missing and skips them.
                        System.IO.File.Delete(chunkFile);
                    }
                    totalFileSize += element.FileSize;
                    // Each time more than 100 MiB of chunk sizes has been counted, WGC.Collect is
                    // called and the counter restarts from zero.
                    if (totalFileSize > 1024 * 1024 * 100)
                    {
                        TALLEDOR.WRTL.WGC.Collect();
                        totalFileSize = 0;
                    }
                }

                outputFile.Flush();
                outputFile.Close();
                outputFile = null;
                // The marker is removed only after the output has been flushed and closed.
                System.IO.File.Delete(MCMManagement.CurrentBuildingFile);
                return true;
            }
            catch (System.Exception e)
            {
                // Closes whichever streams are still open. It then deletes the chunk last opened,
                // the partial output and the marker; earlier chunks were already deleted after
                // they were written.
                if ((object)outputFile != null) { outputFile.Close(); }
                if ((object)inputFile != null) { inputFile.Close(); }
                if (System.IO.File.Exists(chunkFile)) { System.IO.File.Delete(chunkFile); }
                if (System.IO.File.Exists(finalFileName)) { System.IO.File.Delete(finalFileName); }
                if (System.IO.File.Exists(MCMManagement.CurrentBuildingFile)) { System.IO.File.Delete(MCMManagement.CurrentBuildingFile); }
                TALLEDOR.WRTL.WTrace.ERROR("MergeChunks", e.Message);
                return false;
            }
        }


    }

    /// <summary>
    /// Static helpers for the status database. Each method opens its own connection through
    /// checksqliteconnection.
    /// </summary>
    public class MCM_StatusClass
    {
        private static string m_path = "";
        private static string m_statuslist = "status_list.db3";
        /// <summary>
        /// Public, and set lazily to CatalogDir/status_list.db3 by checksqliteconnection or
        /// isStatusToSend. While it is still empty, cleanStatusDB does nothing.
        /// </summary>
        public static string m_pathSatusList = "";
        /**
         *  db connection
         * **/
        public static Mono.Data.Sqlite.SqliteConnection checksqliteconnection()
        {
            // Every call returns a new connection, which the caller owns and has to close or
            // dispose.
            if (m_pathSatusList == "") { m_pathSatusList = System.IO.Path.Combine(MCMDirectory.CatalogDir, m_statuslist); }

            m_path = "Data Source=" + m_pathSatusList;
            Mono.Data.Sqlite.SqliteConnection dbconn = new Mono.Data.Sqlite.SqliteConnection(m_path);
            try
            {
                if (dbconn != null && dbconn.State == System.Data.ConnectionState.Closed)
                {
                    dbconn.Open();
                }
                return dbconn;
            }

            catch (Mono.Data.Sqlite.SqliteException ex)
            {
                // Only SqliteException is turned into a logged null result; other exceptions from
                // Open propagate to the caller.
                TALLEDOR.WRTL.WTrace.ERROR("MCM_DownloadTask::checksqliteconnection  ", ex.ToString());
                return null;
            }
        }

        public static void cleanStatusDB()
        {
            // Deletion is skipped until another call has resolved the path, and a failed delete is
            // only logged.
            if (m_pathSatusList == "") { return; }
            if (!System.IO.File.Exists(m_pathSatusList)) { return; }

            try
            {
                System.IO.File.Delete(m_pathSatusList);
            }
            catch (System.Exception ex)
            {
                TALLEDOR.WRTL.WTrace.ERROR("MCM_DownloadTask::cleanStatusDB  ", ex.ToString());
            }
        }

        //return true if a status has to be sent
        public static bool isStatusToSend()
        {
            if (m_pathSatusList == "") { m_pathSatusList = System.IO.Path.Combine(MCMDirectory.CatalogDir, m_statuslist); }

            // The file is checked before createStatusTable runs, so a missing database is not
            // created just to answer false.
            if (!System.IO.File.Exists(m_pathSatusList)) { return false; }
            createStatusTable();
            // GetNbEntries returns -1 when no connection opens, which also leads to false.
            if (GetNbEntries() > 0)
            { return true; }
            else
            { return false; }
        }

        public static int GetNbEntries()
        {
            using (Mono.Data.Sqlite.SqliteConnection connection = checksqliteconnection())
            {
                if ((object)connection == null) { return -1; }

                int count = 0;
                using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand("SELECT COUNT(*) FROM STATUS;", connection))
                {
                    // The query needs the STATUS table to exist; isStatusToSend creates the table
                    // before calling this.
                    count = System.Convert.ToInt32(command.ExecuteScalar());
                }
                return count;
            }
        }

        /// <summary>
        /// Sends each queued body in turn and collects the IDs whose SendRequest result was
        /// non-null. Those rows are deleted on the same connection once the reader has been
        /// disposed, and rows that failed stay queued for a later call. An exception is logged, and
        /// any rows not yet deleted are kept.
        /// </summary>
        public static void sendStatus(RequestManager i_ReqManager)
        {
            System.Collections.Generic.List<int> statustodel = new System.Collections.Generic.List<int>();
            try
            {
                using (Mono.Data.Sqlite.SqliteConnection conn = checksqliteconnection())
                {
                    if (conn == null || conn.State != System.Data.ConnectionState.Open) { return; }

                    using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand("select * from STATUS", conn))
                    {
                        using (Mono.Data.Sqlite.SqliteDataReader sqlite_datareader = cmd.ExecuteReader())
                        {

                            while (sqlite_datareader.Read())
                            {
                                // The value stored by addStatusRequest is passed to SendRequest as
                                // read, with no decoding here.
                                byte[] message = (byte[])sqlite_datareader["encodedRequestBody"];
                                int index = sqlite_datareader.GetInt32(sqlite_datareader.GetOrdinal("ID"));
                                if (RequestManager.SendRequest(message) != null)
                                {
                                    statustodel.Add(index);
                                }
                            }
                        }
                    }
                    if (statustodel.Count > 0)
                    {
                        foreach (int index in statustodel)
                        {
                            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand("Delete from STATUS where ID = " + index.ToString(), conn))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (System.Exception excep)
            {
                TALLEDOR.WRTL.WTrace.ERROR("sendStatus", excep.Message);
            }
        }
        /**
         * create status table if not exist
         * **/
        public static int createStatusTable()
        {
            using (Mono.Data.Sqlite.SqliteConnection conn = checksqliteconnection())
            {
                if (conn == null || conn.State != System.Data.ConnectionState.Open)
                {
                    return -1;
                }
                using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand(conn))
                {
                    cmd.CommandText = "CREATE TABLE IF NOT EXISTS STATUS (ID INTEGER PRIMARY KEY AUTOINCREMENT, url TEXT, encodedRequestBody BLOB, type TEXT, Code INTEGER, StatusCode INTEGER, NbRetries INTEGER )";
                    // The ExecuteNonQuery count is returned unchanged; isStatusToSend and
                    // addStatusRequest both ignore it.
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /**
         * add request to the table status
         * */
        public static int addStatusRequest(string url, string type, int code)
        {
            // Ensures the table exists, then inserts a row with StatusCode and NbRetries set to 0.
            // Returns the new row ID, or 0 when no connection opens or no row is inserted.
            createStatusTable();
            Mono.Data.Sqlite.SqliteConnection dbconn;
            int result;
            dbconn = checksqliteconnection();
            if (dbconn == null) { return 0; }
            byte[] message = RequestManager.BuildStatusRequest(type, code);

            string sql = "INSERT INTO [STATUS] (url,encodedRequestBody,type,Code,StatusCode,NbRetries) VALUES (@url,@encodedRequestBody,@type,@Code,@StatusCode,@NbRetries)";
            using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand(dbconn))
            {
                command.CommandText = sql;
                command.Parameters.AddWithValue("@url", url);
                // The body built by RequestManager is stored after base64_encode, and sendStatus
                // later sends this stored value as it is.
                command.Parameters.AddWithValue("@encodedRequestBody", RequestManager.base64_encode(message));
                command.Parameters.AddWithValue("@type", type);
                command.Parameters.AddWithValue("@Code", code);
                command.Parameters.AddWithValue("@NbRetries", 0);
                command.Parameters.AddWithValue("@StatusCode", 0);
                result = command.ExecuteNonQuery();
                if (result == 0)
                {
                    dbconn.Close();
                    return 0;
                }
            }

            // Runs on the same connection as the insert because last_insert_rowid belongs to each
            // connection. The FROM clause yields one value per row, and ExecuteScalar takes the
            // first of them.
            using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand("SELECT last_insert_rowid() FROM STATUS", dbconn))
            {
                result = System.Convert.ToInt32(command.ExecuteScalar());
            }

            dbconn.Close();

            return result;
        }


        /// <summary>
        /// Sets StatusCode on the row with this index. Returns the number of rows changed, which is
        /// 0 when the ID is absent, or -1 without a connection.
        /// </summary>
        public static int update(int index, int statuscode)
        {
            long result = 0;
            Mono.Data.Sqlite.SqliteConnection dbconn;
            dbconn = checksqliteconnection();
            if ((object)dbconn == null)
            {
                return -1;
            }

            using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand("UPDATE STATUS SET StatusCode='" + statuscode.ToString() + "' WHERE ID='" + index.ToString() + "'", dbconn))
            {
                result = command.ExecuteNonQuery();
            }
            dbconn.Close();
            return (int)result;
        }
        /**
         * remove a status
         * */
        public static int remove(int index)
        {

            // Returns the number of rows deleted, or -1 when no connection opens.
            long result = 0;
            Mono.Data.Sqlite.SqliteConnection dbconn;
            dbconn = checksqliteconnection();
            if ((object)dbconn == null)
            {
                return -1;
            }

            using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand("Delete from STATUS where ID='" + index.ToString() + "'", dbconn))
            {
                result = command.ExecuteNonQuery();
            }
            dbconn.Close();

            // When the queue is empty, the whole database file is deleted, so isStatusToSend
            // returns false until addStatusRequest creates the file again. GetNbEntries opens a
            // fresh connection, because the previous one has already been closed.
            if (GetNbEntries() == 0)
            {
                System.IO.File.Delete(m_pathSatusList);
            }
            return (int)result;
        }
    }
}
