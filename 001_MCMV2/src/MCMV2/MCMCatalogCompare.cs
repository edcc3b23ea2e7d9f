using System;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;

namespace MCMV2
{
    /// <summary>
    /// Summarizes a catalog as one string, so two catalogs can be compared cheaply.
    /// </summary>
    public class MCMCatalogCompare
    {
        public string signature = "";
        public readonly Boolean isEmpty = true;

        /// <summary>
        /// Concatenates idPub, name, relativepath, elemtype and sizebyte for every row, in idPub
        /// then name order, so equal contents give equal strings. Revdate and base are not
        /// included, so changes to them alone go unnoticed. Errors leave a partial signature and
        /// are traced; they also leave isEmpty false, so a failed read is not taken for an empty
        /// catalog.
        /// </summary>
        public MCMCatalogCompare(string dbPath)
        {
            string SQL_STRING = "Select * from Catalog order by idPub asc, name asc;";

            dbPath = "Data Source=" + dbPath;

            using (SqliteConnection cnn = new SqliteConnection(dbPath))
            {
                try
                {
                    cnn.Open();
                    using (SqliteCommand cmd = new SqliteCommand(SQL_STRING, cnn))
                    {
                        using (SqliteDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                String idPub = "";
                                String Name = "";
                                String relativePath = "";
                                String ElemType = "";
                                String Size = "";

                                // Set on the first row read. A catalog with no rows keeps isEmpty
                                // true and an empty signature.
                                isEmpty = false;

                                idPub = reader["idPub"].ToString();
                                signature = signature + idPub + "_";

                                Name = reader["name"].ToString();
                                signature = signature + Name + "_";

                                relativePath = reader["relativepath"].ToString();
                                signature = signature + relativePath + "_";

                                ElemType = reader["elemtype"].ToString();
                                signature = signature + ElemType + "_";

                                // GetInt64 assumes sizebyte is never NULL, which holds for rows
                                // written by CreateCatalogDb.
                                Size = reader.GetInt64(reader.GetOrdinal("sizebyte")).ToString();
                                signature = signature + Size + "_";
                            }
                        }
                    }

                    cnn.Close();
                    return;
                }
                // all errors will come here
                catch (Exception e)
                {
                    WTrace.ERROR("MCMCatalogCompare", e.Message);
                    isEmpty = false;
                    return;
                }
            }
        }


        #region public method

        /// <summary>
        /// Ordinal comparison of the two signatures, true only when they are identical. Two
        /// unreadable or empty catalogs also compare as equal.
        /// </summary>
        public bool CompareDb(MCMCatalogCompare newDb)
        {
            return (String.Compare(signature, newDb.signature) == 0);
        }

        #endregion

    }
}
