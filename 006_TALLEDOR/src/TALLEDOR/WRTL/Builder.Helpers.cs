using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace TALLEDOR.WRTL
{
    /// <summary>
    /// Shared state and helpers of the service builds in the other Builder files: object field
    /// tables, recordset roots, configuration and picture lookups, page priorities and tabs, and
    /// the differential object text.
    /// </summary>
    public partial class Builder
    {
        // Picture parameters already read during the current build, by full path. Every build
        // clears it when it ends.
        private Dictionary<string, string> m_ImProp = new Dictionary<string, string>();
        private static int m_Printnumber = 0;
        // Field positions by object identifier, loaded once by CreateOGDLRef.
        private Dictionary<string, Dictionary<string, int>> m_ObjectsDescriptors = new Dictionary<string, Dictionary<string, int>>();

        /// <summary>
        /// Recordset roots named by the templates (FileRoot attributes), each once, in order of
        /// appearance. "Internal" is no recordset.
        /// </summary>
        private List<string> FileRoots(Dictionary<string, XmlDocument> Services)
        {
            List<string> retValue = new List<string>();

            foreach (KeyValuePair<string, XmlDocument> kvp in Services)
            {
                AddFileRoots(kvp.Value, ref retValue);
            }

            return retValue;
        }

        private List<string> FileRoots(List<string> cServices, string sFolder)
        {
            List<string> retValue = new List<string>();

            foreach (string sService in cServices)
            {
                XmlDocument oService = new XmlDocument();
                oService.XmlResolver = null;
                oService.Load(Path.Combine(sFolder, sService));
                AddFileRoots(oService, ref retValue);
            }

            return retValue;
        }

        private void AddFileRoots(XmlDocument oService, ref List<string> cRoots)
        {
            XmlNodeList oNodes = oService.GetElementsByTagName("*");

            for (int i = 0; i < oNodes.Count; i++)
            {
                XmlAttribute oRoot = oNodes.Item(i).Attributes["FileRoot"];
                if (oRoot != null && oRoot.Value.Length > 0 && oRoot.Value != "Internal" && !cRoots.Contains(oRoot.Value))
                {
                    cRoots.Add(oRoot.Value);
                }
            }
        }

        /// <summary>
        /// Object type of an object line "page,ordinal,**TYPE*...": the text between "**" and the
        /// next "*".
        /// </summary>
        private string GetIdentifier(ref string sLine)
        {
            return sLine.SubstringAfter("**").SubstringBefore("*");
        }

        /// <summary>
        /// Fields of an object line: 0 is "page,ordinal,", 1 is empty, 2 is the type, and the
        /// object's own fields follow (see ObjectDescriptors).
        /// </summary>
        private string[] GetFieldTable(ref string sLine)
        {
            return sLine.Split('*');
        }

        /// <summary>
        /// Value of the attribute sAttribute of the configuration element named sName.
        /// </summary>
        private string GetConfigParams(ref XmlDocument ConfigFile, string sName, string sAttribute, ref List<string> RetBuild)
        {
            string retValue = "";

            if (ConfigFile == null || ConfigFile.DocumentElement == null)
            {
                RetBuild.Add("No declared configuration file");
                return retValue;
            }

            XmlNodeList oNodes = ConfigFile.GetElementsByTagName("*");

            for (int i = 0; i < oNodes.Count; i++)
            {
                XmlNode oName = oNodes.Item(i).Attributes.GetNamedItem("name");
                if (oName != null && oName.Value == sName)
                {
                    XmlNode oValue = oNodes.Item(i).Attributes.GetNamedItem(sAttribute);
                    if (oValue != null)
                    {
                        return oValue.Value;
                    }
                }
            }

            RetBuild.Add(sName + " " + sAttribute + " configuration parameter does not exist");
            return retValue;
        }

        /// <summary>
        /// "width height frames" of a picture file, read from its header by the imager. The path
        /// is taken from sFolder unless it is rooted.
        /// </summary>
        private string GetPictureParams(string sFolder, string sUri, ref List<string> RetBuild)
        {
            string sPath = Path.Combine(sFolder, sUri);
            string retValue;

            if (m_ImProp.TryGetValue(sPath, out retValue))
            {
                return retValue;
            }

            if (!File.Exists(sPath))
            {
                RetBuild.Add(sUri + " picture does not exist");
                return "0 0 0";
            }

            try
            {
                ImagerXA.Imager.ImageProperties oProp = new ImagerXA.Imager("").GetProperties(sPath);
                retValue = oProp.hSize.ToString() + " " + oProp.vSize.ToString() + " " + oProp.NbFrames.ToString();
            }
            catch (Exception ex)
            {
                RetBuild.Add(sUri + " " + ex.Message);
                return "0 0 0";
            }

            m_ImProp.Add(sPath, retValue);
            return retValue;
        }

        /// <summary>
        /// Keeps the captured request of the transaction with the page range it was built for,
        /// fields separated by "\-\": go-to page, first page, number of pages, then the request.
        /// </summary>
        private void ResetRequestFile(string sFolder, int iTransacID, int iGoToPage, int iPageInit, int iNbPages, string sCurRequest)
        {
            string sSeparator = @"\-\";

            File.WriteAllText(Path.Combine(sFolder, "request" + iTransacID.ToString() + ".txt"),
                              iGoToPage.ToString() + sSeparator + iPageInit.ToString() + sSeparator + iNbPages.ToString() + sSeparator + sCurRequest);
        }

        /// <summary>
        /// Gives every page a priority from 0 (needed first) to 3. Pages built from a recordset
        /// already have one; a page built once from its template (empty priority) gets 0 when it
        /// is the page the service opens on, 1 otherwise. The indices of the priority 0 pages,
        /// opening page first, go into cPriorityPages.
        /// </summary>
        private void PrioritySetup(ref XmlDocument oService, int iPageInit, ref List<string> cPriorityPages)
        {
            int iStartPage = iPageInit;
            XmlNode oStructure = oService.GetElementsByTagName("Structure").Item(0);

            if (oStructure != null && oStructure.Attributes["PageInit"] != null && Utilities.IsNumeric(oStructure.Attributes["PageInit"].Value))
            {
                iStartPage = WConvert.ToInt(oStructure.Attributes["PageInit"].Value);
            }

            XmlNodeList oPages = oService.GetElementsByTagName("Page");

            for (int i = 0; i < oPages.Count; i++)
            {
                XmlElement oPage = (XmlElement)oPages.Item(i);
                string sPageIndex = oPage.GetAttribute("PageIndex");

                if (sPageIndex == iStartPage.ToString())
                {
                    oPage.SetAttribute("Priority", "0");
                    cPriorityPages.Insert(0, sPageIndex);
                    continue;
                }

                if (oPage.GetAttribute("Priority").Length == 0)
                {
                    oPage.SetAttribute("Priority", "1");
                }
                else if (oPage.GetAttribute("Priority") == "0")
                {
                    cPriorityPages.Add(sPageIndex);
                }
            }
        }

        /// <summary>
        /// With tabs, every page of the service carries its tab: its position in the service,
        /// from 0.
        /// </summary>
        private void TabSetUp(ref XmlDocument oService, int iTransacID, bool Tabs)
        {
            if (!Tabs)
            {
                return;
            }

            XmlNodeList oPages = oService.GetElementsByTagName("Page");

            for (int i = 0; i < oPages.Count; i++)
            {
                ((XmlElement)oPages.Item(i)).SetAttribute("Tab", i.ToString());
            }
        }

        /// <summary>
        /// Differential object line: the id fields and the type always, then each field of the
        /// current object that differs from the reference, empty where it is unchanged.
        /// </summary>
        private string CreateDiffContent(ref string[] CurrentFields, ref string[] ReferenceFields)
        {
            string retValue = CurrentFields[0];

            for (int i = 1; i < CurrentFields.Length; i++)
            {
                if (i <= 2 || i >= ReferenceFields.Length || CurrentFields[i] != ReferenceFields[i])
                {
                    retValue = retValue + "*" + CurrentFields[i];
                }
                else
                {
                    retValue = retValue + "*";
                }
            }

            return retValue;
        }
    }
}
