/*
 * Loads a graphic sheet from the SQLite store by its key and attaches the graphic objects parsed
 * from its stored picture data. GetbyKey first fills the header fields from the SHEET_BY_KEY
 * query. It then reads the PICTURE_APX_BY_ID blob, decodes it as UTF-8 and turns the XML inside it
 * into GROBJECT entries. Both queries use request objects shared through MRO_CONTEXT, so each one
 * is reset and given its key, and its reader is closed before the next step runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;


namespace MRO.CORE
{
    public class SHEET : REFITEM
    {
        public string REFERENCE = "";
        public string SHEETNBR = "";
        public string IMGAREA = "";
        public string CFNBR = "";
        public string CHAPPREF = "";
        public string CONFLTR = "";
        public string VARNBR = "";
        public string ALUNQI = "";
        public string CONFNBR = "";

        public string FUNC = "";
        public string SECTNBR = "";
        public string SUBJNBR = "";
        public string PGBLKNBR = "";
        public string CHAPNBR = "";
        public string SEQ = "";
        public string GNBR = "";

        /// <summary>
        /// Graphic objects keyed by ID. GetbyKey fills this, and Dictionary.Add throws if two valid
        /// objects share an ID.
        /// </summary>
        private Dictionary<string, GROBJECT> m_GrObjectsList = new Dictionary<string, GROBJECT>();

        public Dictionary<string, GROBJECT> GrObjectsList
        {
            get { return m_GrObjectsList; }
        }

        /// <summary>
        /// Returns null only when neither query finds a row. A sheet found only in the picture
        /// table carries just its KEY and the parsed objects.
        /// </summary>
        public static SHEET GetbyKey(string i_Key)
        {
            MRO_DB_REQUEST r_Request = MRO_CONTEXT.DB_Requests["SHEET_BY_KEY"];
            // Clearing first stops criteria left by an earlier user of this shared request from
            // affecting this query.
            r_Request.ResetCriteria();
            r_Request.Criteria1 = i_Key;
            Mono.Data.Sqlite.SqliteDataReader r_Datarow = r_Request.GetReader();
            SHEET r_Retour = null;
            if (r_Datarow.Read())
            {
                r_Retour = new SHEET();

                r_Retour.KEY = r_Datarow["KEY"].ToString();
                r_Retour.ATAKEY = r_Datarow["ATAKEY"].ToString();
                r_Retour.GNBR = r_Datarow["GNBR"].ToString();
                r_Retour.FORMATTEDKEY = r_Datarow["FORMATTEDKEY"].ToString();
                r_Retour.TAGNAME = r_Datarow["TYPE"].ToString();
                r_Retour.REVDATE = r_Datarow["REVDATE"].ToString();
                r_Retour.TITLE = r_Datarow["TITLE"].ToString();
                r_Retour.CHG = r_Datarow["CHG"].ToString();
                r_Retour.EFFECT.EFFRG = r_Datarow["EFFRG"].ToString();

                if (r_Datarow["CHAPNBR"] != null) r_Retour.CHAPNBR = r_Datarow["CHAPNBR"].ToString();
                if (r_Datarow["SECTNBR"] != null) r_Retour.SECTNBR = r_Datarow["SECTNBR"].ToString();
                if (r_Datarow["SUBJNBR"] != null) r_Retour.SUBJNBR = r_Datarow["SUBJNBR"].ToString();
                if (r_Datarow["FUNC"] != null) r_Retour.FUNC = r_Datarow["FUNC"].ToString();
                if (r_Datarow["SEQ"] != null) r_Retour.SEQ = r_Datarow["SEQ"].ToString();
            }
            r_Datarow.Close();

            MRO_DB_REQUEST r_Bytes = MRO_CONTEXT.DB_Requests["PICTURE_APX_BY_ID"];
            r_Bytes.ResetCriteria();
            r_Bytes.Criteria1 = i_Key;
            Mono.Data.Sqlite.SqliteDataReader r_csr_Bytes = r_Bytes.GetReader();
            if (r_csr_Bytes.Read())
            {
                if (r_Retour == null)
                {
                    r_Retour = new SHEET();
                    r_Retour.KEY = i_Key;
                }

                if (r_csr_Bytes["BYTES"].GetType().Name != "DBNull")
                {
                    byte[] zone = (Byte[])r_csr_Bytes["BYTES"];
                    string r_data = System.Text.Encoding.UTF8.GetString(zone, 0, zone.Length);

                    string key = "<?XML";
                    // The blob may hold non-XML content before the XML, so parsing starts at the
                    // last declaration, matched case-insensitively. A blob with no declaration
                    // after its first character yields no objects.
                    int pos = r_data.ToUpperInvariant().LastIndexOf(key);
                    if (pos > 0)
                    {
                        XmlDocument _doc = new XmlDocument();
                        // With no resolver, external DTDs or entities named in the data are not
                        // fetched during loading.
                        _doc.XmlResolver = null;
                        _doc.LoadXml(r_data.Substring(pos));

                        // GET OBJECTS
                        foreach (XmlNode s in _doc.SelectNodes("V4SHEET/APSLIST/GROBJECT"))
                        {
                            GROBJECT a = new GROBJECT(s);
                            // Nodes that GROBJECT marks invalid are dropped.
                            if (a.isValid)
                            {
                                r_Retour.GrObjectsList.Add(a.ID, a);
                            }
                        }
                    }
                }
            }
            r_csr_Bytes.Close();

            // Runs last, once every loaded field and object is in place.
            if (r_Retour != null) r_Retour.PopulateSecondaryEffect();

            return r_Retour;
        }

        /// <summary>
        /// Example: CHAPNBR "32", SECTNBR "10", SUBJNBR "05", SEQ "01", FUNC "A" and an empty
        /// CHAPPREF give "GRAPHIC 32-10-05-01-A " with a trailing space.
        /// </summary>
        public override string ToString()
        {
            return "GRAPHIC " + this.CHAPNBR + "-" + this.SECTNBR + "-" + this.SUBJNBR + "-" + this.SEQ + "-" + this.FUNC + " " + this.CHAPPREF;
        }
    }
}
