/*
 * Produces XML service documents made of pages and objects: either a differential service that
 * carries only the objects that changed between a reference service and a current service, or a
 * null service written when there is nothing valid to send. BuildDiffService pairs the pages and
 * objects of the two services by position and identifier, diffs the objects of pages in a priority
 * queue, and on success saves both the diff and an updated reference that the next build compares
 * against. The helpers fill a per-object-type table of field positions once into
 * m_ObjectsDescriptors, read a site's address and port from a configuration document, and delete
 * per-transaction XML files before clearing m_ImProp.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace TALLEDOR.WRTL
{
    public partial class Builder
    {
        /// <summary>
        /// Writes the NullService template to i_FileName, stamped with the service name, the
        /// current time and the start page, and then runs CleanupBuild with the same flags and
        /// roots.
        /// </summary>
        private void CreateNullService(string i_WorkingDir, string i_FileName, int i_TransacID, string i_ServiceName,
                                       int i_PageNumber, bool i_FlagDebug, bool i_FlagPreserve, List<string> i_FileRoots)
        {
            // Transaction ids 998 and 999 get neither a null service nor any cleanup, so their
            // intermediate files and m_ImProp are left as they are.
            if (i_TransacID == 999 || i_TransacID == 998)
            {
                return;
            }

            XmlDocument oService = new XmlDocument();

            oService.LoadXml(XMLTemplates.NullService);

            oService.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("ServiceName").Value = i_ServiceName;

            // The "s" format gives a sortable local timestamp without a time zone.
            oService.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("LastUpdate").Value = DateTime.Now.ToString("s");

            oService.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("PageInit").Value = i_PageNumber.ToString();

            oService.Save(i_FileName);

            CleanupBuild(i_WorkingDir, i_TransacID, i_FlagDebug, i_FlagPreserve, i_FileRoots);
        }

        /// <summary>
        /// Each intermediate file is named root + transaction id + ".xml" inside i_WorkingDir; for
        /// example, root "img" and id 42 give "img42.xml".
        /// </summary>
        private void CleanupBuild(string i_WorkingDir, int i_TransacID, bool i_FlagDebug, bool i_FlagPreserve,
                                  List<string> i_FileRoots)
        {
            // The files are kept when either debug or preserve is set, and a null root list skips
            // the deletion step entirely.
            if ((!i_FlagDebug & !i_FlagPreserve) && i_FileRoots != null)
            {
                foreach (string sRoot in i_FileRoots)
                {
                    if (File.Exists(Path.Combine(i_WorkingDir, sRoot + i_TransacID.ToString() + ".xml")))
                    {
                        File.Delete(Path.Combine(i_WorkingDir, sRoot + i_TransacID.ToString() + ".xml"));
                    }
                }
            }

            // m_ImProp is cleared whether or not any files were deleted.
            m_ImProp.Clear();
        }

        /// <summary>
        /// Fills the descriptor cache only while it is empty, so later calls return at once and
        /// never hit a duplicate-key exception from Add.
        /// </summary>
        private void CreateOGDLRef()
        {
            if (m_ObjectsDescriptors.Count == 0)
            {
                m_ObjectsDescriptors.Add("LABEL_TXT",
                                         LoadDescriptor(ObjectDescriptors.OBJECT_LABEL_TXT));
                m_ObjectsDescriptors.Add("BNT_ICN",
                                         LoadDescriptor(ObjectDescriptors.OBJECT_BTN_ICN));
                m_ObjectsDescriptors.Add("BNT_TXT",
                                         LoadDescriptor(ObjectDescriptors.OBJECT_BTN_TXT));
                m_ObjectsDescriptors.Add("PICTURE",
                                         LoadDescriptor(ObjectDescriptors.OBJECT_PICTURE));
                m_ObjectsDescriptors.Add("TEXT_PAD",
                                         LoadDescriptor(ObjectDescriptors.OBJECT_TEXT_PAD));
                m_ObjectsDescriptors.Add("LOAD",
                                         LoadDescriptor(ObjectDescriptors.OBJECT_LOAD));
                m_ObjectsDescriptors.Add("PAGE",
                                         LoadDescriptor(ObjectDescriptors.OBJECT_PAGE));
            }
        }

        /// <summary>
        /// Turns a '*'-separated list of field names into a name-to-position map; duplicate names
        /// make Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, int> LoadDescriptor(string i_ObjectDescriptor)
        {
            Dictionary<string, int> retValue = new Dictionary<string, int>();

            var sFields = i_ObjectDescriptor.Split('*');

            for (int i = 0; i < sFields.Length; i++)
            {
                // Positions start at 2, not 0; for example, "A*B*C" maps A to 2, B to 3 and C to
                // 4, so position 0 never names a real field.
                retValue.Add(sFields[i], i + 2);
            }

            return retValue;
        }

        /// <summary>
        /// Looks up where a named field sits in the descriptor of a given object type; the cache
        /// must have been filled by CreateOGDLRef first.
        /// </summary>
        private int GetFieldPosition(string Identifier, string FieldName)
        {
            if (!m_ObjectsDescriptors.ContainsKey(Identifier))
            {
                // An unknown object type returns 0, which LoadDescriptor never assigns, so callers
                // can treat 0 as "no such field".
                return 0;
            }

            // A known type with an unknown field name throws KeyNotFoundException instead of
            // returning 0.
            return m_ObjectsDescriptors[Identifier][FieldName];
        }

        /// <summary>
        /// Returns the IPAddress attribute of the first "site" element whose name attribute equals
        /// SiteName, or an empty string when no site matches.
        /// </summary>
        private string GetIPAddress(ref XmlDocument ConfigFile, string SiteName, ref List<string> RetBuild)
        {
            string retValue = "";

            if (ConfigFile != null)
            {
                XmlNodeList oSites = ConfigFile.GetElementsByTagName("site");

                for (int i = 0; i < oSites.Count; i++)
                {
                    // Each "site" element must carry a name attribute, and the first match wins.
                    if (oSites.Item(i).Attributes.GetNamedItem("name").Value == SiteName)
                    {
                        retValue = oSites.Item(i).Attributes.GetNamedItem("IPAddress").Value;
                        break;
                    }
                }
            }
            else
            {
                // The message is only recorded when the configuration document is null; a
                // configuration that simply lacks the site returns an empty string silently.
                RetBuild.Add("No declared configuration file");
            }

            return retValue;
        }

        /// <summary>
        /// Same search as GetIPAddress, but returns the IPPort attribute of the matching site.
        /// </summary>
        private string GetIPPort(ref XmlDocument ConfigFile, string SiteName, ref List<string> RetBuild)
        {
            string retValue = "";

            if (ConfigFile != null)
            {
                XmlNodeList oSites = ConfigFile.GetElementsByTagName("site");

                for (int i = 0; i < oSites.Count; i++)
                {
                    if (oSites.Item(i).Attributes.GetNamedItem("name").Value == SiteName)
                    {
                        retValue = oSites.Item(i).Attributes.GetNamedItem("IPPort").Value;
                        break;
                    }
                }
            }
            else
            {
                RetBuild.Add("No declared configuration file");
            }

            return retValue;
        }

        /// <summary>
        /// Paths are built by plain string concatenation with sFolder, so sFolder must already end
        /// with a path separator. The iVersion argument is replaced by the current service's own
        /// version before use.
        /// </summary>
        public void BuildDiffService(ref List<string> cRetBuild, string sCurrentPath, string sReferencePath,
                                     string sFolder, string sOutputPath, string sSerName, int iVersion,
                                     int iTransacID, int iSenderPage, int iSenderID, int iGoToPage, int iPageInit,
                                     int iPictEscape, bool FlagDebug, bool FlagGoToPage, bool FlagPreserve,
                                     XmlDocument Dcf, int Format)
        {
// Declaration section
            int nPageCurrIndx, nNumPages, iComPageIndx, nNumObjCurr, iIndex = 0;
            int iIndexFound, iIndexRdy, iPriority, iCuFile;
            int iPageInitServiceRef = 0;
            string sServiceVersion, sObjContRef, sObjContCurr, sObjDescriptor, sObjType;
            string[] sObjCurrDesc, sObjReferDesc;
            XmlDocument oDiffService, oRefService;
            XmlNodeList nCurrPages, nRefPages;
            XmlNodeList nRefObj = null, nCurrObj = null;
            XmlElement nElCurrPage, nElCurrObj, nElDiffObj;
            XmlDocument oCurrService;
            XmlElement nNewPage;
            // bFailed starts true, so every early exit (missing files, page count mismatch) ends
            // in the null-service branch at the end of the method.
            bool bFailed = true;

            List<string> lPriorityPages = new List<string>();

            bool bAlreadyAdded;

            // When the current service is missing, nothing else is loaded and only the null
            // service is written.
            if (!File.Exists(sFolder + sCurrentPath))
            {
                cRetBuild.Add("Current service is missing");
            }
            else
            {
                oCurrService = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the loaded files are
                // not fetched.
                oCurrService.XmlResolver = null;

                oCurrService.Load(sFolder + sCurrentPath);

                oRefService = new XmlDocument();
                oRefService.XmlResolver = null;

                if (!File.Exists(sFolder + sReferencePath))
                {
                    cRetBuild.Add("Reference service is missing");
                }
                else
                {
                    oRefService.Load(sFolder + sReferencePath);
                    // The start page is read from the first reference file before any
                    // sender-specific reference replaces it, so it survives the swap below.
                    iPageInitServiceRef =
                            Convert.ToInt32((oRefService.GetElementsByTagName("Structure").Item(0).Attributes["PageInit"]).
                                            Value);

                    // For a sender build, a saved reference for this transaction, if present,
                    // replaces the default one; for example, transaction 42 looks for "ref42.srx".
                    if (iSenderID != 0 && File.Exists(sFolder + "ref" + Convert.ToString(iTransacID) + ".srx"))
                    {
                        sReferencePath = "ref" + Convert.ToString(iTransacID) + ".srx";
                        oRefService.Load(sFolder + sReferencePath);
                    }

                    // This changes the current document only in memory, before PrioritySetup reads
                    // it; this attribute is never saved.
                    if (FlagGoToPage)
                    {
                        (oCurrService.GetElementsByTagName("Structure").Item(0).Attributes["PageInit"]).Value =
                                iGoToPage.ToString();
                    }

                    // Fills lPriorityPages with page indexes as strings; only pages in this list
                    // have their objects compared.
                    PrioritySetup(ref oCurrService, iPageInit, ref lPriorityPages);

                    //Look for the reference service's initialization page in the priority page queue,
                    //and add it to the queue when it is not there yet
                    bAlreadyAdded = false;
                    for (iCuFile = 0; iCuFile < lPriorityPages.Count; iCuFile++)
                    {
                        if (lPriorityPages[iCuFile].ToString() == iPageInitServiceRef.ToString())
                        {
                            bAlreadyAdded = true;
                            break;
                        }
                    }
                    if (bAlreadyAdded == false)
                    {
                        lPriorityPages.Add(iPageInitServiceRef.ToString());
                    }

                    // The diff document starts from the ServiceBoot template, and one Page element
                    // is appended to its root for every page.
                    oDiffService = new XmlDocument();

                    oDiffService.LoadXml(XMLTemplates.ServiceBoot);

                    XmlElement nRootElement = oDiffService.DocumentElement;


                    nNumPages = Convert.ToInt32((oCurrService.GetElementsByTagName("Structure").Item(0).Attributes["NumberOfPages"]).Value);

                    // Pages are paired by position, so both services must have the same page count
                    // or the build fails.
                    if (Convert.ToInt32((oRefService.GetElementsByTagName("Structure").Item(0).Attributes["NumberOfPages"]).Value)
                        != nNumPages)
                    {
                        cRetBuild.Add("Different number of pages in Reference & Current services");
                    }
                    else
                    {
                        sServiceVersion = (oCurrService.GetElementsByTagName("Identifier").Item(0).Attributes["ServiceVersion"]).Value;
                        // An empty ServiceVersion attribute becomes version 0.
                        iVersion = Convert.ToInt32(sServiceVersion.Length > 0 ? Convert.ToInt32(sServiceVersion) : 0);
                        (oDiffService.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("ServiceName")).Value =
                                sSerName;
                        (oDiffService.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("ServiceVersion")).Value =
                                Convert.ToString(iVersion);
                        (oDiffService.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("LastUpdate")).Value =
                                DateTime.Now.ToString("s");
                        (oDiffService.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("NumberOfPages")).Value =
                                nNumPages.ToString();

                        // Without a goto request, the diff starts on the reference's start page
                        // read earlier.
                        if (FlagGoToPage)
                        {
                            (oDiffService.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("PageInit")).Value =
                                    iGoToPage.ToString();
                        }
                        else
                        {
                            (oDiffService.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("PageInit")).Value =
                                    iPageInitServiceRef.ToString();
                        }

                        nCurrPages = oCurrService.GetElementsByTagName("Page");
                        nRefPages = oRefService.GetElementsByTagName("Page");

                        // From here on, failure is raised only by an object-level mismatch inside
                        // the page loop.
                        bFailed = false;

                        // Pages are matched by their position in document order, not by their
                        // PageIndex attribute.
                        for (nPageCurrIndx = 0; nPageCurrIndx < nNumPages; nPageCurrIndx++)
                        {
                            iIndex = 0;
                            // nElCurrObj holds the reference page, and nElCurrPage holds the
                            // current page at the same position.
                            nElCurrObj = (XmlElement) nRefPages.Item(nPageCurrIndx);
                            nElCurrPage = (XmlElement) nCurrPages.Item(nPageCurrIndx);
                            nNumObjCurr = Convert.ToInt32(((XmlNode) nElCurrPage.Attributes["NumberOfObjects"]).Value);
                            iPriority = Convert.ToInt32(((XmlNode) nElCurrPage.Attributes["Priority"]).Value);
                            iComPageIndx = Convert.ToInt32(((XmlNode) nElCurrPage.Attributes["PageIndex"]).Value);
                            // A different object count on any page stops the whole build,
                            // including pages already processed.
                            if (Convert.ToInt32(((XmlNode) nElCurrObj.Attributes["NumberOfObjects"]).Value) != nNumObjCurr)
                            {
                                cRetBuild.Add("Different number of objects in page " + Convert.ToString(iComPageIndx) +
                                              " in Reference & Current services");
                                bFailed = true;
                                break;
                            }

                            //Start an indep. page
                            nNewPage = oDiffService.CreateElement("Page");
                            nNewPage.SetAttribute("PageIndex", Convert.ToString(iComPageIndx));
                            nNewPage.SetAttribute("Priority", Convert.ToString(iPriority));
                            iIndexRdy = 0;
                            // Compares the current page's PageIndex, as a string, against the
                            // priority queue; a match selects both pages' object lists for
                            // diffing.
                            for (iCuFile = 0; iCuFile < lPriorityPages.Count; iCuFile++)
                            {
                                if (lPriorityPages[iCuFile].ToString() == iComPageIndx.ToString())
                                {
                                    iIndexRdy = 1;
                                    nRefObj = nElCurrObj.GetElementsByTagName("Object");
                                    nCurrObj = nElCurrPage.GetElementsByTagName("Object");
                                    break;
                                }
                            }

                            if (iIndexRdy == 1)
                            {
                                for (iCuFile = 0; iCuFile < nNumObjCurr; iCuFile++)
                                {
                                    var bObjIdFound = false;
                                    // Object content is a delimited field list parsed by
                                    // GetFieldTable, where field 0 is the object identifier and
                                    // field 2 is its type.
                                    sObjContCurr = nCurrObj.Item(iCuFile).InnerText;

                                    sObjCurrDesc = GetFieldTable(ref sObjContCurr);
                                    sObjDescriptor = sObjCurrDesc[0];
                                    // The object at the same position is tried first; only when
                                    // its text does not begin with the identifier are all
                                    // reference objects scanned in order.
                                    if (nRefObj.Item(iCuFile).InnerText.StartsWith(sObjDescriptor))
                                    {
                                        bObjIdFound = true;
                                        iIndexFound = iCuFile;
                                    }
                                    else
                                    {
                                        // The first reference object whose text begins with the
                                        // identifier is taken as its counterpart.
                                        for (iIndexFound = 0; iIndexFound < nRefObj.Count; iIndexFound++)
                                        {
                                            if (nRefObj.Item(iIndexFound).InnerText.StartsWith(sObjDescriptor))
                                            {
                                                bObjIdFound = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (bObjIdFound)
                                    {
                                        sObjContRef = nRefObj.Item(iIndexFound).InnerText;
                                    }
                                    else
                                    {
                                        cRetBuild.Add("Cannot find " + sObjDescriptor + "  object in reference service");
                                        bFailed = true;
                                        break;
                                    }

                                    // Identical objects produce nothing in the diff, apart from
                                    // the picture case below.
                                    if (sObjContRef != sObjContCurr)
                                    {
                                        sObjReferDesc = GetFieldTable(ref sObjContRef);
                                        sObjType = sObjCurrDesc[2];
                                        // An identifier whose type differs between the two
                                        // services cannot be diffed and fails the build.
                                        if (sObjType != sObjReferDesc[2])
                                        {
                                            cRetBuild.Add("Incompatible Reference and Current object (Curr. ID=" + sObjDescriptor + "**" +
                                                          sObjType + ")");
                                            bFailed = true;
                                            break;
                                        }
                                        // When picture field 17 differs, reference fields 14 to 16
                                        // are blanked before diffing, so the diff does not compare
                                        // against their old values.
                                        if (sObjType == "PICTURE")
                                        {
                                            if (sObjReferDesc[17] != sObjCurrDesc[17])
                                            {
                                                sObjReferDesc[16] = "";
                                                sObjReferDesc[14] = "";
                                                sObjReferDesc[15] = "";

                                            }
                                        }

                                        nElDiffObj = oDiffService.CreateElement("Object");
                                        nElDiffObj.InnerText = CreateDiffContent(ref sObjCurrDesc, ref sObjReferDesc);
                                        nNewPage.AppendChild(nElDiffObj);
                                        iIndex++;
                                    }
                                    else if (sObjContRef == sObjContCurr && sObjCurrDesc[2] == "PICTURE" && iPictEscape == 1)
                                    {
                                        // With iPictEscape set to 1, an unchanged picture is still
                                        // emitted, with reference fields 14 to 16 blanked in the
                                        // same way.
                                        sObjReferDesc = GetFieldTable(ref sObjContRef);
                                        sObjReferDesc[14] = "";
                                        sObjReferDesc[15] = "";
                                        sObjReferDesc[16] = "";

                                        nElDiffObj = oDiffService.CreateElement("Object");

                                        nElDiffObj.InnerText = CreateDiffContent(ref sObjCurrDesc, ref sObjReferDesc);
                                        nNewPage.AppendChild(nElDiffObj);
                                        iIndex++;
                                    }
                                }

                                // A failed object ends the page loop as well, so no further pages
                                // are added.
                                if (bFailed)
                                {
                                    break;
                                }

                                // The reference page takes on the current page's content only for
                                // priority pages; other pages keep their old reference content, so
                                // a later build still sees their changes.
                                nElCurrObj.InnerXml = nElCurrPage.InnerXml;
                            }
                            else
                            {
                                //Pages outside the priority page queue get no objects in the differential service
                                iIndex = 0;
                            }

                            // NumberOfObjects counts only the emitted diff objects, which is 0 for
                            // pages outside the queue.
                            nNewPage.SetAttribute("NumberOfObjects", Convert.ToString(iIndex));
                            nRootElement.AppendChild(nNewPage);
                        }

                        if (!bFailed)
                        {
                            // Replace changes every "ser" in the output path; for example,
                            // "ser42.srx" becomes "ref42.srx", the name the sender lookup checks
                            // for transaction 42.
                            string sRefFileName = sOutputPath.Replace("ser", "ref");
                            oRefService.Save(sFolder + sRefFileName);

                            // The updated reference and the diff are saved together and only on
                            // success, so a failed build leaves the old reference file unchanged.
                            oDiffService.Save(sFolder + sOutputPath);
                        }
                    }
                }
            }

            // On failure, the output path receives a null service built like CreateNullService,
            // but without the 998/999 skip and without cleanup.
            if (bFailed)
            {
                XmlDocument oService = new XmlDocument();

                oService.LoadXml(XMLTemplates.NullService);

                oService.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("ServiceName").Value = sSerName;

                oService.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("LastUpdate").Value = DateTime.
                        Now.ToString("s");

                // The null service starts on the sender's page rather than on the reference's
                // start page.
                oService.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("PageInit").Value =
                        iSenderPage.ToString();

                oService.Save(sFolder + sOutputPath);
            }
        }

    }
}
