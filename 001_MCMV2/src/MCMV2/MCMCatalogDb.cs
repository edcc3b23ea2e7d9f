/*
 * Builds and later applies a file catalog for a downloaded content tree stored in SQLite.
 * CreateCatalogDb walks the DATA, DOCUMENTS and TR_TN folders under a root. It records each file's
 * name, size, root-relative folder and kind in a Catalog table, and looks up or registers
 * publication ids in a Publication table in AdministratorMCM.db3. FinalizeCatalogFullSync reads
 * that catalog back through the folders MCMDirectory reports, deletes files in those folders that
 * no catalog row names, then prunes empty subfolders. The two static methods share no state;
 * CreateCatalogDb reports nothing to its caller, while FinalizeCatalogFullSync returns false on
 * the failures it catches.
 */
using System;
using System.IO;
using System.Collections.Generic;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;
using System.Xml;
using MCMV2;

namespace MCMV2
{
    public class MCMCatalogDb
    {
        /// <summary>
        /// Rebuilds CATALOG/SUPER_CATALOG.db3 from scratch by walking the DATA, DOCUMENTS and TR_TN
        /// folders under the given root. Any failure is traced and the partial catalog is removed,
        /// so no incomplete catalog is left behind.
        /// </summary>
        public static void CreateCatalogDb(string i_DirectoryPath)
        {
            // The backslash in this literal, and in AssetDirPathFull below, ties the path building
            // and prefix stripping in this method to Windows-style separators. The CATALOG folder
            // must already exist, since only the file is created here; otherwise the exception
            // goes to the outer catch.
            string DB_PATH = Path.Combine(i_DirectoryPath, "CATALOG\\SUPER_CATALOG.db3");

            string AssetDirPath = i_DirectoryPath;
            // Root plus a trailing backslash; removing it from a full path leaves a path starting
            // at DATA, DOCUMENTS or TR_TN, which is what the relativepath column stores. For root
            // C:\R, C:\R\DATA\A320 becomes DATA\A320.
            string AssetDirPathFull = i_DirectoryPath + @"\";

            try
            {
                // Any previous catalog is deleted so the rebuild never adds to old rows; the table
                // is created fresh below.
                if (File.Exists(DB_PATH))
                {
                    File.Delete(DB_PATH);
                }

                SqliteConnection.CreateFile(DB_PATH);

                // Catalog connection; the file starts empty because CreateFile has just made it.
                using (SqliteConnection cnn = new SqliteConnection("Data Source=" + DB_PATH + "; Version=3;"))
                {

                    // Second connection, to AdministratorMCM.db3 in the process's current
                    // directory, which must already hold a Publication table; it is read for id
                    // lookups and written only when a DATA publication is unknown.
                    SqliteConnection cnnTempDb = new SqliteConnection("Data Source=" + Path.Combine(Directory.GetCurrentDirectory(), "AdministratorMCM.db3") + "; Version=3;");

                    cnnTempDb.Open();
                    cnn.Open();
                    // Every row gets base and revdate, but only the .db3 files found under a
                    // matching database folder get non-empty values; all other rows store empty
                    // strings.
                    string SqlString = "create table 'Catalog'(idPub int, name text, relativepath text, sizebyte int, elemtype text, base text ,revdate text)";

                    // This command only creates the table; every insert below builds its own
                    // parameterized command.
                    using (SqliteCommand cmd = new SqliteCommand(SqlString, cnn))
                    {
                        // Create the SQL DataBase Catalog Table .. 
                        cmd.ExecuteNonQuery();

                        // index All Data Directory
                        var rootDirInfo = new DirectoryInfo(AssetDirPath);
                        // Only immediate subfolders named exactly DATA, DOCUMENTS or TR_TN
                        // (case-sensitive switch) are indexed; other folders, and files lying
                        // directly in the root, are skipped.
                        DirectoryInfo[] dirsRoot = rootDirInfo.GetDirectories();

                        // One XmlDocument is reused for every AvionicsDB.xml; each Load replaces
                        // its previous content.
                        XmlDocument Masterdoc = new XmlDocument();

                        foreach (DirectoryInfo dr in dirsRoot)
                        {
                            int LinkPublicationId;

                            switch (dr.Name)
                            {
                                case "DATA":
                                    {
                                        var dataPath = Path.Combine(AssetDirPath, "DATA");
                                        var dataDirInfo = new DirectoryInfo(dataPath);
                                        // Each AvionicsDB.xml found at any depth below DATA marks
                                        // one publication folder. The file itself is cataloged,
                                        // and its DATABASES entries decide which subfolders' .db3
                                        // files are cataloged too.
                                        FileInfo[] files = dataDirInfo.GetFiles("AvionicsDB.xml", SearchOption.AllDirectories);
                                        LinkPublicationId = 0;
                                        foreach (FileInfo file in files)
                                        {
                                            var dirPath = file.Directory.ToString();
                                            // Same file as the loop variable, rebuilt from its
                                            // folder name; it is loaded twice, once for the label
                                            // and once for the database list.
                                            var fileAvionicsPath = Path.Combine(file.DirectoryName, "AvionicsDB.xml");

                                            // For root C:\R and a file in C:\R\DATA\A320\X,
                                            // removing dataPath leaves \A320\X.
                                            // curPublicationUpdate drops the leading separator to
                                            // A320\X, while pubName becomes A320/X, the form
                                            // searched for as PubName.
                                            var curPublication = dirPath.Replace(dataPath, "");
                                            var curPublicationUpdate = curPublication;
                                            // An AvionicsDB.xml lying directly in DATA leaves an
                                            // empty string here, so Substring(1) throws and the
                                            // outer catch discards the whole catalog.
                                            curPublicationUpdate = curPublicationUpdate.Substring(1);
                                            curPublication = curPublication.Replace('\\', '/');

                                            var pubName = curPublication.Substring(1);
                                            SqlString = "Select IDbase from Publication where PubName=@PubName";

                                            // Backslash form DATA\A320\X, stored as the new
                                            // publication's RelativePath if one is inserted.
                                            curPublication = Path.Combine("DATA", curPublicationUpdate);

                                            // -1 marks that no Publication row was found. Once a
                                            // row is read it cannot stay -1, because a failed
                                            // TryParse sets 0; with several matching rows the last
                                            // one wins.
                                            LinkPublicationId = -1;

                                            using (SqliteCommand GetIdPublip = new SqliteCommand(SqlString, cnnTempDb))
                                            {
                                                // The name is passed as a parameter, so folder names
                                                // with quotes need no escaping.
                                                GetIdPublip.Parameters.AddWithValue("@PubName", pubName);
                                                using (SqliteDataReader reader = GetIdPublip.ExecuteReader())
                                                {
                                                    while (reader.Read())
                                                    {
                                                        Int32.TryParse(reader["IDbase"].ToString(), out LinkPublicationId);
                                                    }
                                                }
                                            }

                                            // Unknown publication: a Publication row is added,
                                            // labelled from the model and revdate attributes of
                                            // the first DATABASES/DATABASE node. It is then read
                                            // back with the same query, so the catalog rows below
                                            // use the id the table gave it.
                                            if (LinkPublicationId == -1)
                                            {
                                                // add this acft to temporary DB !
                                                var acftRef = "";
                                                var modelName = "";
                                                var modelRev = "";

                                                // Only XmlException is swallowed here, leaving the
                                                // label parts empty; other load errors, such as a
                                                // missing or unreadable file, reach the outer catch.
                                                try
                                                {
                                                    XmlDocument doc = new XmlDocument();
                                                    doc.Load(fileAvionicsPath);

                                                    XmlNode nodeAcft = doc.SelectSingleNode("DATABASES/DATABASE");
                                                    if (nodeAcft != null)
                                                    {
                                                        if (nodeAcft.Attributes["model"] != null)
                                                        {
                                                            modelName = nodeAcft.Attributes["model"].Value;
                                                        }

                                                        if (nodeAcft.Attributes["revdate"] != null)
                                                        {
                                                            modelRev = nodeAcft.Attributes["revdate"].Value;
                                                        }
                                                    }
                                                }
                                                catch (XmlException)
                                                {
                                                }

                                                // With model M and revdate R the label reads "Type :
                                                // M  [ R ]"; with no readable XML it is "Type :   [
                                                // ]".
                                                acftRef = "Type : " + modelName + "  [ " + modelRev + " ]";

                                                // Converted to forward slashes so the inserted
                                                // PubName equals pubName, which the read-back query
                                                // searches for.
                                                curPublicationUpdate = curPublicationUpdate.Replace('\\', '/');
                                                using (SqliteCommand InsertIdDb = new SqliteCommand("INSERT INTO Publication (PubName,RelativePath,BasesNames) VALUES (@PubName,@RelativePath,@BasesNames)", cnnTempDb))
                                                {
                                                    InsertIdDb.Parameters.AddWithValue("@PubName", curPublicationUpdate);
                                                    InsertIdDb.Parameters.AddWithValue("@RelativePath", curPublication);
                                                    InsertIdDb.Parameters.AddWithValue("@BasesNames", acftRef);
                                                    InsertIdDb.ExecuteNonQuery(); // create entry for specific Acft db in temporary DB
                                                }

                                                // Same lookup as above; if no row can be read back
                                                // by PubName, LinkPublicationId stays -1 and the
                                                // catalog rows use -1.
                                                using (SqliteCommand GetIdPublip = new SqliteCommand(SqlString, cnnTempDb))
                                                {
                                                    GetIdPublip.Parameters.AddWithValue("@PubName", pubName);
                                                    using (SqliteDataReader reader = GetIdPublip.ExecuteReader())
                                                    {
                                                        while (reader.Read())
                                                        {
                                                            Int32.TryParse(reader["IdBase"].ToString(), out LinkPublicationId);
                                                        }
                                                    }
                                                };
                                            }

                                            // For root C:\R, the folder C:\R\DATA\A320\X is stored
                                            // as DATA/A320/X.
                                            curPublication = dirPath.Replace(AssetDirPathFull, ""); // Remove "filepath"
                                            curPublication = curPublication.Replace('\\', '/'); // Cause id is use like this path
                                            // The AvionicsDB.xml row itself has elemtype DATA and
                                            // empty base and revdate.
                                            SqlString = "insert into Catalog(idPub, name, relativepath, sizebyte, elemtype, base, revdate) values(@idPub, @name, @relativepath, @sizebyte, 'DATA', '', '')";
                                            using (SqliteCommand addIndb = new SqliteCommand(SqlString, cnn))
                                            {
                                                addIndb.Parameters.AddWithValue("@idPub", LinkPublicationId);
                                                addIndb.Parameters.AddWithValue("@name", file.Name);
                                                addIndb.Parameters.AddWithValue("@relativepath", curPublication);
                                                // FileInfo.Length is the size in bytes;
                                                // MCMCatalogCompare later reads this column as a
                                                // 64-bit integer when building its signature.
                                                addIndb.Parameters.AddWithValue("@sizebyte", file.Length);
                                                addIndb.ExecuteNonQuery();
                                            }

                                            // Immediate subfolders of the publication folder, the
                                            // candidates for the database folders named in the
                                            // XML.
                                            var directories = new DirectoryInfo(dirPath).GetDirectories();

                                            // Loaded outside any try, so malformed XML here,
                                            // unlike in the label step above, aborts the whole
                                            // rebuild through the outer catch.
                                            Masterdoc.Load(fileAvionicsPath);
                                            // First DATABASES element anywhere in the document; if
                                            // there is none, the foreach below throws and the
                                            // catalog is discarded.
                                            XmlNode nlDataBase = Masterdoc.SelectSingleNode("//DATABASES");

                                            var DbType = "";
                                            var DbRevDate = "";

                                            // Each child node must carry type and revdate
                                            // attributes, or .Value throws and ends the rebuild. A
                                            // type with no same-named subfolder adds nothing.
                                            foreach (XmlNode nodeDataBase in nlDataBase)
                                            {
                                                DbType = nodeDataBase.Attributes["type"].Value;
                                                DbRevDate = nodeDataBase.Attributes["revdate"].Value;

                                                foreach (DirectoryInfo dirBase in directories)
                                                {
                                                    if (dirBase.ToString() == DbType)
                                                    {
                                                        string currentBaseDir = Path.Combine(dirPath, DbType);

                                                        // For example, dataPath\A320\NAV becomes A320\NAV
                                                        // and then DATA\A320\NAV. Every *.db3 found under
                                                        // it, at any depth, is recorded with its own
                                                        // folder as its relative path.
                                                        var baseDir = currentBaseDir.Replace(dataPath + @"\", "");
                                                        baseDir = Path.Combine("DATA", baseDir);

                                                        // Recursive, so .db3 files in nested folders under
                                                        // the database folder are cataloged with this
                                                        // database's type and revdate.
                                                        var filesBase = new DirectoryInfo(currentBaseDir).GetFiles("*.db3", SearchOption.AllDirectories);

                                                        foreach (FileInfo fileBase in filesBase)
                                                        {
                                                            baseDir = fileBase.DirectoryName.Replace(AssetDirPathFull, "");
                                                            baseDir = baseDir.Replace('\\', '/');
                                                            SqlString = "insert into Catalog(idPub, name, relativepath, sizebyte, elemtype, base, revdate) values(@idPub, @name, @relativepath, @sizebyte, 'DATA', @base, @revdate)";

                                                            //Execute command
                                                            using (SqliteCommand addIndbBase = new SqliteCommand(SqlString, cnn))
                                                            {
                                                                // Every row of one database folder carries the
                                                                // publication id, the folder's type as base and the
                                                                // DATABASE node's revdate.
                                                                addIndbBase.Parameters.AddWithValue("@idPub", LinkPublicationId);
                                                                addIndbBase.Parameters.AddWithValue("@name", fileBase.Name);
                                                                addIndbBase.Parameters.AddWithValue("@relativepath", baseDir);
                                                                addIndbBase.Parameters.AddWithValue("@sizebyte", fileBase.Length);
                                                                addIndbBase.Parameters.AddWithValue("@base", DbType);
                                                                addIndbBase.Parameters.AddWithValue("@revdate", DbRevDate);
                                                                addIndbBase.ExecuteNonQuery();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // now manage lcm files
                                        files = dataDirInfo.GetFiles("*.lcm", SearchOption.AllDirectories);

                                        // Second pass over DATA: every .lcm file at any depth is
                                        // cataloged as elemtype DATA with empty base, keyed by the
                                        // Publication row whose PubName equals its folder path.
                                        foreach (FileInfo file in files)
                                        {
                                            var dirPath = file.Directory.ToString();
                                            var currentDirectory = dirPath.Replace(AssetDirPathFull, "");
                                            // Example: C:\R\DATA\A320\X\LCM becomes
                                            // DATA\A320\X\LCM, then A320\X\LCM after every "DATA\"
                                            // occurrence is removed, then A320/X/LCM for the
                                            // lookup.
                                            var lcmPublication = dirPath.Replace(AssetDirPathFull, "");
                                            lcmPublication = lcmPublication.Replace("DATA\\", "");
                                            lcmPublication = lcmPublication.Replace('\\', '/');

                                            // No Publication row is inserted for .lcm files; when
                                            // none matches, LinkPublicationId keeps the value it
                                            // held before this lookup.
                                            SqlString = "Select IdBase from Publication where PubName=@PubName";
                                            using (SqliteCommand GetIdPublip = new SqliteCommand(SqlString, cnnTempDb))
                                            {
                                                GetIdPublip.Parameters.AddWithValue("@PubName", lcmPublication);
                                                using (SqliteDataReader reader = GetIdPublip.ExecuteReader())
                                                {
                                                    while (reader.Read())
                                                    {
                                                        Int32.TryParse(reader["IdBase"].ToString(), out LinkPublicationId);
                                                    }
                                                }
                                            }

                                            currentDirectory = currentDirectory.Replace('\\', '/'); // Cause id is use like this path
                                            SqlString = "insert into Catalog(idPub, name, relativepath, sizebyte, elemtype, base, revdate) values(@idPub, @name, @relativepath, @sizebyte, 'DATA', '', '')";

                                            //Execute command
                                            using (SqliteCommand addIndb = new SqliteCommand(SqlString, cnn))
                                            {
                                                addIndb.Parameters.AddWithValue("@idPub", LinkPublicationId);
                                                addIndb.Parameters.AddWithValue("@name", file.Name);
                                                addIndb.Parameters.AddWithValue("@relativepath", currentDirectory);
                                                addIndb.Parameters.AddWithValue("@sizebyte", file.Length);
                                                addIndb.ExecuteNonQuery();
                                            }
                                        }

                                        break;
                                    }

                                case "DOCUMENTS":
                                    {
                                        // DOCUMENTS: every file at any depth is cataloged with the
                                        // fixed idPub 1 and empty base and revdate.
                                        var docPath = Path.Combine(AssetDirPath, "DOCUMENTS");
                                        var docDirInfo = new DirectoryInfo(docPath);
                                        FileInfo[] files = docDirInfo.GetFiles("*", SearchOption.AllDirectories);
                                        LinkPublicationId = 1;
                                        foreach (FileInfo file in files)
                                        {
                                            // Example: C:\R\DOCUMENTS\Sub\f.pdf gives relativepath
                                            // DOCUMENTS/Sub and name f.pdf.
                                            var curPublication = file.Directory.ToString().Replace(AssetDirPathFull, "");
                                            curPublication = curPublication.Replace('\\', '/');

                                            SqlString = "insert into Catalog(idPub, name, relativepath, sizebyte, elemtype, base , revdate) values(@idPub, @name, @relativepath, @sizebyte, 'DOCUMENTS','','')";
                                            using (SqliteCommand addIndb = new SqliteCommand(SqlString, cnn))
                                            {
                                                addIndb.Parameters.AddWithValue("@idPub", LinkPublicationId);
                                                addIndb.Parameters.AddWithValue("@name", file.Name);
                                                addIndb.Parameters.AddWithValue("@relativepath", curPublication);
                                                addIndb.Parameters.AddWithValue("@sizebyte", file.Length);
                                                addIndb.ExecuteNonQuery();
                                            }
                                        }

                                        break;
                                    }

                                case "TR_TN":
                                    {
                                        // TR_TN is handled like DOCUMENTS, also with idPub 1,
                                        // differing only in the folder and the elemtype value.
                                        var docPath = Path.Combine(AssetDirPath, "TR_TN");
                                        var docDirInfo = new DirectoryInfo(docPath);
                                        FileInfo[] files = docDirInfo.GetFiles("*", SearchOption.AllDirectories);
                                        LinkPublicationId = 1;
                                        foreach (FileInfo file in files)
                                        {
                                            var curPublication = file.Directory.ToString().Replace(AssetDirPathFull, "");
                                            curPublication = curPublication.Replace('\\', '/');

                                            SqlString = "insert into Catalog(idPub, name, relativepath, sizebyte, elemtype , base , revdate) values(@idPub, @name, @relativepath, @sizebyte, 'TR_TN','','')";
                                            using (SqliteCommand addIndb = new SqliteCommand(SqlString, cnn))
                                            {
                                                addIndb.Parameters.AddWithValue("@idPub", LinkPublicationId);
                                                addIndb.Parameters.AddWithValue("@name", file.Name);
                                                addIndb.Parameters.AddWithValue("@relativepath", curPublication);
                                                addIndb.Parameters.AddWithValue("@sizebyte", file.Length);
                                                addIndb.ExecuteNonQuery();
                                            }
                                        }

                                        break;
                                    }
                            }
                        }

                        cnn.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including one in the Publication lookups, ends up here;
                // e.ToString() keeps the stack trace in the log.
                WTrace.ERROR("MCMCatalogDb::CreateCatalogDb", e.ToString());

                // The half-built catalog is removed, so a failed rebuild normally leaves no
                // catalog file. A failing delete is only traced, and the method returns normally
                // in every case.
                try
                {
                    if (File.Exists(DB_PATH))
                    {
                        File.Delete(DB_PATH);
                    }
                }
                catch (Exception ex)
                {
                    WTrace.ERROR("MCMCatalogDb::CreateCatalogDb::Delete", ex.ToString());
                }
            }
        }

        /// <summary>
        /// Brings the DATA, TR_TN and DOCUMENTS folders in line with SUPER_CATALOG.db3 by deleting
        /// files no catalog row names, then empty subfolders. It returns true only when every step
        /// succeeded. False means the catalog is missing, a folder could not be listed, the catalog
        /// could not be read, or a delete failed.
        /// </summary>
        public static Boolean FinalizeCatalogFullSync(String i_PathConfig)
        {
            // MCMDirectory is given the config path before its CatalogDir, DataDir, TRTNDir and
            // DocumentDir values are read below.
            MCMDirectory.GetAllPath(i_PathConfig);

            String DB_PATH = Path.Combine(MCMDirectory.CatalogDir, "SUPER_CATALOG.db3");

            String DataDir = MCMDirectory.DataDir;
            String TrTnDir = MCMDirectory.TRTNDir;
            String DocDir = MCMDirectory.DocumentDir;

            // Without a catalog nothing is deleted, since otherwise every file would count as
            // unlisted.
            if (!File.Exists(DB_PATH))
            {
                return false;
            }

            var DataFileList = new List<string>();
            var TrTnFileList = new List<string>();
            var DocFileList = new List<string>();

            string[] DataFileInDataDir;
            string[] TrTnFileInTrTnDir;
            string[] DocFileInDocDir;

            // All three folders are listed before anything is deleted, so a missing folder returns
            // false with no file removed.
            try
            {
                DataFileInDataDir = Directory.GetFiles(DataDir, "*.*", SearchOption.AllDirectories);
            }
            catch (Exception)
            {
                return false;
            }

            try
            {
                TrTnFileInTrTnDir = Directory.GetFiles(TrTnDir, "*.*", SearchOption.AllDirectories);
            }
            catch (Exception)
            {
                return false;
            }

            try
            {
                DocFileInDocDir = Directory.GetFiles(DocDir, "*.*", SearchOption.AllDirectories);
            }
            catch (Exception)
            {
                return false;
            }

            try
            {
                // The parent of the documents folder is taken as the common root, because catalog
                // paths begin with DATA, DOCUMENTS or TR_TN. This relies on the three folders
                // being siblings.
                String DownloadPath = Path.GetDirectoryName(DocDir);

                using (SqliteConnection cnn = new SqliteConnection("Data Source=" + DB_PATH + "; Version=3;"))
                {
                    cnn.Open();
                    using (SqliteCommand cmd = new SqliteCommand("Select * from  Catalog", cnn))
                    {
                        using (SqliteDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                String ElemType = reader["elemtype"].ToString();
                                String fileName = reader["name"].ToString();
                                String relativePath = reader["relativepath"].ToString();
                                // Each row's relativepath, with backslashes turned into forward
                                // slashes, is joined with DownloadPath and the file name and added
                                // to the list for its elemtype.
                                relativePath = relativePath.Replace('\\', '/');

                                // Rows whose elemtype is none of the three values are ignored.
                                switch (ElemType)
                                {
                                    case "DOCUMENTS":
                                        DocFileList.Add(Path.Combine(DownloadPath, relativePath, fileName));
                                        break;
                                    case "TR_TN":
                                        TrTnFileList.Add(Path.Combine(DownloadPath, relativePath, fileName));
                                        break;
                                    case "DATA":
                                        DataFileList.Add(Path.Combine(DownloadPath, relativePath, fileName));
                                        break;
                                }
                            }
                        }
                    }

                    cnn.Close();
                }
            }
            catch (Exception e)
            {
                WTrace.ERROR("MCMCatalogDb::CreateFileListCatalogDb", e.ToString());

                return false;
            }

            // Deletion runs folder by folder. A file is kept only if its full path string equals
            // an entry in the list for its kind; List.Contains compares ordinally and
            // case-sensitively, and each check scans the whole list.
            foreach (String file in DataFileInDataDir)
            {
                if (!DataFileList.Contains(file))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception e)
                    {
                        WTrace.ERROR("MCMCatalogDb::CreateFileListCatalogDb::Delete", e.ToString());

                        // The first failed delete stops everything: later files stay, the
                        // remaining folders are not processed, and no empty folders are pruned.
                        return false;
                    }
                }
            }

            foreach (String file in TrTnFileInTrTnDir)
            {
                if (!TrTnFileList.Contains(file))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception e)
                    {
                        WTrace.ERROR("MCMCatalogDb::CreateFileListCatalogDb::Delete", e.ToString());

                        return false;
                    }
                }
            }

            foreach (String file in DocFileInDocDir)
            {
                if (!DocFileList.Contains(file))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception e)
                    {
                        WTrace.ERROR("MCMCatalogDb::CreateFileListCatalogDb::Delete", e.ToString());

                        return false;
                    }
                }
            }

            // Reached only after all three folders were processed without a failed delete.
            Utilities.RemoveEmptySubdirs(DataDir);
            Utilities.RemoveEmptySubdirs(TrTnDir);
            Utilities.RemoveEmptySubdirs(DocDir);

            WTrace.LOG("MCMCatalogDb::CreateFileListCatalogDb Done", "");
            return true;
        }
    }
}
