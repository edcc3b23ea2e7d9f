using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

using Mono.Data.Sqlite;

using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// A named SQL request of a request file. Its criteria go into the SQL as the parameters
    /// @Criteria1…@Criteria6; a {CustomCriteria} mark in the text takes the caller's condition
    /// (or 1=1 when there is none), and {Macro} or {Macro:a1:…} marks take the file's macros.
    /// A Keywords attribute names the criterion that takes the key words of a search page.
    /// </summary>
    public class MRO_DB_REQUEST
    {
        private string m_Name = "";
        public string Name { get { return m_Name; } }

        private string m_Text = "";
        private int m_Keywords = 0;

        /// <summary>
        /// The search pages' operators between key words: "AND" (every word) and "OR" (either).
        /// </summary>
        private const string KeywordsOperators = " (AND|OR) ";

        public string Criteria1 = "";
        public string Criteria2 = "";
        public string Criteria3 = "";
        public string Criteria4 = "";
        public string Criteria5 = "";
        public string Criteria6 = "";
        public string CustomCriteria = "";

        /// <summary>
        /// Rows of the last Perform, one dictionary of column values per row.
        /// </summary>
        public List<Dictionary<string, string>> Results = new List<Dictionary<string, string>>();

        public MRO_DB_REQUEST(XmlNode i_RequestNode, Dictionary<string, MRO_DB_MACRO> i_Macros)
        {
            if (i_RequestNode.Attributes["Name"] == null)
                throw new Exception("MRO_DB_REQUEST - Invalid Declaration - Name is mandatory");

            m_Name = i_RequestNode.Attributes["Name"].Value;
            m_Text = i_RequestNode.InnerText;
            m_Keywords = i_RequestNode.Attributes["Keywords"] == null ? 0 : int.Parse(i_RequestNode.Attributes["Keywords"].Value);
            // Macros may call other macros: expand until no call is left.
            bool l_Expanded = true;
            while (l_Expanded)
            {
                l_Expanded = false;
                foreach (MRO_DB_MACRO lMacro in i_Macros.Values)
                {
                    int lStart = m_Text.IndexOf("{" + lMacro.Name, StringComparison.Ordinal);
                    if (lStart < 0)
                        continue;
                    int lEnd = m_Text.IndexOf('}', lStart);
                    string lCall = m_Text.Substring(lStart, lEnd - lStart + 1);
                    if (lCall != "{" + lMacro.Name + "}" && !lCall.StartsWith("{" + lMacro.Name + ":"))
                        continue;
                    m_Text = m_Text.Substring(0, lStart) + lMacro.Text(lCall) + m_Text.Substring(lEnd + 1);
                    l_Expanded = true;
                }
            }
        }

        public MRO_DB_REQUEST(MRO_DB_REQUEST i_Source)
        {
            m_Name = i_Source.m_Name;
            m_Text = i_Source.m_Text;
            m_Keywords = i_Source.m_Keywords;
            Criteria1 = i_Source.Criteria1;
            Criteria2 = i_Source.Criteria2;
            Criteria3 = i_Source.Criteria3;
            Criteria4 = i_Source.Criteria4;
            Criteria5 = i_Source.Criteria5;
            Criteria6 = i_Source.Criteria6;
            CustomCriteria = i_Source.CustomCriteria;
        }

        /// <summary>
        /// Reads a request file: MACRO elements first, then REQUEST elements, each with a Name.
        /// </summary>
        public static Dictionary<string, MRO_DB_REQUEST> LoadRequests(string i_FileName)
        {
            Dictionary<string, MRO_DB_REQUEST> lRequests = new Dictionary<string, MRO_DB_REQUEST>();
            XmlDocument lDoc = new XmlDocument();
            lDoc.Load(i_FileName);

            Dictionary<string, MRO_DB_MACRO> lMacros = new Dictionary<string, MRO_DB_MACRO>();
            foreach (XmlNode lNode in lDoc.SelectNodes("//MACRO"))
            {
                MRO_DB_MACRO lMacro = new MRO_DB_MACRO(lNode);
                lMacros[lMacro.Name] = lMacro;
            }
            foreach (XmlNode lNode in lDoc.SelectNodes("//REQUEST"))
            {
                MRO_DB_REQUEST lRequest = new MRO_DB_REQUEST(lNode, lMacros);
                lRequests[lRequest.Name] = lRequest;
            }
            return lRequests;
        }

        public void ResetCriteria()
        {
            Criteria1 = "";
            Criteria2 = "";
            Criteria3 = "";
            Criteria4 = "";
            Criteria5 = "";
            Criteria6 = "";
            CustomCriteria = "";
        }

        /// <summary>
        /// Takes the criteria from the search fields 10 to 15 of the current request.
        /// </summary>
        public void SetCriteriaFromTextPad()
        {
            ResetCriteria();
            Criteria1 = TextPadField(10);
            Criteria2 = TextPadField(11);
            Criteria3 = TextPadField(12);
            Criteria4 = TextPadField(13);
            Criteria5 = TextPadField(14);
            Criteria6 = TextPadField(15);
        }

        private static string TextPadField(int i_Key)
        {
            if (TalledorServiceBuilder.ContainsField(i_Key))
            {
                return TalledorServiceBuilder.Fields(i_Key).Trim();
            }
            return "";
        }

        /// <summary>
        /// Runs the request on the connection, or on the current data connection when it is null.
        /// The connection is opened when it is closed.
        /// </summary>
        public SqliteDataReader GetReader(SqliteConnection i_Connection = null)
        {
            SqliteConnection lConnection = i_Connection ?? MRO_CONTEXT.CurrentDataConnection;
            if (lConnection.State != System.Data.ConnectionState.Open)
            {
                lConnection.Open();
            }
            string lCustom = (CustomCriteria == null || CustomCriteria.Trim() == "") ? "1=1" : CustomCriteria;
            string lText = m_Text.Replace("{CustomCriteria}", lCustom);
            // Key words joined by the operators: the request runs once per word, and keeps, read from
            // left to right, the rows of both sides (AND) or of either (OR), in the request's order.
            string[] lWords = Regex.Split(m_Keywords == 0 ? "" : new[] { Criteria1, Criteria2, Criteria3, Criteria4, Criteria5, Criteria6 }[m_Keywords - 1] ?? "", KeywordsOperators);
            string lSql = "";
            for (int i = 0; i < lWords.Length - 1; i += 2)
            {
                lSql += "SELECT * FROM (" + lText.Replace("@Criteria" + m_Keywords, "@Keywords" + i) + (lWords[i + 1] == "AND" ? ") INTERSECT " : ") UNION ");
            }
            SqliteCommand lCommand = new SqliteCommand(lSql + lText.Replace("@Criteria" + m_Keywords, "@Keywords" + (lWords.Length - 1)), lConnection);
            for (int i = 0; i < lWords.Length; i += 2)
            {
                lCommand.Parameters.AddWithValue("@Keywords" + i, lWords[i]);
            }
            lCommand.Parameters.AddWithValue("@Criteria1", Criteria1 ?? "");
            lCommand.Parameters.AddWithValue("@Criteria2", Criteria2 ?? "");
            lCommand.Parameters.AddWithValue("@Criteria3", Criteria3 ?? "");
            lCommand.Parameters.AddWithValue("@Criteria4", Criteria4 ?? "");
            lCommand.Parameters.AddWithValue("@Criteria5", Criteria5 ?? "");
            lCommand.Parameters.AddWithValue("@Criteria6", Criteria6 ?? "");
            return lCommand.ExecuteReader();
        }

        /// <summary>
        /// Runs the request on the current data connection, keeps its rows in Results and
        /// returns their count.
        /// </summary>
        public int Perform()
        {
            Results.Clear();
            using (SqliteDataReader lReader = GetReader(null))
            {
                while (lReader.Read())
                {
                    Dictionary<string, string> lRow = new Dictionary<string, string>();
                    for (int i = 0; i < lReader.FieldCount; i++)
                    {
                        lRow[lReader.GetName(i)] = lReader[i].ToString();
                    }
                    Results.Add(lRow);
                }
                lReader.Close();
            }
            Recordsets.ShowSearchResults(this);
            return Results.Count;
        }

        /// <summary>
        /// Turns the words of a full text search into one LIKE pattern: "fuel  pump*" gives
        /// "%FUEL%PUMP%"; words joined by the operators give one each: "fuel AND pump*" gives
        /// "%FUEL% AND %PUMP%".
        /// </summary>
        public static string FormatFullTextSearchCriteria(string i_Text)
        {
            string[] lParts = Regex.Split(GetCleanedText(i_Text), KeywordsOperators);
            if (lParts.Length > 1)
                return String.Join(" ", lParts.Select((p, i) => i % 2 == 0 ? FormatFullTextSearchCriteria(p) : p));
            string[] lWords = GetCleanedText(i_Text).Replace("*", " ").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return "%" + String.Join("%", lWords).ToUpperInvariant() + (lWords.Length > 0 ? "%" : "");
        }

        /// <summary>
        /// Keeps letters, digits, spaces and the wildcards '*' and '%', plus '-', '.' and '/';
        /// other characters become spaces, and repeated spaces become one.
        /// </summary>
        public static string GetCleanedText(string i_Text)
        {
            StringBuilder lResult = new StringBuilder();
            foreach (char c in (i_Text ?? ""))
            {
                if (Char.IsLetterOrDigit(c) || c == '*' || c == '%' || c == '-' || c == '.' || c == '/')
                {
                    lResult.Append(c);
                }
                else if (lResult.Length > 0 && lResult[lResult.Length - 1] != ' ')
                {
                    lResult.Append(' ');
                }
            }
            return lResult.ToString().Trim();
        }
    }
}
