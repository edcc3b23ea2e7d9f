/*
 * Builds outgoing message frames, holds static user identity and key buffers, caches and updates
 * the MCM configuration parameters kept in MCM.cfg, and prepares the storage folders the module
 * works in. Trame appends objects, each with a text header, into a Trames buffer that grows past
 * 4096 bytes when needed, and export_trame copies the frame out. MCMContext loads MCM.cfg lazily
 * into a map of upper-cased names on the first Param, IntParam or SetParam call. UpdateParams
 * merges a received XML buffer into that map, pushes derived values into MCMManagement and the
 * battery interface, and writes some of them back to MCM.cfg. MCMDirectory.GetAllPath resolves and
 * creates the folders once and records success in m_IsReady; its GetDrive methods return the roots
 * of those folders.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using TALLEDOR.WRTL;
using Task = System.Threading.Tasks.Task;

namespace MCMV2
{
    /// <summary>
    /// Accumulates objects into one frame. Each object is written as ASCII "type;service;size;"
    /// followed by size raw bytes, so a reader can split objects by parsing the three fields and
    /// then skipping size bytes.
    /// </summary>
    public class Trame
    {
        public static int sizeof_int = sizeof(int);
        /// <summary>
        /// Type codes are single ASCII characters, and add_object_to_trame writes the character
        /// itself, not its number, as the first header field.
        /// </summary>
        public static byte ABORT_TRANSAC     = (byte)'9'; // code 57
        public static byte ABORT_SESSION_RQ  = (byte)'A'; // code 65
        public static byte INIT_SESSION_RQ   = (byte)'B'; // code 66
        public static byte FILE_TRAME        = (byte)'C'; // code 67
        public static byte FILE_TRAME_WS     = (byte)'W'; // code 87
        public static byte FORM              = (byte)'J'; // code 74
        public static byte END_OF_LOADING    = (byte)'K'; // code 75
        public static byte START_OF_LOADING  = (byte)'M'; // code 77
        public static byte LOADSERVICE       = (byte)'P'; // code 80
        public static byte REQUEST           = (byte)'Q'; // code 81
        //  windows WS send buffer
        public static int MAX_LENGTH_TRAME  = Trames.MAX_LENGTH_TRAME;
        public static int TRAME_HEADER      = 6;
        /// <summary>
        /// Static initializers run in textual order, so this must stay below the two fields it
        /// reads; placed above them it would read zeros.
        /// </summary>
        public static int MAX_LENGTH_OBJECT = MAX_LENGTH_TRAME - TRAME_HEADER;
        public static int MAX_OBJECTS_TRAME = 20;
        /// <summary>
        /// Each Trame owns its own Trames buffer, which starts at 4096 bytes.
        /// </summary>
        private Trames internal_trame = new Trames();
        public Trame()
        {
           internal_trame.length = 0;
           internal_trame.object_number = 0;
        }
        /// <summary>
        /// Appends one object and returns the total frame length so far, not the size of this
        /// object. Example: type 'Q', service 12 and 5 content bytes give the 7-byte header
        /// "Q;12;5;", so the frame grows by 12 bytes.
        /// </summary>
        public int add_object_to_trame(byte type, int num_service,byte[] containt, int containt_size)
        {
            int ilength;
            int hlength;
            byte[] header;
            // With a size of zero, the size field is written as "0" and only the header is added.
            if (containt_size > 0)
            {
                header = System.Text.Encoding.ASCII.GetBytes(((char)type).ToString() + ";" + num_service.ToString() + ";" + containt_size.ToString() + ";");
                hlength = header.Length;
                ilength = containt_size + hlength;
            }
            else
            {  
                header = System.Text.Encoding.ASCII.GetBytes(((char)type).ToString() + ";" + num_service.ToString() + ";" + "0" + ";");
                hlength = header.Length;
                ilength = hlength;
            }
            // When the object would bring the frame to 4096 bytes or more, the buffer is replaced
            // by one exactly large enough and the old bytes are copied over. For example, length
            // 4000 plus a 150-byte object gives a 4150-byte buffer. The test compares against the
            // constant, not the current buffer size, so every later add past 4096 reallocates
            // again.
            if ((ilength + internal_trame.length) >= MAX_LENGTH_TRAME)
            {
                byte[] grown = new byte[(ilength + internal_trame.length)];
                Array.Copy(internal_trame.trame_containt, 0, grown, 0, internal_trame.length);
                internal_trame.trame_containt = grown;
            }
            // The header is written at the current end, then length advances so the content lands
            // right after it.
            Array.Copy(header, 0, internal_trame.trame_containt, internal_trame.length, hlength);
            header = null;
            internal_trame.length += hlength;
            // containt must hold at least containt_size bytes; only that prefix is copied.
            if (containt_size != 0)
            {
                Array.Copy(containt, 0, internal_trame.trame_containt, internal_trame.length, containt_size);                    
                internal_trame.length += containt_size;
            }
            internal_trame.object_number++;
            return internal_trame.length;
        }
        /// <summary>
        /// The destination must be at least as long as the frame, or Array.Copy throws, so a frame
        /// that has grown will not fit into a 4096-byte array.
        /// </summary>
        public int export_trame(byte[] containt)
        {
            int ilength = internal_trame.length;
            Array.Copy(internal_trame.trame_containt, 0, containt, 0, ilength);
            return ilength;
        }
        /// <summary>
        /// Only the counters are reset. The buffer, including any growth, is kept and overwritten
        /// by the next add.
        /// </summary>
        public void clear_trame()
        {
            internal_trame.length = 0;
            internal_trame.object_number = 0;
        }
    }
    //-----------------------------------------------------------------------------
    public class Trames
    {
        /// <summary>
        /// The default capacity of a new buffer, and also the threshold Trame uses to decide when
        /// to grow.
        /// </summary>
        public static int MAX_LENGTH_TRAME = 4096;
        public int length;
        public int object_number;
        public byte[] trame_containt = new byte[MAX_LENGTH_TRAME];
        public Trames()
        {
            length = 0;
            object_number = 0;
        }

        /// <summary>
        /// This is an ordinary protected method rather than a C# finalizer (~Trames), so the
        /// runtime does not call it; it only drops the buffer reference when called.
        /// </summary>
        protected void finalize()
        {
            trame_containt = null;
        }
    }
    /// <summary>
    /// Process-wide user identity, terminal settings and key buffers, all held in static fields.
    /// </summary>
    public class Users
    {
        public static string SUBSCRIB_V0 = "V0";
        public static string SUBSCRIB_V1 = "V1";
        public static string SUBSCRIB_V2 = "V2";
        public static string SUBSCRIB_V3 = "V3";
        public static string SUBSCRIB_V4 = "V4";

        //  cique service, 0 if user site session
        public static int SERVICE_SITE = 0;
        public static string first_name;
        public static string last_name;
        public static string LoginUser;
        public static string email;
        public static string code;
        public static string domain;
        /// <summary>
        /// Runs during type initialization, so MCMManagement.WorkingDir must be set before Users is
        /// first touched. A file error at that moment surfaces as a TypeInitializationException.
        /// </summary>
        public static string MY_UUID = getUUID();
        public static string User_Agent;
        public static string TerminalType = "";
        public static int group;
        public static string Hardware = "ANDROID";
        public static string TALLEDOR_KEY_DESC = "user.uuid";
        /// <summary>
        /// Sizes the key buffers declared below; changing it after type initialization does not
        /// resize them.
        /// </summary>
        public static int taille_max= 256;
        // hmac keys
        public static byte[] KeyA = new byte[taille_max];
        public static byte[] KeyB = new byte[taille_max];
        //  debug keys
        public static char[] cle = new char[256];
        // encrypted keys
        public static byte[] SESS_KEY = new byte[taille_max];
        public static int lgA=0;
        public static int lgB=0;
        /// <summary>
        /// Sized like the default trame buffer, so export_trame can copy into it only frames that
        /// have not grown past 4096 bytes.
        /// </summary>
        public static byte[] T_data_containt_INIT =new byte[Trames.MAX_LENGTH_TRAME];
        public static int lg_T_INIT = 0;
        public static byte[] T_data_containt_ABORT=new byte[Trames.MAX_LENGTH_TRAME];
        public static int lg_T_ABORT = 0;
        /// <summary>
        /// Sets who the requests are sent for: the login user (tag 21 of every request form) and
        /// the terminal type, sent as the User-Agent.
        /// </summary>
        public static void init(string i_UUID, string i_UA)
        {
            LoginUser = i_UUID ?? "";
            TerminalType = i_UA ?? "";
        }
        /// <summary>
        /// Returns the identifier stored in MCM.uuid, creating the file with a new 32-hex-digit
        /// GUID on first use. The text is returned as read, with no trimming.
        /// </summary>
        private static string getUUID(MCMManagement i_manager = null)
        {
            string uuidFile = Path.Combine(MCMManagement.WorkingDir, "MCM.uuid");
            if (!File.Exists(uuidFile))
            {
                // The file is written only once. Later runs reuse the same identifier, and
                // deleting the file yields a new one.
                File.WriteAllText(uuidFile, System.Guid.NewGuid().ToString("N"));
            }
            return File.ReadAllText(uuidFile);
        }
    }
    /// <summary>
    /// Names and default values of the parameters kept in MCM.cfg. The defaults are strings because
    /// they pass through MCMContext.Param before being parsed.
    /// </summary>
    public class MCMConfig
    {
        public const string MCM_DIR = "MCM";
        public const string URL_DEFAULT = @"http://server.example";
        public const string PARAM_ALLOWS_CELLULAR_ACCESS_NAME = "ALLOWS_CELLULAR_ACCESS";
        public const string PARAM_ALLOWS_CELLULAR_ACCESS_DEFAULT_VALUE = "YES";      // YES ou NO //
        public const string PARAM_URL_NAME = "URL";
        public const string PARAM_URL_VALUE = "DEFAULT";
        public const string PARAM_TIMEOUT_UPDATE_NAME = "TIMEOUT_UPDATE";
        public const string PARAM_TIMEOUT_UPDATE_DEFAULT_VALUE = "30M";
        public const string PARAM_TIMEOUT_CHECK_CONNECTION_NAME = "TIMEOUT_CHECK_CONNECTION";
        public const string PARAM_TIMEOUT_CHECK_CONNECTION_VALUE = "0";
        public const string PARAM_CHUNK_SIZE_NAME = "CHUNK_SIZE";
        public const string PARAM_CHUNK_SIZE_DEFAULT_VALUE = "50";
        public const string PARAM_MCM_LOG_NAME = "MCM_LOG";
        public const string PARAM_MCM_LOG_DEFAULT_VALUE = "0";
        public const string PARAM_BATTERY_LIMIT_LEVEL_NAME = "BATTERY_LIMIT_LEVEL";
        public const string PARAM_BATTERY_LIMIT_LEVEL_VALUE = "30";
        public const string PARAM_Base64Support_NAME = "Base64Support";
        public const string PARAM_Base64Support_VALUE = "0";
        public const string PARAM_BASE_VALIDITY_WARNING_NAME = "BASE_VALIDITY_WARNING";
        public const string PARAM_BASE_VALIDITY_WARNING_VALUE = "7";
        public const string PARAM_BASE_VALIDITY_LOCKED_NAME = "BASE_VALIDITY_LOCKED";
        public const string PARAM_BASE_VALIDITY_LOCKED_VALUE = "9999";
        public const string PARAM_TABLET_LOCKED_NAME = "TABLET_LOCKED";
        public const string PARAM_TABLET_LOCKED_VALUE = "30";
        public const int TIMEOUT_BATTERY = 1800000;
        /// <summary>
        /// 1800000 / 6 = 300000.
        /// </summary>
        public const int TIMEOUT_NETWORK = TIMEOUT_BATTERY / 6;
        public const int TEMPO_FileObserver = 500;
    }
    public class MCM_STATUS_FILE
    {
        public const string AllData_Updated = "MCM_ALL_UPDATED.ctr";
        public const string MRO_Catalog = "MRO_CATALOG.ctr";
        public const string Catalog_Check = "MCM_CATALOG_CHECK.ctr";
        public const string Pending_Dowload = "MCM_PENDING_DOWNLOAD.ctr";
    }
    /// <summary>
    /// Keeps the configuration in a static name-to-value map backed by an XmlDocument of MCM.cfg.
    /// Reads are served from the map, and UpdateParams is the only method that saves the document.
    /// </summary>
    public static class MCMContext
    {
        /// <summary>
        /// Stays null when MCM.cfg is missing or fails to load, and that turns off every write-back
        /// in UpdateXmlField as well as the save in UpdateParams.
        /// </summary>
        static XmlDocument m_ConfigXmlDoc = null;
        /// <summary>
        /// Every key is stored upper-cased. An empty map triggers a reload from disk, so with a
        /// missing or empty file each call reads the disk again.
        /// </summary>
        static Dictionary<string, string> m_Params = new Dictionary<string, string>();
        /// <summary>
        /// Changes only the in-memory map; nothing is written to MCM.cfg here.
        /// </summary>
        public static void SetParam(string i_Name, string i_Value)
        {
            if (m_Params.Count == 0)
                LoadXmlCfg();
            string l_Name = i_Name.ToUpperInvariant();
            if (!m_Params.ContainsKey(l_Name))
                m_Params.Add(l_Name, i_Value);
            else
                m_Params[l_Name] = i_Value;
        }
        /// <summary>
        /// A stored value is returned trimmed, while the default is returned exactly as given.
        /// </summary>
        public static string Param(string i_Name, string i_DefaultValue)
        {
            if (m_Params.Count == 0)
                LoadXmlCfg();
            string l_Name = i_Name.ToUpperInvariant();
            if (m_Params.ContainsKey(l_Name))
                return m_Params[l_Name].Trim();
            else
                return i_DefaultValue;
        }
        /// <summary>
        /// A value that is present but not numeric falls back to the default, just like a missing
        /// one; "30M", for example, gives i_DefaultValue.
        /// </summary>
        public static int IntParam(string i_Name, int i_DefaultValue)
        {
            if (m_Params.Count == 0)
                LoadXmlCfg();
            int l_Value = i_DefaultValue;
            string l_Name = i_Name.ToUpperInvariant();
            if (m_Params.ContainsKey(l_Name))
                if (int.TryParse(m_Params[l_Name], out l_Value))
                    return l_Value;
                else
                    return i_DefaultValue;
            else
                return i_DefaultValue;
        }
        /// <summary>
        /// Reads MCM.cfg from disk on every call and ignores the map, so it sees the saved file and
        /// not changes made with SetParam. The name is upper-cased but the XPath comparison is
        /// exact, so it matches only entries whose Name is stored in upper case.
        /// </summary>
        public static string XmlParam(string i_Name, string i_DefaultValue)
        {
            string l_CfgFilePath = GetMcmCfgPath();
            if (!File.Exists(l_CfgFilePath))
                return i_DefaultValue;
            XmlDocument l_XmlDoc = new XmlDocument();
            l_XmlDoc.XmlResolver = null;
            // A malformed file throws here, since this method has no catch.
            l_XmlDoc.Load(l_CfgFilePath);
            string l_Name = i_Name.ToUpperInvariant();
            XmlNode l_Node = l_XmlDoc.SelectSingleNode("MCM_PARAMS/PARAM[@Name='" + l_Name + "']");
            if (l_Node == null || l_Node.Attributes["Value"] == null)
                return i_DefaultValue;
            return l_Node.Attributes["Value"].Value;
        }
        /// <summary>
        /// A missing entry comes back as the default's text and is parsed back to the same number.
        /// </summary>
        public static int XmlIntParam(string i_Name, int i_DefaultValue)
        {
            string value = XmlParam(i_Name, i_DefaultValue.ToString());
            int l_Value = 0;
            if (!int.TryParse(value, out l_Value))
                return i_DefaultValue;
            return l_Value;
        }
        /// <summary>
        /// Returns -1 when the buffer is not valid XML, 0 when it has no PARAM or when any derived
        /// value was invalid, and 1 when every value was applied. Entries already merged into
        /// m_Params stay merged whatever the result.
        /// </summary>
        public static int UpdateParams(byte[] i_Buffer)
        {
            string l_Value = "";
            bool notComplete = false;
            XmlDocument l_XmlDoc = new XmlDocument();
            l_XmlDoc.XmlResolver = null;
            try
            {
                MemoryStream stream = new MemoryStream(i_Buffer);
                StreamReader sr_Cfg = new System.IO.StreamReader(stream);
                l_XmlDoc.LoadXml(sr_Cfg.ReadToEnd());
                sr_Cfg.Close();
                stream.Close();
            }
            catch (Exception l_Ex)
            {
                WTrace.ERROR("MCMManager::UpdateMCMconf", "Invalid Configuration File\n" + l_Ex.Message);
                return -1;
            }
            // "//PARAM" finds PARAM elements at any depth, unlike the MCM_PARAMS/PARAM path used
            // when the file is loaded.
            XmlNodeList l_Nodes = l_XmlDoc.SelectNodes("//PARAM");
            if (l_Nodes.Count == 0)
                return 0;
            // Entries lacking a Name or a Value are skipped, and a repeated name keeps its last
            // value.
            foreach (XmlNode l_Node in l_Nodes)
            {
                if (l_Node.Attributes["Name"] != null && l_Node.Attributes["Value"] != null)
                {
                    string name = l_Node.Attributes["Name"].Value.ToUpperInvariant();
                    // URL is never taken from a received buffer; it keeps whatever value the map
                    // already held.
                    if (name == "URL")
                        continue;
                    if (m_Params.ContainsKey(name))
                        m_Params[name] = l_Node.Attributes["Value"].Value;
                    else
                        m_Params.Add(name, l_Node.Attributes["Value"].Value);
                }
            }
            // If WConvert.ToInt yields a positive number, the value counts as megabytes, so "50"
            // gives 52428800 bytes. Otherwise the last character is read as the unit B, K or M and
            // the rest as the number.
            l_Value = Param(MCMConfig.PARAM_CHUNK_SIZE_NAME, MCMConfig.PARAM_CHUNK_SIZE_DEFAULT_VALUE).ToUpperInvariant();
            int l_Tmp = WConvert.ToInt(l_Value);
            if (l_Tmp > 0)
                MCMManagement.CHUNKSIZE = l_Tmp * 1024 * 1024;
            else
            {
                string l_Unit = l_Value.Substring(l_Value.Length - 1);
                l_Tmp = WConvert.ToInt(l_Value.Substring(0, l_Value.Length - 1));
                if (l_Tmp > 0)
                {
                    // A unit other than B, K or M leaves CHUNKSIZE as it was and does not mark the
                    // result incomplete.
                    switch (l_Unit)
                    {
                        case "B": MCMManagement.CHUNKSIZE = l_Tmp; break;
                        case "K": MCMManagement.CHUNKSIZE = l_Tmp * 1024; break;
                        case "M": MCMManagement.CHUNKSIZE = l_Tmp * 1024 * 1024; break;
                    }
                }
                else
                    notComplete = true;
            }
            // Caps the chunk size at 50 MiB (52428800 bytes), whichever branch set it.
            MCMManagement.CHUNKSIZE = Math.Min(MCMManagement.CHUNKSIZE, 50 * 1024 * 1024);
            // A bare number means hours. Otherwise the unit is S, M or H. "30M" gives
            // 30 * 60 * 1000 = 1800000 ms, and a bare "2" gives 7200000 ms.
            l_Value = Param(MCMConfig.PARAM_TIMEOUT_CHECK_CONNECTION_NAME, MCMConfig.PARAM_TIMEOUT_CHECK_CONNECTION_VALUE).ToUpperInvariant();
            l_Tmp = WConvert.ToInt(l_Value);
            if (l_Tmp > 0)
                MCMManagement.MCMTimeoutCheckingConnection = l_Tmp * 60 * 60 * 1000;
            else
            {
                string l_Unit = l_Value.Substring(l_Value.Length - 1);
                l_Tmp = WConvert.ToInt(l_Value.Substring(0, l_Value.Length - 1));
                if (l_Tmp > 0)
                {
                    switch (l_Unit)
                    {
                        case "S": MCMManagement.MCMTimeoutCheckingConnection = l_Tmp * 1000; break;
                        case "M": MCMManagement.MCMTimeoutCheckingConnection = l_Tmp * 60 * 1000; break;
                        case "H": MCMManagement.MCMTimeoutCheckingConnection = l_Tmp * 60 * 60 * 1000; break;
                    }
                }
                else
                    notComplete = true;
            }
            // Uses the same parsing as the connection-check timeout above, but writes the result
            // to MCMTimeoutUpdate.
            l_Value = Param(MCMConfig.PARAM_TIMEOUT_UPDATE_NAME, MCMConfig.PARAM_TIMEOUT_UPDATE_DEFAULT_VALUE).ToUpperInvariant();
            l_Tmp = WConvert.ToInt(l_Value);
            if (l_Tmp > 0)
                MCMManagement.MCMTimeoutUpdate = l_Tmp * 60 * 60 * 1000;
            else
            {
                string l_Unit = l_Value.Substring(l_Value.Length - 1);
                l_Tmp = WConvert.ToInt(l_Value.Substring(0, l_Value.Length - 1));
                if (l_Tmp > 0)
                {
                    switch (l_Unit)
                    {
                        case "S": MCMManagement.MCMTimeoutUpdate = l_Tmp * 1000; break;
                        case "M": MCMManagement.MCMTimeoutUpdate = l_Tmp * 60 * 1000; break;
                        case "H": MCMManagement.MCMTimeoutUpdate = l_Tmp * 60 * 60 * 1000; break;
                    }
                }
                else
                    notComplete = true;
            }
            l_Value = Param(MCMConfig.PARAM_BATTERY_LIMIT_LEVEL_NAME, MCMConfig.PARAM_BATTERY_LIMIT_LEVEL_VALUE).ToUpperInvariant();
            l_Tmp = WConvert.ToInt(l_Value);
            // Only values from 1 to 99 are accepted; 0 or 100 leaves the battery limit unchanged
            // and marks the result incomplete.
            if (l_Tmp > 0 && l_Tmp < 100)
                Battery.BatteryInterface.LIMIT_WORKING_PERCENTAGE_BATTERY = l_Tmp;
            else
                notComplete = true;
            // Only the exact text "1", after trimming, turns this on; "true" or "yes" leaves it
            // off.
            MCMManagement.Base64DecodeSupport = (Param(MCMConfig.PARAM_Base64Support_NAME, MCMConfig.PARAM_Base64Support_VALUE).Trim() == "1");
            l_Value = Param(MCMConfig.PARAM_BASE_VALIDITY_WARNING_NAME, MCMConfig.PARAM_BASE_VALIDITY_WARNING_VALUE);
            l_Tmp = WConvert.ToInt(l_Value);
            // The validity and lock entries are the only ones copied into the XML document.
            // UpdateXmlField writes the value held in m_Params and uses its second argument only
            // when the name is missing there.
            if (l_Tmp > 0)
                UpdateXmlField(MCMConfig.PARAM_BASE_VALIDITY_WARNING_NAME, l_Tmp);
            else
                notComplete = true;
            l_Value = Param(MCMConfig.PARAM_BASE_VALIDITY_LOCKED_NAME, MCMConfig.PARAM_BASE_VALIDITY_LOCKED_VALUE);
            l_Tmp = WConvert.ToInt(l_Value);
            if (l_Tmp > 0)
                UpdateXmlField(MCMConfig.PARAM_BASE_VALIDITY_LOCKED_NAME, l_Tmp);
            else
                notComplete = true;
            l_Value = Param(MCMConfig.PARAM_TABLET_LOCKED_NAME, MCMConfig.PARAM_TABLET_LOCKED_VALUE);
            l_Tmp = WConvert.ToInt(l_Value);
            // Here the second argument is the default text; as above, it is written only when the
            // name is absent from m_Params.
            if (l_Tmp > 0)
                UpdateXmlField(MCMConfig.PARAM_TABLET_LOCKED_NAME, MCMConfig.PARAM_TABLET_LOCKED_VALUE);
            else
                notComplete = true;
            // Saves the whole document to MCM.cfg: the entries loaded from the file plus the three
            // updated ones. Other parameters received in the buffer are not written here.
            if (m_ConfigXmlDoc != null)
                m_ConfigXmlDoc.Save(GetMcmCfgPath());

            // 0 means at least one value was invalid and kept its previous setting.
            if (notComplete)
                return 0;
            else
                return 1;
        }
        private static string GetMcmCfgPath()
        {
            // Every read and every save of the configuration goes through this path.
            return Path.Combine(TalledorContext.WorkingPath, @"MCM.cfg");
        }
        private static void UpdateXmlField(string i_Name, int i_DefaultIntValue)
        {
            UpdateXmlField(i_Name, i_DefaultIntValue.ToString());
        }
        /// <summary>
        /// Copies the current map value of a name into the matching PARAM element, creating the
        /// element or its Value attribute when missing. If there is no map entry, i_DefaultValue is
        /// first added to the map.
        /// </summary>
        private static void UpdateXmlField(string i_Name, string i_DefaultValue)
        {
            if (m_ConfigXmlDoc == null)
                return;
            string l_Name = i_Name.ToUpperInvariant();
            if (!m_Params.ContainsKey(l_Name))
                m_Params.Add(l_Name, i_DefaultValue);
            string value = m_Params[i_Name.ToUpperInvariant()];
            XmlNode l_Node = m_ConfigXmlDoc.SelectSingleNode("MCM_PARAMS/PARAM[@Name='" + l_Name + "']");
            if (l_Node == null)
            {
                XmlAttribute l_NameAttr = m_ConfigXmlDoc.CreateAttribute("Name");
                l_NameAttr.Value = l_Name;
                l_Node = m_ConfigXmlDoc.CreateElement("PARAM");
                l_Node.Attributes.Append(l_NameAttr);
                // New PARAM elements are appended under the document root.
                m_ConfigXmlDoc.DocumentElement.AppendChild(l_Node);
            }
            if (l_Node.Attributes["Value"] == null)
                l_Node.Attributes.Append(m_ConfigXmlDoc.CreateAttribute("Value"));
            l_Node.Attributes["Value"].Value = value;
        }
        /// <summary>
        /// Rebuilds the map from MCM.cfg, clearing it first, so a failed load leaves only the
        /// entries read before the error.
        /// </summary>
        private static void LoadXmlCfg()
        {
            m_Params.Clear();
            string l_CfgFilePath = GetMcmCfgPath();
            if (System.IO.File.Exists(l_CfgFilePath))
            {
                try
                {
                    m_ConfigXmlDoc = new XmlDocument();
                    m_ConfigXmlDoc.XmlResolver = null;
                    m_ConfigXmlDoc.Load(l_CfgFilePath);
                    foreach (XmlNode l_ParamNode in m_ConfigXmlDoc.SelectNodes("MCM_PARAMS/PARAM"))
                    {
                        // An entry without a Name or a Value, or a repeated name, throws here and
                        // ends the loop; the catch logs it, and the map keeps what was read so
                        // far.
                        m_Params.Add(l_ParamNode.Attributes["Name"].Value.ToUpperInvariant(), l_ParamNode.Attributes["Value"].Value);
                    }
                }
                catch (Exception l_Ex)
                {
                    WTrace.ERROR("MCMContext::LoadMcmCfg", "Unable to Read Configuration File [" + l_CfgFilePath + "\n" + l_Ex.Message);
                }
            }
            // An empty map at this point means the next Param, IntParam or SetParam call will try
            // the file again.
            if (m_Params.Count == 0)
                WTrace.WARNING("MCMContext::LoadMcmCfg", ("Empty Configuration File"));

        }
    }
    /// <summary>
    /// Resolves the MCM folders from TalledorContext settings, creates any that are missing, and
    /// exposes them as static paths.
    /// </summary>
    public class MCMDirectory
    {
        // When you want to declare an api import that does not have a header (or library) file 
        // then you need to explicitly import the required DLL
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GetFinalPathNameByHandle(
                    IntPtr hFile, [MarshalAs(UnmanagedType.LPTStr)] System.Text.StringBuilder lpszFilePath,
                    uint cchFilePath, uint dwFlags);
        /// <summary>
        /// These stay empty until GetAllPath runs, and they are filled in order, so a failure
        /// midway leaves the later ones empty.
        /// </summary>
        public static string ConfigDir = "";
        public static string ConfigMCMDir = "";
        public static string RootDir = "";
        public static string CatalogDir = "";
        public static string MCMLogDir = "";
        public static string TMPDir = "";
        public static string NotificationDir = "";
        public static string DataDir = "";
        public static string DocumentDir = "";
        public static string TRTNDir = "";
        public static string EODir = "";
        public static string errorMessage = "";
        /// <summary>
        /// Once true, GetAllPath returns at once without checking the folders again.
        /// </summary>
        static bool m_IsReady = false;
        /// <summary>
        /// Returns true when every folder exists or was created. On failure it returns false and
        /// errorMessage holds the reason.
        /// </summary>
        public static bool GetAllPath(string l_ConfigFile)
        {
            if (m_IsReady)
                return true;
            try
            {
                string rootPath = TalledorContext.Param("RootStorage");
                string workingPath = TalledorContext.WorkingPath;
                Dictionary<string, string> RepList = new Dictionary<string, string>();
                RepList.Add("ROOT", rootPath);
                // TMP sits beside the working folder, not inside it: a working path of
                // "C:\App\Work" gives "C:\App\TMP\MCM".
                RepList.Add("MCM_TMP", System.IO.Path.Combine(System.IO.Path.GetDirectoryName(workingPath), "TMP", "MCM"));
                RepList.Add("MCM_CATALOG", System.IO.Path.Combine(rootPath, "CATALOG"));
                // Logs go directly in RootStorage, so MCMLogDir is the same path as RootDir.
                RepList.Add("LOG", rootPath);
                RepList.Add("NOTIFICATIONS", System.IO.Path.Combine(workingPath, "NOTIFICATIONS"));
                RepList.Add("doc", System.IO.Path.Combine(rootPath, TalledorContext.Param("DocPath", "DATA")));
                RepList.Add("TR_TN", System.IO.Path.Combine(rootPath, TalledorContext.Param("TR_TN", "TR_TN")));
                RepList.Add("EO", System.IO.Path.Combine(rootPath, TalledorContext.Param("EO", "EO")));
                RepList.Add("DOC_PORTAL_ROOT", System.IO.Path.Combine(rootPath, TalledorContext.Param("DOC_PORTAL_ROOT", "DOCUMENTS")));
                RootDir = RepList["ROOT"];
                TMPDir = RepList["MCM_TMP"];
                // Directory.Exists is false for a file, so a file at that path reaches
                // CreateDirectory, which throws and is caught below.
                if (!Directory.Exists(TMPDir))
                    Directory.CreateDirectory(TMPDir);
                else
                    if ((new DirectoryInfo(TMPDir).Attributes & FileAttributes.Directory) != FileAttributes.Directory)
                {
                    errorMessage = "MCM_TMP Not a directory!";
                    return false;
                }
                CatalogDir = RepList["MCM_CATALOG"];
                if (!Directory.Exists(CatalogDir))
                    Directory.CreateDirectory(CatalogDir);
                else
                {
                    FileAttributes attr = new DirectoryInfo(CatalogDir).Attributes;
                    // Masking with ReadOnly can give only 0 or ReadOnly, never Directory, so this
                    // check fails the call exactly when the Directory attribute is missing.
                    if ((attr & FileAttributes.ReadOnly) != FileAttributes.Directory && (attr & FileAttributes.Directory) != FileAttributes.Directory)
                    {
                        errorMessage = "MCM_CATALOG Not a directory!";
                        return false;
                    }
                }
                MCMLogDir = RepList["LOG"];
                if (!Directory.Exists(MCMLogDir))
                    Directory.CreateDirectory(MCMLogDir);
                else
                {
                    FileAttributes attr = new DirectoryInfo(CatalogDir).Attributes;
                    if ((attr & FileAttributes.ReadOnly) != FileAttributes.Directory && (attr & FileAttributes.Directory) != FileAttributes.Directory)
                    {
                        errorMessage = "LOG Not a directory!";
                        return false;
                    }
                }
                NotificationDir = RepList["NOTIFICATIONS"];
                if (!Directory.Exists(NotificationDir))
                    Directory.CreateDirectory(NotificationDir);
                else
                {
                    FileAttributes attr = new DirectoryInfo(CatalogDir).Attributes;
                    if ((attr & FileAttributes.ReadOnly) != FileAttributes.Directory && (attr & FileAttributes.Directory) != FileAttributes.Directory)
                    {
                        errorMessage = "NOTIFICATIONS Not a directory!";
                        return false;
                    }
                }
                // The data, document, TR_TN and EO folders are created when missing, with no
                // further check. The names under RootStorage come from TalledorContext settings and
                // have built-in defaults.
                DataDir = RepList["doc"];
                if (!Directory.Exists(DataDir))
                    Directory.CreateDirectory(DataDir);
                DocumentDir = RepList["DOC_PORTAL_ROOT"];
                if (!Directory.Exists(DocumentDir))
                    Directory.CreateDirectory(DocumentDir);
                TRTNDir = RepList["TR_TN"];
                if (!Directory.Exists(TRTNDir))
                    Directory.CreateDirectory(TRTNDir);
                EODir = RepList["EO"];
                if (!Directory.Exists(EODir))
                    Directory.CreateDirectory(EODir);
                // Set only after every folder is in place, so a partial setup is retried on the
                // next call.
                m_IsReady = true;
            }
            catch (Exception l_Ex)
            {
                // Any exception, such as a refused CreateDirectory, is reported through
                // errorMessage. m_IsReady stays false, so a later call tries again.
                errorMessage = l_Ex.Message;
                m_IsReady = false;
            }
            return m_IsReady;
        }

        /// <summary>
        /// Returns the root of TMPDir, e.g. "C:\" for "C:\App\TMP\MCM". It is meaningful only after
        /// GetAllPath has filled TMPDir, and the same holds for the other GetDrive methods below.
        /// </summary>
        public static string GetDriveTmp()
        {
            return Path.GetPathRoot(TMPDir);
        }

        public static string GetDriveData()
        {
            return Path.GetPathRoot(DataDir);
        }

        public static string GetDriveDocuments()
        {
            return Path.GetPathRoot(DocumentDir);
        }

        public static string GetDriveTR_TN()
        {
            return Path.GetPathRoot(TRTNDir);
        }

        public static string GetDriveEO()
        {
            return Path.GetPathRoot(EODir);
        }
    }
}
