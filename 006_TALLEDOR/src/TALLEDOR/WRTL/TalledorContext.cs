/*
 * Keeps process-wide parameters in a single table with uppercase keys, filled from Talledor.cfg on
 * first use. Each accessor checks whether the table is empty and calls LoadCfg if it is; whenever
 * LoadCfg finishes it leaves EXECUTIONMODE in the table, so the file is read once per process.
 * Param returns the stored text, ParamBool and ParamInt parse it, SetParam changes it in memory,
 * and ExecutionMode exposes the mode LoadCfg derived. updateCookies mirrors the ICAO parameter
 * into a cookies.cfg XML file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace TALLEDOR.WRTL
{
    /// <summary>
    /// Process-wide settings read lazily from Talledor.cfg in WorkingPath. WorkingPath must be set
    /// before the first read.
    /// </summary>
    public static class TalledorContext
    {
        /// <summary>
        /// Directory that holds Talledor.cfg; if it is still null when LoadCfg runs, Path.Combine
        /// throws ArgumentNullException outside the try block.
        /// </summary>
        public static String WorkingPath;
        /// <summary>
        /// Keys are uppercased names; an empty table means nothing has been loaded yet.
        /// </summary>
        private static Dictionary<String, String> m_Params = new Dictionary<String, String>();

        /// <summary>
        /// Stays OffLineScript until LoadCfg reads EXECUTIONMODE.
        /// </summary>
        private static ExecutionModes m_ExecutionMode = ExecutionModes.OffLineScript;
        public static ExecutionModes ExecutionMode
        {
            get
            {
                if (m_Params.Count == 0)
                    LoadCfg();
                return m_ExecutionMode;
            }
        }
        public static bool ParamBool(String Name)
        {
            return ParamBool(Name, false);
        }
        public static bool ParamBool(String Name, bool DefaultValue)
        {
            bool retvalue = DefaultValue;
            // TryParse writes false on failure, so DefaultValue is restored whenever the value is
            // missing or is not "true"/"false".
            if (!bool.TryParse(Param(Name, "NOT_FOUND"), out retvalue))
                retvalue = DefaultValue;
            return retvalue;
        }
        public static int ParamInt(String Name)
        {
            return ParamInt(Name, 0);
        }
        public static int ParamInt(String Name, int DefaultValue)
        {
            int retvalue = DefaultValue;
            // As with ParamBool, a failed parse returns DefaultValue.
            if (!int.TryParse(Param(Name, "NOT_FOUND"), out retvalue))
                retvalue = DefaultValue;
            return retvalue;
        }
        public static String Param(String Name)
        {
            return Param(Name, "");
        }
        public static String Param(String Name, String DefaultValue)
        {
            if (m_Params.Count == 0)
                LoadCfg();
            // Lookup ignores case because the name is uppercased here just as LoadCfg uppercases
            // stored names, so Param("executionmode") finds EXECUTIONMODE. Values come back
            // already trimmed.
            String cname = Name.ToUpperInvariant();
            if (m_Params.ContainsKey(cname))
                return m_Params[cname];
            return DefaultValue;
        }
        public static void SetParam(String Name, String Value)
        {
            if (m_Params.Count == 0)
                LoadCfg();
            String cname = Name.ToUpperInvariant();
            // Adds the key or overwrites it. The change stays in memory and is never written back
            // to Talledor.cfg.
            if (!m_Params.ContainsKey(cname))
                m_Params.Add(cname, "");
            m_Params[cname] = Value;
        }

        /// <summary>
        /// Writes the ICAO parameter as a COOKIE element named ICAO, under a URL element keyed by
        /// the URL parameter, inside cookies.cfg in path. It returns early when ICAO is missing,
        /// empty or ICAO_NONE, and it rewrites the file only when it creates a node or changes a
        /// value.
        /// </summary>
        private static void updateCookies(String path)
        {
            // Init vars
            String sValue = "";
            if (m_Params.ContainsKey("ICAO"))
                sValue = m_Params["ICAO"];
            if (sValue == "ICAO_NONE" || sValue == "")
                return;
            // URL must be present once ICAO is set: otherwise the indexer throws
            // KeyNotFoundException, which the XmlException handler below does not catch.
            String sIndex = m_Params["URL"];
            String sFile = Path.Combine(path, "cookies.cfg");
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;

            try
            {
                if (File.Exists(sFile))
                {
                    xDoc.Load(sFile);
                    string SEARCH = "//COOKIES/URL[@URL='" + sIndex + "']/COOKIE[@NAME='ICAO']";

                    XmlNode xNode = xDoc.SelectSingleNode(SEARCH);
                    // There is no ICAO cookie for this URL. The URL element is reused if it exists
                    // and is otherwise appended under the document element, and then a new COOKIE
                    // is added to it.
                    if (xNode == null)
                    {
                        XmlNode xRoot = xDoc.SelectSingleNode("//COOKIES/URL[@URL='" + sIndex + "']");
                        XmlNode xURL = xRoot;
                        if (xRoot == null)
                        {
                            xURL = xDoc.CreateElement("URL");
                            xDoc.DocumentElement.AppendChild(xURL);
                            XmlAttribute attrURL = xDoc.CreateAttribute("URL");
                            attrURL.Value = sIndex;
                            xURL.Attributes.Append(attrURL);
                        }
                        XmlNode xNew = xDoc.CreateElement("COOKIE");
                        xURL.AppendChild(xNew);
                        XmlAttribute attrRead = xDoc.CreateAttribute("NAME");
                        attrRead.Value = "ICAO";
                        xNew.Attributes.Append(attrRead);
                        xNew.InnerText = sValue;
                        xDoc.Save(sFile);
                    }
                    else
                    {
                        String sCompValue = xNode.InnerText;
                        // Saving only when the value changes leaves an up-to-date file untouched.
                        if (sCompValue != sValue)
                        {
                            xNode.InnerText = sValue;
                            xDoc.Save(sFile);
                        }
                    }
                }
                else
                {
                    // Create xml document
                    XmlDeclaration xmldecl = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    // On a new document root is null, and InsertBefore with a null reference node
                    // appends, so the declaration becomes the first child before COOKIES is added.
                    XmlElement root = xDoc.DocumentElement;
                    xDoc.InsertBefore(xmldecl, root);
                    XmlNode xRoot = xDoc.CreateElement("COOKIES");
                    xDoc.AppendChild(xRoot);
                    XmlAttribute attrDate = xDoc.CreateAttribute("DATE");
                    // DATE records the UTC creation time in the current culture's default format.
                    attrDate.Value = DateTime.UtcNow.ToString();
                    xRoot.Attributes.Append(attrDate);
                    XmlNode xURL = xDoc.CreateElement("URL");
                    xRoot.AppendChild(xURL);
                    XmlAttribute attrURL = xDoc.CreateAttribute("URL");
                    attrURL.Value = sIndex;
                    xURL.Attributes.Append(attrURL);
                    XmlNode xCOOKIE = xDoc.CreateElement("COOKIE");
                    xURL.AppendChild(xCOOKIE);
                    XmlAttribute attrRead = xDoc.CreateAttribute("NAME");
                    xCOOKIE.Attributes.Append(attrRead);
                    attrRead.Value = "ICAO";
                    xCOOKIE.InnerText = sValue;
                    xDoc.Save(sFile);
                }
            }
            catch(XmlException)
            {
                // Attention si pas du xml
            }
        }


        /// <summary>
        /// Rebuilds the table from TALLEDOR_PARAMS/PARAM elements, each giving a Name (uppercased)
        /// and a Value (trimmed), then derives the execution mode.
        /// </summary>
        private static void LoadCfg()
        {
            // A Talledor.cfg that fails to parse is ignored, and the parameters it has already added
            // stay in the table.
            m_Params.Clear();
            string gCurrentFile = "Talledor.cfg";

            gCurrentFile = Path.Combine(WorkingPath, "Talledor.cfg");
            if (File.Exists(gCurrentFile))
            {
                try
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.Load(gCurrentFile);
                    foreach (XmlNode xNode in xDoc.SelectNodes("TALLEDOR_PARAMS/PARAM"))
                    {
                        // A PARAM without Name or Value throws NullReferenceException, and a
                        // repeated name throws in Add; either one ends the loop through the catch
                        // below.
                        m_Params.Add(xNode.Attributes["Name"].Value.ToUpperInvariant(), xNode.Attributes["Value"].Value.Trim());
                    }
                }
                catch (Exception)
                {
                }
            }
            if (m_Params.ContainsKey("EXECUTIONMODE"))
            {
                try
                {
                    // EXECUTIONMODE holds the enum's integer value; text that is not an integer,
                    // such as "online", throws in Convert.ToInt32 and falls back to OffLineScript.
                    m_ExecutionMode = (ExecutionModes)Convert.ToInt32(m_Params["EXECUTIONMODE"]);
                }
                catch
                {
                    m_ExecutionMode = ExecutionModes.OffLineScript;
                }
            }
            else
            {
                m_ExecutionMode = ExecutionModes.OffLineScript;
                // Adding the default mode as integer text keeps the table non-empty after a
                // missing or unreadable file, so later accessors do not reload it.
                m_Params.Add("EXECUTIONMODE", Convert.ToInt32(m_ExecutionMode).ToString());
            }
        }
    }
}
