/*
 * Reads an XML document whose root element is Context and copies its child elements into read-only
 * properties and a dictionary of form field values. The document comes from dcf<id>.xml in a
 * working directory, from XML text, or from an existing XmlDocument. Every constructor ends in
 * Load(true), while Update swaps the document and calls Load(false) so that the four page
 * properties keep their earlier values. Load resets only the field dictionary, so any other
 * property whose element is missing keeps the value it already had. Failures in reading or parsing
 * reach the caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace TALLEDOR.WRTL
{
    /// <summary>
    /// La classe <c>TalledorDCF</c> gère le fichier de données issu de la capture de terminal, conformément au standard TALLEDOR
    /// </summary>
    public class TalledorDCF
    {
        /// <summary>
        /// Replaced by each constructor and by Update. The XmlDocument overloads hold the caller's
        /// instance itself, so later edits to that document show through DCFDoc but do not reach
        /// the properties until Update is called.
        /// </summary>
        private XmlDocument m_DCFDoc = new XmlDocument();
        public XmlDocument DCFDoc
        {
            get
            {
                return m_DCFDoc;
            }
        }

        /// <summary>
        /// TransacID and the other integer properties are converted by WConvert.ToInt from the
        /// element's inner text.
        /// </summary>
        private int m_TransacID;
        public int TransacID
        {
            get
            {
                return m_TransacID;
            }
        }
        private string m_UserUUID = "";
        public string UserUUID
        {
            get
            {
                return m_UserUUID;
            }
        }

        private string m_UserID = "";
        public string UserID
        {
            get
            {
                return m_UserID;
            }
        }

        private string m_UserAgent = "";
        public string UserAgent
        {
            get
            {
                return m_UserAgent;
            }
        }
        private string m_SerName = "";
        public string SerName
        {
            get
            {
                return m_SerName;
            }
        }
        private int m_CurPage;
        public int CurPage
        {
            get
            {
                return m_CurPage;
            }
        }

        private int m_PageInit;
        public int PageInit
        {
            get
            {
                return m_PageInit;
            }
        }
        private int m_PageMax;
        public int PageMax
        {
            get
            {
                return m_PageMax;
            }
        }

        private int m_RootNbPages;
        public int RootNbPages
        {
            get
            {
                return m_RootNbPages;
            }
        }
        /// <summary>
        /// Filled from the ProcessName element.
        /// </summary>
        private String m_PocessName = "";
        public String PocessName
        {
            get
            {
                return m_PocessName;
            }
        }

        private int m_SenderID = 0;
        public int SenderID
        {
            get
            {
                return m_SenderID;
            }
        }

        private String m_UserName = "";
        public String UserName
        {
            get
            {
                return m_UserName;
            }
        }

        private String m_DeviceName = "";
        public String DeviceName
        {
            get
            {
                return m_DeviceName;
            }
        }

        private int m_Usergroup = 0;
        public int Usergroup
        {
            get
            {
                return m_Usergroup;
            }
        }

        private int m_ScreenIndex;
        public int ScreenIndex
        {
            get
            {
                return m_ScreenIndex;
            }
        }

        private int m_ScreenDpi;
        public int ScreenDpi
        {
            get
            {
                return m_ScreenDpi;
            }
        }

        private string m_ScreenResolution = "";
        public string ScreenResolution
        {
            get
            {
                return m_ScreenResolution;
            }
        }

        private string m_PreviousScreenResolution = "";
        public string PreviousScreenResolution
        {
            get
            {
                return m_PreviousScreenResolution;
            }
        }

        private string m_ScreenOrientation = "";
        public string ScreenOrientation
        {
            get
            {
                return m_ScreenOrientation;
            }
        }

        private string m_DeviceLanguage = "";
        public string DeviceLanguage
        {
            get
            {
                return m_DeviceLanguage;
            }
        }

        /// <summary>
        /// Keyed by the FieldID attribute text and cleared at the start of every Load. FieldsList
        /// returns this same dictionary, so changes made by callers affect ContainsField and
        /// Fields.
        /// </summary>
        private Dictionary<String, String> m_Fields = new Dictionary<string, string>();

        public Dictionary<string, string> FieldsList
        {
            get
            {
                return m_Fields;
            }
        }

        /// <summary>
        /// Reads dcf&lt;i_TransacID&gt;.xml from i_WorkingDir. A missing file, bad XML or a
        /// document without a Context root throws, and the catch rethrows it with its stack trace
        /// intact.
        /// </summary>
        public TalledorDCF(int i_TransacID, string i_WorkingDir)
        {
            try
            {
                m_DCFDoc = new XmlDocument();
                m_DCFDoc.XmlResolver = null;
                m_DCFDoc.LoadXml(File.ReadAllText(GetDCFFileName(i_TransacID, i_WorkingDir)));
                Load();
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The id text is used as given, so "042" opens dcf042.xml while the int overload with 42
        /// opens dcf42.xml.
        /// </summary>
        public TalledorDCF(string i_TransacID, string i_WorkingDir)
        {
            try
            {
                m_DCFDoc = new XmlDocument();
                m_DCFDoc.XmlResolver = null;
                m_DCFDoc.LoadXml(File.ReadAllText(GetDCFFileName(i_TransacID, i_WorkingDir)));
                Load();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses Data as XML text; it throws the same exceptions as the file constructors.
        /// </summary>
        public TalledorDCF(String Data)
        {
            try
            {
                m_DCFDoc = new XmlDocument();
                m_DCFDoc.XmlResolver = null;
                m_DCFDoc.LoadXml(Data);
                Load();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses Data as it is, without setting XmlResolver, and loads from it; a null Data throws
        /// NullReferenceException in Load.
        /// </summary>
        public TalledorDCF(XmlDocument Data)
        {
            m_DCFDoc = Data;
            Load();
        }
        /// <summary>
        /// Shares the source's document and reads it again, so every property, the page ones
        /// included, comes from the document rather than from Data's current values.
        /// </summary>
        public TalledorDCF(TalledorDCF Data)
        {
            m_DCFDoc = Data.DCFDoc;
            Load();
        }

        public void Update(String Data)
        {
            try
            {
                // If LoadXml throws, m_DCFDoc has already become the new empty document while the
                // properties and fields keep their earlier values.
                m_DCFDoc = new XmlDocument();
                m_DCFDoc.XmlResolver = null;
                m_DCFDoc.LoadXml(Data);
                // Refreshes the fields and the non-page properties but keeps CurPage, PageInit,
                // PageMax and RootNbPages.
                Load(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update(XmlDocument Data)
        {
            // Same as the string overload, but it holds the caller's document.
            m_DCFDoc = Data;
            Load(false);
        }

        public static string GetDCFFileName(int i_TransacID, string i_WorkingDir)
        {
            return GetDCFFileName(i_TransacID.ToString(), i_WorkingDir);
        }

        /// <summary>
        /// Builds i_WorkingDir/dcf&lt;id&gt;.xml: id 42 with directory work gives work/dcf42.xml,
        /// using the platform's path separator.
        /// </summary>
        public static string GetDCFFileName(string i_TransacID, string i_WorkingDir)
        {
            return Path.Combine(i_WorkingDir, "dcf" + i_TransacID + ".xml");
        }
        /// <summary>
        /// Indique si un champ de saisie est présent
        /// </summary>
        /// <param name="Index">Numero unique du champ</param>
        /// <returns>true si le champ est present, false s'il n'est pas présent</returns>
        public bool ContainsField(int Index)
        {
            // Matches by decimal text, so a field with FieldID "007" is not found by index 7.
            return m_Fields.ContainsKey(Index.ToString());
        }

        public bool ContainsField(string Index)
        {
            return m_Fields.ContainsKey(Index);
        }
        /// <summary>
        /// Valeur d'un champ de saisie
        /// </summary>
        /// <param name="Index">Numero unique du champ</param>
        /// <returns>La valeur saisie par l'utilisateur</returns>
        public string Fields(int Index)
        {
            return Fields(Index.ToString());
        }

        /// <summary>
        /// A missing id returns "", the same as a field whose value is empty; ContainsField tells
        /// the two apart.
        /// </summary>
        public string Fields(string Index)
        {
            string result = "";
            if (m_Fields.ContainsKey(Index))
            {
                result = m_Fields[Index];
            }

            return result;
        }

        private void Load()
        {
            Load(true);
        }


        /// <param name="i_SetPageAttibutes">recalcul et remplace les attribut de type page (m_PageInit agissant sur m_DCFDoc)</param>
        private void Load(bool i_SetPageAttibutes)
        {
            // Clearing first means that a field absent from the new document disappears, unlike
            // the scalar properties, which are never reset.
            m_Fields.Clear();
            // SelectSingleNode("Context") is relative to the document node, so Context must be the
            // root element, or the null result throws NullReferenceException. Only direct children
            // are examined, names match case-sensitively, and unknown elements are ignored.
            foreach (XmlNode xNode in m_DCFDoc.SelectSingleNode("Context").ChildNodes)
            {
                switch (xNode.Name)
                {
                    // Each case overwrites its property, so when an element is repeated the last
                    // occurrence wins.
                    case "TransacID":
                        m_TransacID = WConvert.ToInt(xNode.InnerText);
                        break;

                    case "UserUUID":
                        m_UserUUID = xNode.InnerText;
                        break;

                    case "UserID":
                        m_UserID = xNode.InnerText;
                        break;

                    case "UserAgent":
                        m_UserAgent = xNode.InnerText;
                        break;

                    case "SerName":
                        m_SerName = xNode.InnerText;
                        break;

                    #region  icao attributes management
                    // These four page values are read only when i_SetPageAttibutes is true; with
                    // false the case still matches, but the element is skipped.
                    case "CurPage":
                        if (i_SetPageAttibutes)
                            m_CurPage = WConvert.ToInt(xNode.InnerText);
                        break;

                    case "PageInit":
                        if (i_SetPageAttibutes)
                            m_PageInit = WConvert.ToInt(xNode.InnerText);
                        break;

                    case "PageMax":
                        if (i_SetPageAttibutes)
                            m_PageMax = WConvert.ToInt(xNode.InnerText);
                        break;

                    case "RootNbPages":
                        if (i_SetPageAttibutes)
                            m_RootNbPages = WConvert.ToInt(xNode.InnerText);
                        break;
                    #endregion


                    case "ProcessName":
                        m_PocessName = xNode.InnerText;
                        break;

                    case "SenderID":
                        m_SenderID = WConvert.ToInt(xNode.InnerText);
                        break;

                    case "Form":
                        //Les Champs
                        foreach (XmlNode xField in xNode.SelectNodes("Field"))
                        {
                            XmlAttribute xIndex = xField.Attributes["FieldID"];
                            XmlAttribute xValue = xField.Attributes["Value"];
                            // A Field needs both FieldID and Value attributes, and the first value
                            // for a FieldID wins: Field 5 = "A" followed by Field 5 = "B" keeps
                            // "A". Several Form elements add to the same dictionary.
                            if (xIndex != null && xValue != null && !m_Fields.ContainsKey(xIndex.Value))
                            {
                                // Commas arrive encoded as the literal text "&#44;" and are
                                // restored here.
                                m_Fields.Add(xIndex.Value, xValue.Value.Replace("&#44;", ","));
                            }
                        }
                        break;

                    case "UserName":
                        m_UserName = xNode.InnerText;
                        break;

                    case "DeviceName":
                        m_DeviceName = xNode.InnerText;
                        break;

                    case "Usergroup":
                        m_Usergroup = WConvert.ToInt(xNode.InnerText);
                        break;

                    case "ScreenDpi":
                        m_ScreenDpi = WConvert.ToInt(xNode.InnerText);
                        break;

                    case "ScreenIndex":
                        m_ScreenIndex = WConvert.ToInt(xNode.InnerText);
                        break;

                    case "ScreenResolution":
                        m_ScreenResolution = xNode.InnerText;
                        break;

                    case "PreviousScreenResolution":
                        m_PreviousScreenResolution = xNode.InnerText;
                        break;

                    case "ScreenOrientation":
                        m_ScreenOrientation = xNode.InnerText;
                        break;

                    case "DeviceLanguage":
                        m_DeviceLanguage = xNode.InnerText;
                        break;

                    default:
                        break;
                }
            }
        }
    }
}
