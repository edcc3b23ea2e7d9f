/*
 * Builds a paged service from one or more service template files and their recordset files, then
 * writes only the differences against a reference service. BuildDiffService first checks that
 * every listed service, its recordsets and any config file exist. It then fills a new service
 * document page by page, in one of four ways chosen by each service's list Update, and hands the
 * result to PrioritySetup and TabSetUp. Pages picked for comparison are matched object by object
 * against the reference, and changed objects become diff entries built by CreateDiffContent; the
 * diff and the refreshed reference are saved in sFolder. Load and build failures save a null
 * service instead, while reference mismatches save nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace TALLEDOR.WRTL
{
    public partial class Builder
    {
        /// <summary>
        /// Messages go into cRetBuild instead of being thrown, so the caller reads that list to
        /// learn why a run stopped. Every file name is joined to sFolder by plain concatenation, so
        /// sFolder must already end with a separator. iTransacID selects the recordset files and is
        /// compared with 998 in several branches that then write empty values. iPageInit is the
        /// index of the first generated page, Format picks the row tag, Tabs goes to TabSetUp, and
        /// an iPictEscape of 1 forces diff entries for unchanged PICTURE objects.
        /// </summary>
        public void BuildDiffService(ref List<string> cRetBuild, List<string> cServices, string sReferencePath, string sFolder,
            string sOutputPath, string sSerName, int iVersion, int iTransacID, int iSenderPage, int iSenderID, int iGoToPage,
            int iPageInit, int iPictEscape, bool FlagDebug, bool FlagGoToPage, bool FlagPreserve, XmlDocument Dcf,
            string ConfigFile, int Format, Boolean Tabs)
        {
            // Holds one recordset per file root. It is resized below so that m_xdrecords[k] is the
            // recordset of cRoots[k], and every object lookup depends on that shared index.
            XmlDocument[] m_xdrecords = new XmlDocument[1];

            XmlDocument m_xconfig = new XmlDocument();

            // Starts as an empty list so that, when validation fails before FileRoots runs, the
            // cleanup at the end finds no recordset files to delete.
            List<string> cRoots = new List<string>();
            XmlDocument m_xd_service = new XmlDocument();
            int j;
            int iServiceNb;
            int iselectedPageCounter;
            // Absolute page index of the first page of the service being built. It starts at
            // iPageInit and moves past each service's pages, so consecutive services get
            // consecutive index ranges.
            int m_iSTPage = 0;
            XmlAttribute xatt;

            XmlDocument m_newserv = new XmlDocument();
            XmlElement m_xel, m_xel2;
            XmlNode m_xn_Struct;
            XmlNode m_xn_express;

            XmlNodeList m_xnl_Pages, m_xnl_Objects, m_xnl_Objects_ser;

            bool m_flag_Diff = false;
            XmlDocument m_xd_Ser = new XmlDocument();
            XmlNodeList m_xnl_RefPages;
            // Passed empty to PrioritySetup by reference and read afterwards as the page indices
            // whose objects are diffed. iRefPage is added to it if it is not already there.
            List<string> m_cSortIndexArray = new List<string>();
            XmlDocument m_xd_ReferenceService = new XmlDocument();

            string m_sVersion = "";

            // These are per-page counters for the diff phase: m_iNbObjs is the number of objects
            // on the current page, and m_iUpdate is the number of diff entries written for that
            // page.
            int m_iNbObjs = 0;
            int m_iUpdate = 0;
            // The reference service's PageInit. It is read from the first reference file and is
            // kept even when a transaction-specific reference is loaded in its place.
            int iRefPage = 0;
            XmlElement m_xel_pr = null;
            XmlElement m_xel_sp = null;
            XmlNodeList m_xnl_pr = null;
            XmlNodeList m_xnl_sp = null;
            // These hold the diff phase's working values: sid is the identifying slot of the
            // current object, and m_sUpd and m_sRef are the texts of the current and reference
            // objects being compared.
            string sid, m_sUpd, m_sRef;
            string[] CurOBJ, RefOBJ;
            XmlElement m_xel_def2;
            string m_sNomReference;

            // Rows in every recordset are found by this tag name. It is "row" when Format is 1 and
            // "z:row" for any other value. GetElementsByTagName matches the qualified name, so the
            // prefix must appear literally in the files.
            string sSingleRecord = "z:row";
            if (Format == 1)
            {
                sSingleRecord = "row";
            }

            // Every named service must exist before anything is built. The first missing one stops
            // the run with a message and a null service, and a null or empty list is reported as
            // "No service declared".
            if (cServices != null && cServices.Count > 0)
            {
                foreach (object cService in cServices)
                {
                    if (!File.Exists(sFolder + System.Convert.ToString(cService)))
                    {
                        cRetBuild.Add(System.Convert.ToString(cService) + " service does not exist");
                        goto handle_error;
                    }
                }
            }
            else
            {
                cRetBuild.Add("No service declared");
                goto handle_error;
            }

            // FileRoots derives the recordset root names from the services. Each root needs a file
            // named root + iTransacID + ".xml" in sFolder: for root "Orders" and transaction 42
            // the file read is sFolder + "Orders42.xml".
            cRoots = this.FileRoots(cServices, sFolder);
            if (cRoots != null)
            {
                // Sizing the array to the root count keeps m_xdrecords index-aligned with cRoots
                // for the loads below.
                Array.Resize(ref m_xdrecords, cRoots.Count);
            }

            for (j = 0; j < cRoots.Count; j++)
            {
                // Recordsets load in cRoots order, and the first missing one stops the run with a
                // null service. Once all are loaded they stay in memory for every service in the
                // list.
                if (!File.Exists(sFolder + Convert.ToString(cRoots[j]) + System.Convert.ToString(iTransacID) + ".xml"))
                {
                    cRetBuild.Add(cRoots[j] + " recordset does not exist");
                    goto handle_error;
                }

                m_xdrecords[j] = new XmlDocument();
                m_xdrecords[j].Load(sFolder + Convert.ToString(cRoots[j]) + System.Convert.ToString(iTransacID) + ".xml");
            }


            // A config path containing ":\" is taken as absolute. Any other non-empty name is
            // looked up one directory above sFolder. When ConfigFile is empty, m_xconfig stays an
            // empty document, and "#" values are still passed to GetConfigParams against it.
            if (ConfigFile.Length > 0 && ConfigFile.Contains(":\\"))
            {
                if (!File.Exists(ConfigFile))
                {
                    cRetBuild.Add(ConfigFile + " does not exist");
                    goto handle_error;
                }

                m_xconfig = new XmlDocument();
                m_xconfig.Load(ConfigFile);
            }
            else if (ConfigFile.Length > 0 && !ConfigFile.Contains(":\\"))
            {
                // The relative name is combined with the parent of sFolder using a backslash, so
                // the layout expects Windows-style paths.
                ConfigFile = new DirectoryInfo(sFolder).Parent.FullName + "\\" + ConfigFile;
                if (!File.Exists(ConfigFile))
                {
                    cRetBuild.Add(ConfigFile + " does not exist");
                    goto handle_error;
                }

                m_xconfig = new XmlDocument();
                m_xconfig.Load(ConfigFile);
            }

            // The new service starts from the ServiceBoot template. Its root element receives
            // every generated Page, and its Identifier and Structure attributes are filled from
            // the first service and the caller's arguments.
            m_newserv.LoadXml(XMLTemplates.ServiceBoot);

            m_xn_Struct = m_newserv.DocumentElement;


            m_xd_ReferenceService = new XmlDocument();

            // A missing reference file ends the run with only a message. The jump skips both the
            // null-service write and the recordset cleanup, so the recordset files stay on disk.
            if (File.Exists(sFolder + sReferencePath))
            {
                m_xd_ReferenceService.Load(sFolder + sReferencePath);
                // The reference must have a Structure element with a PageInit attribute holding an
                // integer. That value becomes the output's start page unless FlagGoToPage is set.
                iRefPage = System.Convert.ToInt32(m_xd_ReferenceService.GetElementsByTagName("Structure").Item(0).Attributes["PageInit"].Value);
            }
            else
            {
                cRetBuild.Add("Reference service is missing");
                goto handle_endsubprocedure;
            }

            // With a nonzero sender ID, the transaction-specific file "ref" + iTransacID + ".srx"
            // replaces the loaded reference when it exists. Every later comparison and the final
            // save use this replacement, but iRefPage keeps the first file's PageInit.
            if (iSenderID != 0)
            {
                if (File.Exists(sFolder + "ref" + System.Convert.ToString(iTransacID) + ".srx"))
                {
                    sReferencePath = "ref" + System.Convert.ToString(iTransacID) + ".srx";
                    m_xd_ReferenceService.Load(sFolder + sReferencePath);
                }
            }

            // Without FlagGoToPage, the caller's iGoToPage is ignored and the output keeps the
            // reference's start page.
            if (!FlagGoToPage)
            {
                iGoToPage = iRefPage;
            }

            // iselectedPageCounter counts every page produced across all services. It sets the
            // next service's start index, the final NumberOfPages and how many page pairs are
            // diffed.
            iServiceNb = 0;
            iselectedPageCounter = 0;
            m_iSTPage = iPageInit;

            // CreateOGDLRef runs once, before any service is read.
            CreateOGDLRef();

            foreach (object oService in cServices)
            {
                iServiceNb = iServiceNb + 1;

                // Each service is loaded fresh. Only the first one supplies ProcessInstr and the
                // header attributes of the new service.
                m_xd_service = new XmlDocument();
                m_xd_service.Load(sFolder + oService.ToString());

                if (iServiceNb == 1)
                {
                    m_newserv.GetElementsByTagName("ProcessInstr").Item(0).InnerText = m_xd_service.GetElementsByTagName("ProcessInstr").Item(0).InnerText;
                    XmlAttributeCollection m_xel_Attributes = m_newserv.GetElementsByTagName("Identifier").Item(0).Attributes;
                    m_xel_Attributes.GetNamedItem("ServiceName").Value = sSerName;
                    // The "s" format writes local time as yyyy-MM-ddTHH:mm:ss.
                    m_xel_Attributes.GetNamedItem("LastUpdate").Value = System.DateTime.Now.ToString("s");
                    m_xel_Attributes.GetNamedItem("ServiceVersion").Value = iVersion.ToString();
                    // The output's start page is the value settled above: the reference's
                    // PageInit, or the caller's when FlagGoToPage is set.
                    m_newserv.GetElementsByTagName("Structure").Item(0).Attributes["PageInit"].Value = iGoToPage.ToString();
                }

                string[,] sUpdateAtt;
                bool bFlag = false;
                int iUp = 0;
                int iR = 0;

                XmlNodeList upd = m_xd_service.GetElementsByTagName("Update");
                // sUpdateAtt has one row per Update element and seven columns, holding FileRoot,
                // Mode, RecordKey, Step, NbSteps, Padding and UpdateIndex in that order. Missing
                // attributes stay null. A service with no Update elements gets a zero-row table,
                // so the FileRoot searches below find nothing and leave iU at -1.
                sUpdateAtt = new string[upd.Count, 7];

                for (int i = 0; i <= upd.Count - 1; i++)
                {
                    if (upd.Item(i).Attributes.GetNamedItem("FileRoot") != null)
                    {
                        sUpdateAtt[i, 0] = upd.Item(i).Attributes.GetNamedItem("FileRoot").Value;
                    }
                    if (upd.Item(i).Attributes.GetNamedItem("Mode") != null)
                    {
                        sUpdateAtt[i, 1] = upd.Item(i).Attributes.GetNamedItem("Mode").Value;
                    }
                    if (upd.Item(i).Attributes.GetNamedItem("RecordKey") != null)
                    {
                        sUpdateAtt[i, 2] = upd.Item(i).Attributes.GetNamedItem("RecordKey").Value;
                    }
                    if (upd.Item(i).Attributes.GetNamedItem("Step") != null)
                    {
                        sUpdateAtt[i, 3] = upd.Item(i).Attributes.GetNamedItem("Step").Value;
                    }
                    if (upd.Item(i).Attributes.GetNamedItem("NbSteps") != null)
                    {
                        sUpdateAtt[i, 4] = upd.Item(i).Attributes.GetNamedItem("NbSteps").Value;
                    }
                    if (upd.Item(i).Attributes.GetNamedItem("Padding") != null)
                    {
                        sUpdateAtt[i, 5] = upd.Item(i).Attributes.GetNamedItem("Padding").Value;
                    }
                    if (upd.Item(i).Attributes.GetNamedItem("UpdateIndex") != null)
                    {
                        sUpdateAtt[i, 6] = upd.Item(i).Attributes.GetNamedItem("UpdateIndex").Value;
                    }

                    //Check for multiple list update
                    if (Convert.ToInt32(sUpdateAtt[i, 1]) > 0 & bFlag)
                    {
                        // Mode is parsed with Convert.ToInt32, which gives 0 for a null string, so
                        // an Update without Mode is not a list update. A second Update with a
                        // positive Mode in the same service is rejected with a message and a null
                        // service.
                        cRetBuild.Add(oService.ToString() + " has several list updates");
                        goto handle_error;
                    }

                    // The first list update records its row in iUp and finds its FileRoot's
                    // position in cRoots. If that root is not among cRoots, iR keeps its initial
                    // 0.
                    if (Convert.ToInt32(sUpdateAtt[i, 1]) > 0 & !bFlag)
                    {
                        bFlag = true;
                        iUp = i;

                        for (int l = 0; l < cRoots.Count; l++)
                        {
                            if (cRoots[l].ToString() == sUpdateAtt[i, 0])
                            {
                                iR = l;
                                break;
                            }
                        }
                    }
                }


                //Construction of paging logic for normal services - NO LIST UPDATE
                if (!bFlag)
                {
                    // In the plain build each template Page becomes one output page, renumbered
                    // from m_iSTPage. For m_iSTPage 10 and three template pages, the PageIndex
                    // values are 10, 11 and 12. Priority is written empty here, and
                    // NumberOfObjects is copied because exactly one output object is emitted per
                    // template object.
                    m_xnl_Pages = m_xd_service.GetElementsByTagName("Page");
                    for (int i = 0; i < m_xnl_Pages.Count; i++)
                    {
                        m_xel = m_newserv.CreateElement("Page");

                        // PageName is sSerName followed by the absolute index, so service name
                        // "MENU" on index 10 gives "MENU10".
                        m_xel.SetAttribute("PageName", sSerName + (i + m_iSTPage));
                        m_xel.SetAttribute("PageIndex", (i + m_iSTPage).ToString());
                        m_xel.SetAttribute("Priority", "");
                        m_xel.SetAttribute("NumberOfObjects", m_xnl_Pages.Item(i).Attributes["NumberOfObjects"].Value);

                        m_xn_Struct.AppendChild(m_xel);

                        // Only this template page's own Object elements are read. iIdentif numbers
                        // the emitted objects from 0 within the output page.
                        XmlElement _with1 = (XmlElement)m_xnl_Pages.Item(i);
                        int iIdentif = 0;
                        m_xnl_Objects = _with1.GetElementsByTagName("Object");

                        for (int l = 0; l < m_xnl_Objects.Count; l++)
                        {
                            string sObj = m_xnl_Objects.Item(l).InnerText;
                            // GetFieldTable splits the object text into slots that are filled
                            // below and then joined again. Srv, the object type, is the text
                            // between "**" and the next "*". m_ObjectsDescriptors[Srv][attribute
                            // name] turns an attribute name into a slot index.
                            string[] FieldTable = GetFieldTable(ref sObj);

                            int iFROOT = -1;
                            int iU = -1;
                            string sfileroot = "";
                            string spage = "";
                            XmlAttributeCollection m_xl = m_xnl_Objects.Item(l).Attributes;

                            // For an object bound to a recordset, iFROOT is its root's position in
                            // cRoots. iU is the Update row with the same FileRoot, whose RecordKey
                            // column names the key used to match RecordID. Both stay -1 when the
                            // object has no FileRoot.
                            if (m_xl["FileRoot"] != null)
                            {
                                sfileroot = m_xl["FileRoot"].Value;
                                for (int k = 0; k < cRoots.Count; k++)
                                {
                                    if (cRoots[k].ToString() == sfileroot)
                                    {
                                        iFROOT = k;
                                        break;
                                    }
                                }

                                for (int k = 0; k <= sUpdateAtt.GetUpperBound(0); k++)
                                {
                                    if (sUpdateAtt[k, 0] == sfileroot)
                                    {
                                        iU = k;
                                        break;
                                    }
                                }
                            }
                            if (m_xl["PageName"] != null)
                            {
                                spage = m_xl["PageName"].Value;
                            }

                            string Srv = Utilities.SubstringBefore(Utilities.SubstringAfter(sObj, "**"), "*");
                            // A GOTO target given as a plain number is relative to the template,
                            // so m_iSTPage is added: target 2 in a service starting at page 10
                            // becomes 12. This also applies when there is no PageName attribute,
                            // because spage is then empty. A "$" PageName puts its literal text
                            // after "$" into the target slot, and a "#" PageName is resolved by
                            // the config lookup below.
                            if (!spage.StartsWith("$") & !spage.StartsWith("#") && sObj.Contains("GOTO"))
                            {
                                FieldTable[m_ObjectsDescriptors[Srv]["PageName"]] = Convert.ToString(Convert.ToInt32(FieldTable[m_ObjectsDescriptors[Srv]["PageName"]]) + m_iSTPage);
                            }
                            else if (spage.StartsWith("$") && sObj.Contains("GOTO"))
                            {
                                FieldTable[m_ObjectsDescriptors[Srv]["PageName"]] = Utilities.SubstringAfter(spage, "$");
                            }

                            string sID = "";
                            if (m_xl["RecordID"] != null) { sID = m_xl["RecordID"].Value; }

                            // Every attribute except FileRoot, RecordID and AltObjID can set the
                            // slot mapped to its name. A plain value names a recordset column, a
                            // "#" value is a config key, and a "$" value is skipped in this loop.
                            for (int k = 0; k < m_xl.Count; k++)
                            {
                                XmlAttribute _with2 = (XmlAttribute)m_xl.Item(k);
                                string srootvalue = _with2.Name;
                                string sVal = _with2.Value;
                                if (srootvalue != "FileRoot" & srootvalue != "RecordID" && srootvalue != "AltObjID" && !sVal.StartsWith("$") & !sVal.StartsWith("#"))
                                {
                                    // For a recordset root, the first row whose key column equals
                                    // RecordID and which has the named column supplies the value.
                                    // If no row matches, the slot keeps its template text. Every
                                    // row scanned must carry the key column named by that Update's
                                    // RecordKey.
                                    if (sfileroot != "Internal" && sfileroot.Length > 0)
                                    {
                                        m_xnl_Objects_ser = m_xdrecords[iFROOT].GetElementsByTagName(sSingleRecord);

                                        for (int r = 0; r < m_xnl_Objects_ser.Count; r++)
                                        {
                                            if (m_xnl_Objects_ser.Item(r).Attributes[sUpdateAtt[iU, 2]].Value == sID && m_xnl_Objects_ser.Item(r).Attributes[sVal] != null)
                                            {

                                                int s_Val = m_ObjectsDescriptors[Srv][srootvalue];
                                                string s_Value = m_xnl_Objects_ser.Item(r).Attributes[sVal].Value;
                                                // Captions have newlines replaced by spaces and are
                                                // cut to MAX_LENGTH characters. Other columns are
                                                // copied as they are.
                                                if (srootvalue == "Caption")
                                                {
                                                    s_Value = s_Value.Replace("\n", " ");
                                                    if (s_Value.Length > MAX_LENGTH)
                                                    {
                                                        s_Value = s_Value.Substring(0, MAX_LENGTH);
                                                    }
                                                }
                                                FieldTable[s_Val] = s_Value;
                                                break;
                                            }
                                        }
                                    }
                                    else if (sfileroot == "Internal" && iTransacID != 998)
                                    {
                                        // For the Internal root in the plain build, only
                                        // SenderPage gets a value, namely iSenderPage. Any other
                                        // Internal attribute empties its slot.
                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = (sVal == "SenderPage" ? iSenderPage.ToString() : "");
                                    }
                                    else if (sfileroot == "Internal" && iTransacID == 998)
                                    {
                                        // With transaction 998, every Internal attribute empties
                                        // its slot, SenderPage included.
                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = "";
                                    }
                                }
                                else if (srootvalue != "FileRoot" & srootvalue != "RecordID" && srootvalue != "AltObjID" && sVal.StartsWith("#"))
                                {
                                    // A "#" value is looked up in the config document by the text
                                    // after "#". The attribute name is passed along, and
                                    // GetConfigParams can add messages to cRetBuild.
                                    FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = GetConfigParams(ref m_xconfig, Utilities.SubstringAfter(sVal, "#"), srootvalue, ref cRetBuild);
                                }
                            }
                            if (Srv == "PICTURE")
                            {
                                // For PICTURE objects, the file name in slot 17 goes to
                                // GetPictureParams, and its result is split on spaces into parts
                                // stored in slots 15, 14 and 16. Slots 10 and 11 take the first
                                // and second parts only while they still hold "0", so a nonzero
                                // template value is kept.
                                string sFile = FieldTable[17];
                                string[] szField = GetPictureParams(sFolder, sFile, ref cRetBuild).Split(' ');
                                FieldTable[15] = szField[0];
                                FieldTable[14] = szField[1];
                                FieldTable[16] = szField[2];

                                if (FieldTable[10] == "0") { FieldTable[10] = szField[0]; }
                                if (FieldTable[11] == "0") { FieldTable[11] = szField[1]; }
                            }

                            sObj = "";
                            // Slot 0 is not written back, and every later slot is prefixed with
                            // "*". Slots ["x", "", "TEXT", "a"] become "**TEXT*a", and as the
                            // third object on page 12 the text becomes "12,2,**TEXT*a".
                            for (int k = 1; k <= FieldTable.GetUpperBound(0); k++)
                            {
                                sObj = sObj + "*" + FieldTable[k];
                            }

                            sObj = (i + m_iSTPage) + "," + iIdentif + "," + sObj;

                            m_xn_express = m_newserv.CreateElement("Object");
                            m_xel.AppendChild(m_xn_express);
                            m_xn_express.InnerText = sObj;

                            // After the page's last object, iIdentif equals the number of objects
                            // emitted on it.
                            iIdentif = iIdentif + 1;
                        }

                        // The counter is shared by all services, so it also fixes where the next
                        // service's pages begin.
                        iselectedPageCounter++;
                    }
                }
                else
                {
                    //Construction of paging logic for services with list update - LIST UPDATE
                    if ((sUpdateAtt[iUp, 1] == "1" || sUpdateAtt[iUp, 1] == "2") && sUpdateAtt[iUp, 2] != "step")
                    {
                        // The fixed-size list build handles Mode 1, and Mode 2 when RecordKey is
                        // not "step". The list root's rows are cut into pages of NbSteps rows
                        // each. An empty recordset stops the run with a null service.
                        int iNbReferences = 0;
                        int RecordIdx = 0;

                        if (m_xdrecords[iR].GetElementsByTagName(sSingleRecord).Count == 0)
                        {
                            cRetBuild.Add("Empty list " + cRoots[iR] + " recordset");
                            goto handle_error;
                        }

                        // iNbReferences is the number of rows shown. It is Padding when Padding is
                        // nonzero and smaller than the row count, and every row otherwise. With 23
                        // rows, Padding 40 gives 23, Padding 15 gives 15 and Padding 0 gives 23.
                        if (System.Convert.ToInt32(sUpdateAtt[iUp, 5]) >= m_xdrecords[iR].GetElementsByTagName(sSingleRecord).Count && sUpdateAtt[iUp, 5] != "0")
                        {
                            iNbReferences = m_xdrecords[iR].GetElementsByTagName(sSingleRecord).Count;
                        }
                        else if (System.Convert.ToInt32(sUpdateAtt[iUp, 5]) < m_xdrecords[iR].GetElementsByTagName(sSingleRecord).Count && sUpdateAtt[iUp, 5] != "0")
                        {
                            iNbReferences = System.Convert.ToInt32(sUpdateAtt[iUp, 5]);
                        }
                        else if (sUpdateAtt[iUp, 5] == "0")
                        {
                            iNbReferences = m_xdrecords[iR].GetElementsByTagName(sSingleRecord).Count;
                        }

                        // iMaxRef is the page count, the ceiling of iNbReferences / NbSteps: 23
                        // rows at 10 per page give 3 pages, the last one holding 3 rows.
                        int iMaxRef = System.Convert.ToInt32(Math.Ceiling((double)iNbReferences / (double)System.Convert.ToInt32(sUpdateAtt[iUp, 4])));

                        // For the first service, this writes the same header values as the block
                        // at the start of the loop.
                        if (iServiceNb == 1)
                        {
                            m_newserv.GetElementsByTagName("ProcessInstr").Item(0).InnerText = m_xd_service.GetElementsByTagName("ProcessInstr").Item(0).InnerText;
                            XmlAttributeCollection m_xel_Attributes = m_newserv.GetElementsByTagName("Identifier").Item(0).Attributes;
                            m_xel_Attributes.GetNamedItem("ServiceName").Value = sSerName;
                            m_xel_Attributes.GetNamedItem("LastUpdate").Value = System.DateTime.Now.ToString("s");
                            m_xel_Attributes.GetNamedItem("ServiceVersion").Value = iVersion.ToString();
                            m_newserv.GetElementsByTagName("Structure").Item(0).Attributes["PageInit"].Value = iGoToPage.ToString();
                        }

                        int iCounterObj = 0;
                        int iNbNonAlt = 0;
                        // This pass runs once over all the service's Objects, not per page. For
                        // each list object with an AltObjID, xArray at the same position holds the
                        // text of the object containing ",AltObjID,**", which can be the object
                        // itself. iCounterObj counts list objects with AltObjID, and iNbNonAlt
                        // counts list objects without one.
                        m_xnl_Objects = m_xd_service.GetElementsByTagName("Object");
                        string[] xArray = new string[m_xnl_Objects.Count];


                        for (int i = 0; i < m_xnl_Objects.Count; i++)
                        {
                            XmlNode xx = m_xnl_Objects.Item(i);

                            if (xx.Attributes["FileRoot"] != null)
                            {
                                if (xx.Attributes["FileRoot"].Value == sUpdateAtt[iUp, 0] && xx.Attributes["AltObjID"] != null)
                                {
                                    iCounterObj += 1;
                                    string sAltId = xx.Attributes["AltObjID"].Value;


                                    if (xx.InnerText.Contains("," + sAltId + ",**"))
                                    {
                                        xArray[i] = xx.InnerText;
                                    }
                                    else
                                    {
                                        for (int z = 0; z < m_xnl_Objects.Count; z++)
                                        {
                                            if (m_xnl_Objects.Item(z).InnerText.Contains("," + sAltId + ",**"))
                                            {
                                                xArray[i] = m_xnl_Objects.Item(z).InnerText;
                                                break;
                                            }
                                        }
                                    }
                                }

                                else if (xx.Attributes["FileRoot"].Value == sUpdateAtt[iUp, 0] && xx.Attributes["AltObjID"] == null)
                                {
                                    iNbNonAlt += 1;
                                }
                            }
                        }

                        // iNonAltObjNb is the number of objects not bound to the list root. It
                        // feeds the NumberOfObjects estimate of the padding pages below.
                        int iNonAltObjNb = m_xnl_Objects.Count - iCounterObj - iNbNonAlt;
                        // iCench is 1 unless NbSteps is 1. A page starts at each row j with j %
                        // NbSteps == iCench, and its number is p = j / NbSteps + iCench. With
                        // NbSteps 10, rows 1, 11 and 21 start pages 1, 2 and 3; with NbSteps 1,
                        // every row starts page j.
                        int iCench = System.Convert.ToInt32(sUpdateAtt[iUp, 4] != "1" ? 1 : 0);


                        for (j = 1; j <= iNbReferences; j++)
                        {
                            if (j % System.Convert.ToInt32(sUpdateAtt[iUp, 4]) == iCench)
                            {
                                int p = j / System.Convert.ToInt32(sUpdateAtt[iUp, 4]) + iCench;
                                // iPageRefNbProp is page p's absolute index. Next points to the
                                // following page and Previous to the preceding one, each staying
                                // on the page itself at the last and first page. With m_iSTPage 10
                                // and 3 pages, page 2 has index 11, Next 12 and Previous 10, and
                                // the four 1/0 flags are exposed through Internal attributes.
                                int iPageRefNbProp = p + m_iSTPage - 1;  //PAGE PROPOSEE
                                int iPageRefNbSelec = System.Convert.ToInt32((p == iMaxRef ? iPageRefNbProp : iPageRefNbProp + 1)); //PAGE SELECTIONNEE
                                int iPageRefPrev = System.Convert.ToInt32((p == 1 ? iPageRefNbProp : iPageRefNbProp - 1));
                                int iIsLastPage = System.Convert.ToInt32(p == iMaxRef ? 1 : 0);
                                int iNotLastPage = System.Convert.ToInt32(!(p == iMaxRef) ? 1 : 0);
                                int iIsFirstPage = System.Convert.ToInt32(p == 1 ? 1 : 0);
                                int iNotFirstPage = System.Convert.ToInt32(!(p == 1) ? 1 : 0);

                                m_xel = m_newserv.CreateElement("Page");

                                m_xel.SetAttribute("PageName", sSerName + iPageRefNbProp);
                                m_xel.SetAttribute("PageIndex", iPageRefNbProp.ToString());
                                // Priority spreads pages over 0 to 3 in list order using floor((p
                                // - 1) * 4 / iMaxRef). Pages 1, 2 and 3 of 3 get 0, 1 and 2, and
                                // page 4 of 4 gets 3.
                                m_xel.SetAttribute("Priority", Math.Floor((double)((p - 1) * 4) / (double)iMaxRef).ToString());

                                m_xn_Struct.AppendChild(m_xel);

                                int iIdentif = 0;

                                // Each template object falls into one of three cases. Objects on
                                // another root, or on no root, are copied once per page. List-root
                                // objects with AltObjID are repeated once per row. List-root
                                // objects without AltObjID are not emitted on list pages.
                                for (int ii = 0; ii < m_xnl_Objects.Count; ii++)
                                {
                                    XmlAttributeCollection m_xl = m_xnl_Objects.Item(ii).Attributes;
                                    bool bObjNonSTEP = false;
                                    bool bObjSTEP = false;

                                    if (m_xl["FileRoot"] != null)
                                    {
                                        if (m_xl["FileRoot"].Value != sUpdateAtt[iUp, 0])
                                        {
                                            bObjNonSTEP = true;
                                        }
                                        else if (m_xl["AltObjID"] != null)
                                        {
                                            bObjSTEP = true;
                                        }
                                    }
                                    else
                                    {
                                        bObjNonSTEP = true;
                                    }


                                    if (bObjNonSTEP)
                                    {
                                        // Objects outside the list get the same slot filling as in
                                        // the plain build, stamped with this list page's index.
                                        string sObj = m_xnl_Objects.Item(ii).InnerText;
                                        string[] FieldTable = GetFieldTable(ref sObj);
                                        int iFROOT = -1;
                                        int iU = -1;
                                        string sfileroot = "";
                                        string spage = "";

                                        if (m_xl["FileRoot"] != null)
                                        {
                                            sfileroot = m_xl["FileRoot"].Value;
                                            for (int l = 0; l < cRoots.Count; l++)
                                            {
                                                if (cRoots[l].ToString() == sfileroot)
                                                {
                                                    iFROOT = l;
                                                    break;
                                                }
                                            }

                                            for (int l = 0; l <= sUpdateAtt.GetUpperBound(0); l++)
                                            {
                                                if (sUpdateAtt[l, 0] == sfileroot)
                                                {
                                                    iU = l;
                                                    break;
                                                }
                                            }
                                        }

                                        if (m_xl["PageName"] != null)
                                        {
                                            spage = m_xl["PageName"].Value;
                                        }

                                        string Srv = Utilities.SubstringBefore(Utilities.SubstringAfter(sObj, "**"), "*");

                                        // List pages only rewrite GOTO targets given with "$".
                                        // Numeric targets stay as written in the template, without
                                        // the m_iSTPage shift of the plain build.
                                        if (spage.StartsWith("$") && sObj.Contains("GOTO"))
                                        {
                                            FieldTable[m_ObjectsDescriptors[Srv]["PageName"]] = Utilities.SubstringAfter(spage, "$");
                                        }

                                        string sID = "";
                                        if (m_xl["RecordID"] != null) { sID = m_xl["RecordID"].Value; }


                                        for (int l = 0; l < m_xl.Count; l++)
                                        {
                                            XmlAttribute _with3 = (XmlAttribute)m_xl.Item(l);
                                            string srootvalue = _with3.Name;
                                            string sVal = _with3.Value;


                                            if (srootvalue != "FileRoot" & srootvalue != "RecordID" && srootvalue != "AltObjID" && !sVal.StartsWith("$") & !sVal.StartsWith("#"))
                                            {
                                                if (sfileroot != "Internal" && sfileroot.Length > 0)
                                                {
                                                    // Objects on other roots are still looked up by
                                                    // RecordID, using the RecordKey of the Update that
                                                    // shares their FileRoot.
                                                    m_xnl_Objects_ser = m_xdrecords[iFROOT].GetElementsByTagName(sSingleRecord);

                                                    for (int r = 0; r < m_xnl_Objects_ser.Count; r++)
                                                    {
                                                        if (m_xnl_Objects_ser.Item(r).Attributes[sUpdateAtt[iU, 2]].Value == sID & m_xnl_Objects_ser.Item(r).Attributes[sVal] != null)
                                                        {
                                                            string s_Value = m_xnl_Objects_ser.Item(r).Attributes[sVal].Value;
                                                            if (srootvalue == "Caption")
                                                            {
                                                                s_Value = s_Value.Replace("\n", " ");
                                                                if (s_Value.Length > MAX_LENGTH)
                                                                {
                                                                    s_Value = s_Value.Substring(0, MAX_LENGTH);
                                                                }
                                                            }
                                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = s_Value;
                                                            break;
                                                        }
                                                    }
                                                }
                                                else if (sfileroot == "Internal" && iTransacID != 998)
                                                {
                                                    // Internal values describe the page being built.
                                                    // PageNumber is p counted from 1, NbRecords is the
                                                    // number of rows shown, NbPages is the page count,
                                                    // and Next and Previous are absolute indexes.
                                                    // RecordIndex is the 1-based number of the last row
                                                    // emitted so far by a repeated object; it starts at
                                                    // 0 and carries over from earlier pages.
                                                    switch (sVal)
                                                    {
                                                        case "SenderPage":
                                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iSenderPage.ToString();
                                                            break;
                                                        case "PageNumber":
                                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = p.ToString();
                                                            break;
                                                        case "IsLastPage":
                                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iIsLastPage.ToString();
                                                            break;
                                                        case "RecordIndex":
                                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = RecordIdx.ToString();
                                                            break;
                                                        case "IsFirstPage":
                                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iIsFirstPage.ToString();
                                                            break;
                                                        case "NotLastPage":
                                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iNotLastPage.ToString();
                                                            break;
                                                        case "NbRecords":
                                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iNbReferences.ToString();
                                                            break;
                                                        case "NbPages":
                                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iMaxRef.ToString();
                                                            break;
                                                        case "Next":
                                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iPageRefNbSelec.ToString();
                                                            break;
                                                        case "Previous":
                                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iPageRefPrev.ToString();
                                                            break;
                                                        case "NotFirstPage":
                                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iNotFirstPage.ToString();
                                                            break;
                                                    }
                                                }
                                                else if (sfileroot == "Internal" && iTransacID == 998)
                                                {
                                                    // With transaction 998, every Internal slot on list
                                                    // pages is emptied.
                                                    FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = "";
                                                }
                                            }
                                            else if (srootvalue != "FileRoot" & srootvalue != "RecordID" && srootvalue != "AltObjID" && sVal.StartsWith("#"))
                                            {
                                                FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = GetConfigParams(ref m_xconfig, Utilities.SubstringAfter(sVal, "#"), srootvalue, ref cRetBuild);
                                            }
                                        }


                                        // PICTURE objects outside the list get the same
                                        // GetPictureParams handling as in the plain build.
                                        if (Srv == "PICTURE")
                                        {
                                            string sFile = FieldTable[17];
                                            string[] szField = GetPictureParams(sFolder, sFile, ref cRetBuild).Split(' ');
                                            FieldTable[15] = szField[0];
                                            FieldTable[14] = szField[1];
                                            FieldTable[16] = szField[2];

                                            if (FieldTable[10] == "0") { FieldTable[10] = szField[0]; }
                                            if (FieldTable[11] == "0") { FieldTable[11] = szField[1]; }
                                        }

                                        sObj = "";
                                        for (int l = 1; l <= FieldTable.GetUpperBound(0); l++)
                                        {
                                            sObj = sObj + "*" + FieldTable[l];
                                        }

                                        // The object is stamped with the absolute page index, not
                                        // with p.
                                        sObj = iPageRefNbProp + "," + iIdentif + "," + sObj;

                                        m_xn_express = m_newserv.CreateElement("Object");
                                        m_xel.AppendChild(m_xn_express);
                                        m_xn_express.InnerText = sObj;
                                        iIdentif = iIdentif + 1;

                                    }
                                    else if (bObjSTEP == true)
                                    {
                                        // Repeated objects place rows iInit through iLImit of the
                                        // list on page p. For page 3 of 23 rows at 10 per page,
                                        // iInit is 20 and iLImit is min(23, 30) - 1 = 22, so rows
                                        // 20, 21 and 22 are emitted.
                                        string sObj = m_xnl_Objects.Item(ii).InnerText;
                                        string sObjAlt = xArray[ii];

                                        m_xnl_Objects_ser = m_xdrecords[iR].GetElementsByTagName(sSingleRecord);

                                        int iLImit = System.Convert.ToInt32(iNbReferences < p * System.Convert.ToInt32(sUpdateAtt[iUp, 4]) ? iNbReferences : p * System.Convert.ToInt32(sUpdateAtt[iUp, 4])) - 1;
                                        int iInit = (p - 1) * System.Convert.ToInt32(sUpdateAtt[iUp, 4]);

                                        for (int k = iInit; k <= iLImit; k++)
                                        {
                                            RecordIdx = k + 1;
                                            int m_decal = (k - iInit) * System.Convert.ToInt32(sUpdateAtt[iUp, 3]);
                                            string sObjDefInit;

                                            // Even row numbers use the object's own text and odd
                                            // ones use the alternate text from xArray. Parity
                                            // counts from the start of the list, not from the
                                            // start of the page.
                                            if (k % 2 == 0)
                                            {
                                                sObjDefInit = sObj;
                                            }
                                            else
                                            {
                                                sObjDefInit = sObjAlt;
                                            }

                                            // Both texts are split. The chosen row template
                                            // supplies the slots written out, and the object's own
                                            // text supplies the base offset.
                                            string[] FieldTableAlt = GetFieldTable(ref sObjDefInit);
                                            string[] FieldTable = GetFieldTable(ref sObj);

                                            // Each row is shifted by Step times its position on
                                            // the page, added to the base in slot 8 for Mode 1 and
                                            // slot 9 otherwise. With Step 30 the third row on a
                                            // page (k - iInit = 2) gets 60 added. The base is read
                                            // from the object's own text even on alternate rows.
                                            int intPos = System.Convert.ToInt32(sUpdateAtt[iUp, 1] == "1" ? 6 : 7) + 2;
                                            string Srv = GetIdentifier(ref sObj);
                                            FieldTableAlt[intPos] = (m_decal + System.Convert.ToInt32(FieldTable[intPos])).ToString();

                                            string spage = "";
                                            if (m_xl["PageName"] != null)
                                            {
                                                spage = m_xl["PageName"].Value;
                                            }

                                            if (spage.StartsWith("$") && sObj.Contains("GOTO"))
                                            {
                                                FieldTableAlt[m_ObjectsDescriptors[Srv]["PageName"]] = Utilities.SubstringAfter(spage, "$");
                                            }

                                            // Values come straight from row k, without a RecordID
                                            // match. A column missing from the row leaves the
                                            // template slot, and "#" values still go to the
                                            // config.
                                            for (int l = 0; l < m_xl.Count; l++)
                                            {
                                                XmlAttribute _with4 = (XmlAttribute)m_xl.Item(l);
                                                string srootvalue = _with4.Name;
                                                string sVal = _with4.Value;

                                                if (srootvalue != "FileRoot" && srootvalue != "RecordID" && srootvalue != "AltObjID" && m_xnl_Objects_ser.Item(k).Attributes[sVal] != null)
                                                {
                                                    string s_Value = m_xnl_Objects_ser.Item(k).Attributes[sVal].Value;
                                                    if (srootvalue == "Caption")
                                                    {
                                                        s_Value = s_Value.Replace("\n", " ");
                                                        if (s_Value.Length > MAX_LENGTH)
                                                        {
                                                            s_Value = s_Value.Substring(0, MAX_LENGTH);
                                                        }
                                                    }
                                                    FieldTableAlt[m_ObjectsDescriptors[Srv][srootvalue]] = s_Value;
                                                }
                                                else if (srootvalue != "FileRoot" && srootvalue != "RecordID" && srootvalue != "AltObjID" && sVal.StartsWith("#"))
                                                {
                                                    FieldTableAlt[m_ObjectsDescriptors[Srv][srootvalue]] = GetConfigParams(ref m_xconfig, Utilities.SubstringAfter(sVal, "#"), srootvalue, ref cRetBuild);
                                                }
                                            }

                                            // Repeated PICTURE rows get the same picture
                                            // parameters, written into the alternate slot array.
                                            if (Srv == "PICTURE")
                                            {
                                                string sFile = FieldTableAlt[17];

                                                string[] szField = GetPictureParams(sFolder, sFile, ref cRetBuild).Split(' ');
                                                FieldTableAlt[15] = szField[0];
                                                FieldTableAlt[14] = szField[1];
                                                FieldTableAlt[16] = szField[2];

                                                if (FieldTableAlt[10] == "0") { FieldTableAlt[10] = szField[0]; }
                                                if (FieldTableAlt[11] == "0") { FieldTableAlt[11] = szField[1]; }
                                            }

                                            // For transaction 998, repeated rows lose slot 12 and
                                            // their Action slot. LOAD and PAGE objects are left as
                                            // built, and TEXT_PAD loses only slot 12.
                                            if (iTransacID == 998)
                                            {
                                                if (Srv != "LOAD" && Srv != "TEXT_PAD" && Srv != "PAGE")
                                                {
                                                    FieldTableAlt[12] = "";
                                                    FieldTableAlt[m_ObjectsDescriptors[Srv]["Action"]] = "";
                                                }
                                                else if (Srv == "TEXT_PAD")
                                                {
                                                    FieldTableAlt[12] = "";
                                                }
                                            }
                                            // Each row is joined like a plain object and takes its
                                            // own identifier, so one template object yields
                                            // several numbered objects on the page.
                                            sObjDefInit = "";
                                            for (int l = 1; l <= FieldTableAlt.GetUpperBound(0); l++)
                                            {
                                                sObjDefInit = sObjDefInit + "*" + FieldTableAlt[l];
                                            }

                                            sObjDefInit = iPageRefNbProp + "," + iIdentif + "," + sObjDefInit;

                                            m_xn_express = m_newserv.CreateElement("Object");
                                            m_xel.AppendChild(m_xn_express);
                                            m_xn_express.InnerText = sObjDefInit;
                                            iIdentif = iIdentif + 1;
                                        }

                                        //Create AltObj Fillers
                                        if (iLImit < System.Convert.ToInt32(sUpdateAtt[iUp, 5]) - 1)
                                        {
                                            // Filler rows pad a page when the list has fewer rows
                                            // than Padding. They run from after iLImit to the end
                                            // of the page or to Padding - 1, whichever comes
                                            // first. With 23 rows, Padding 25 and 10 per page,
                                            // page 3 gets fillers for rows 23 and 24.
                                            int iLImitPad = System.Convert.ToInt32(System.Convert.ToInt32(sUpdateAtt[iUp, 5]) > p * (System.Convert.ToInt32(sUpdateAtt[iUp, 4])) ? p * System.Convert.ToInt32(sUpdateAtt[iUp, 4]) - 1 : System.Convert.ToInt32(sUpdateAtt[iUp, 5]) - 1);

                                            for (int k = iLImit + 1; k <= iLImitPad; k++)
                                            {
                                                RecordIdx = k + 1;
                                                int m_decal = (k - iInit) * System.Convert.ToInt32(sUpdateAtt[iUp, 3]);
                                                string sObjDefInit;

                                                if (k % 2 == 0)
                                                {
                                                    sObjDefInit = sObj;
                                                }
                                                else
                                                {
                                                    sObjDefInit = sObjAlt;
                                                }

                                                // Fillers split the text after "**" directly, so
                                                // slot 0 is the first field after "**", and slots 12
                                                // and the offset slot are counted in that split. The
                                                // offset follows the same Step rule as real rows.
                                                string[] FieldTableAlt = Utilities.SubstringAfter(sObjDefInit, "**").Split('*');
                                                string[] FieldTable = Utilities.SubstringAfter(sObj, "**").Split('*');

                                                int iPos = System.Convert.ToInt32(sUpdateAtt[iUp, 1] == "1" ? 6 : 7) + 2;
                                                string Srv = GetIdentifier(ref sObj);
                                                FieldTableAlt[iPos] = (m_decal + System.Convert.ToInt32(FieldTable[iPos])).ToString();

                                                // A filler is marked with "0" in slot 12 and "NONE"
                                                // in its Action slot.
                                                FieldTableAlt[12] = "0";
                                                FieldTableAlt[m_ObjectsDescriptors[Srv]["Action"]] = "NONE";

                                                // The join starts from "*" and includes slot 0, so
                                                // the text again begins with "**" before the page
                                                // index and identifier are prepended.
                                                sObjDefInit = "*";
                                                for (int l = 0; l <= FieldTableAlt.GetUpperBound(0); l++)
                                                {
                                                    sObjDefInit = sObjDefInit + "*" + FieldTableAlt[l];
                                                }
                                                sObjDefInit = iPageRefNbProp + "," + iIdentif + "," + sObjDefInit;
                                                m_xn_express = m_newserv.CreateElement("Object");
                                                m_xel.AppendChild(m_xn_express);
                                                m_xn_express.InnerText = sObjDefInit;
                                                iIdentif++;
                                            }
                                        }
                                    }
                                }
                                // Once all objects are emitted, NumberOfObjects is set to the
                                // number actually written.
                                xatt = m_newserv.CreateAttribute("NumberOfObjects");
                                xatt.Value = iIdentif.ToString();
                                m_xel.Attributes.SetNamedItem(xatt);
                                iselectedPageCounter++;
                            }
                        }


                        // When Padding is larger than the row count, whole extra pages cover
                        // positions iNbReferences + 1 to Padding, using the same page-start rule.
                        // With 23 rows, Padding 40 and 10 per page, position 31 starts page 4;
                        // positions 24 to 29 were already filled with fillers on page 3.
                        for (j = iNbReferences + 1; j <= System.Convert.ToInt32(sUpdateAtt[iUp, 5]); j++)
                        {
                            if (j % System.Convert.ToInt32(sUpdateAtt[iUp, 4]) == iCench)
                            {
                                int p = j / System.Convert.ToInt32(sUpdateAtt[iUp, 4]) + iCench;
                                int iPageRefNbProp = p + m_iSTPage - 1;
                                int iPageRefNbSelec = -1;

                                m_xel = m_newserv.CreateElement("Page");

                                m_xel.SetAttribute("PageName", sSerName + iPageRefNbProp);
                                m_xel.SetAttribute("PageIndex", iPageRefNbProp.ToString());
                                // Padding pages get Priority "3" and no Next, Previous or flag
                                // values.
                                m_xel.SetAttribute("Priority", "3");
                                // This estimate is overwritten by the count of emitted objects
                                // once the page is complete.
                                m_xel.SetAttribute("NumberOfObjects", Convert.ToString(iPageRefNbSelec == 1 ? iNonAltObjNb + System.Convert.ToInt32(sUpdateAtt[iUp, 4]) * iCounterObj : iNonAltObjNb + (System.Convert.ToInt32(sUpdateAtt[iUp, 5]) - (p - 1) * System.Convert.ToInt32(sUpdateAtt[iUp, 4])) * iCounterObj));

                                m_xn_Struct.AppendChild(m_xel);

                                int iIdentif = 0;

                                for (int ii = 0; ii < m_xnl_Objects.Count; ii++)
                                {
                                    bool bObjNonSTEP = false;
                                    bool bObjSTEP = false;

                                    if (m_xnl_Objects.Item(ii).Attributes.GetNamedItem("FileRoot") != null)
                                    {
                                        if (m_xnl_Objects.Item(ii).Attributes.GetNamedItem("FileRoot").Value != sUpdateAtt[iUp, 0])
                                        {
                                            bObjNonSTEP = true;
                                        }
                                        else if (m_xnl_Objects.Item(ii).Attributes.GetNamedItem("AltObjID") != null)
                                        {
                                            bObjSTEP = true;
                                        }
                                    }
                                    else
                                    {
                                        bObjNonSTEP = true;
                                    }


                                    // Objects outside the list are copied from the template
                                    // without recordset, Internal or config values.
                                    if (bObjNonSTEP)
                                    {
                                        string sObj = m_xnl_Objects.Item(ii).InnerText;
                                        string[] FieldTable = GetFieldTable(ref sObj);

                                        string Srv = Utilities.SubstringBefore(Utilities.SubstringAfter(sObj, "**"), "*");

                                        // Except for LOAD, PAGE and TEXT_PAD objects, copies are
                                        // disabled with "0" in slot 12 and "NONE" as Action;
                                        // TEXT_PAD gets only slot 12 set to "0".
                                        if (Srv != "LOAD" && Srv != "TEXT_PAD" && Srv != "PAGE")
                                        {
                                            FieldTable[12] = "0";
                                            FieldTable[m_ObjectsDescriptors[Srv]["Action"]] = "NONE";
                                        }
                                        else if (Srv == "TEXT_PAD")
                                        {
                                            FieldTable[12] = "0";
                                        }

                                        sObj = "";
                                        for (int l = 1; l <= FieldTable.GetUpperBound(0); l++)
                                        {
                                            sObj = sObj + "*" + FieldTable[l];
                                        }

                                        sObj = iPageRefNbProp + "," + iIdentif + "," + sObj;
                                        m_xn_express = m_newserv.CreateElement("Object");
                                        m_xel.AppendChild(m_xn_express);
                                        m_xn_express.InnerText = sObj;
                                        iIdentif = iIdentif + 1;

                                    }
                                    else if (bObjSTEP)
                                    {
                                        // Repeated objects fill positions iInit to min(Padding, p
                                        // * NbSteps) - 1 with the alternating texts. Each copy is
                                        // shifted by its position on the page times NbSteps and
                                        // disabled in the same way as the copied objects.
                                        string sObj = m_xnl_Objects.Item(ii).InnerText;
                                        string sObjAlt = xArray[ii];


                                        int iLImit = System.Convert.ToInt32(System.Convert.ToInt32(sUpdateAtt[iUp, 5]) < p * System.Convert.ToInt32(sUpdateAtt[iUp, 4]) ? System.Convert.ToInt32(sUpdateAtt[iUp, 5]) : p * System.Convert.ToInt32(sUpdateAtt[iUp, 4])) - 1;
                                        int iInit = (p - 1) * System.Convert.ToInt32(sUpdateAtt[iUp, 4]);

                                        for (int k = iInit; k <= iLImit; k++)
                                        {
                                            RecordIdx = k + 1;
                                            int m_decal = (k - iInit) * Convert.ToInt32(sUpdateAtt[iUp, 4]);
                                            string sObjDefInit;

                                            if (k % 2 == 0)
                                            {
                                                sObjDefInit = sObj;
                                            }
                                            else
                                            {
                                                sObjDefInit = sObjAlt;
                                            }

                                            string[] FieldTableAlt = GetFieldTable(ref sObjDefInit);
                                            string[] FieldTable = GetFieldTable(ref sObj);
                                            int iPos = System.Convert.ToInt32(sUpdateAtt[iUp, 1] == "1" ? 6 : 7) + 2;
                                            string Srv = GetIdentifier(ref sObj);
                                            FieldTableAlt[iPos] = (m_decal + System.Convert.ToInt32(FieldTable[iPos])).ToString();

                                            if (Srv != "LOAD" && Srv != "TEXT_PAD" && Srv != "PAGE")
                                            {
                                                FieldTableAlt[12] = "0";
                                                FieldTableAlt[m_ObjectsDescriptors[Srv]["Action"]] = "NONE";
                                            }
                                            else if (Srv == "TEXT_PAD")
                                            {
                                                FieldTableAlt[12] = "0";
                                            }

                                            sObjDefInit = "";
                                            for (int l = 1; l <= FieldTableAlt.GetUpperBound(0); l++)
                                            {
                                                sObjDefInit = sObjDefInit + "*" + FieldTableAlt[l];
                                            }

                                            sObjDefInit = iPageRefNbProp + "," + iIdentif + "," + sObjDefInit;

                                            m_xn_express = m_newserv.CreateElement("Object");
                                            m_xel.AppendChild(m_xn_express);
                                            m_xn_express.InnerText = sObjDefInit;
                                            iIdentif = iIdentif + 1;
                                        }
                                    }

                                }
                                xatt = m_newserv.CreateAttribute("NumberOfObjects");
                                xatt.Value = iIdentif.ToString();
                                m_xel.Attributes.SetNamedItem(xatt);
                                iselectedPageCounter = iselectedPageCounter + 1;
                            }
                        }
                    }
                    else if (sUpdateAtt[iUp, 1] == "2" & sUpdateAtt[iUp, 2] == "step")
                    {

                        // The step-packed build handles Mode 2 with RecordKey "step". Each row
                        // carries its own height in a step attribute, and rows are packed onto
                        // pages of capacity Step. An empty recordset stops the run with a null
                        // service.
                        if (m_xdrecords[iR].GetElementsByTagName(sSingleRecord).Count == 0)
                        {
                            cRetBuild.Add("Empty list " + cRoots[iR] + " recordset");
                            goto handle_error;
                        }


                        //Table to set references to repetition recordsets
                        m_xnl_Objects_ser = m_xdrecords[iR].GetElementsByTagName(sSingleRecord);
                        // m_iRecordArray holds each row's offset on its page, and m_iPageArray
                        // holds its 0-based page. A row that would overflow the capacity starts a
                        // new page at offset 0. With capacity 100 and steps 40, 50 and 30, row 1
                        // goes at offset 40 (total 90) and row 2 opens page 1.
                        int[] m_iRecordArray = new int[m_xnl_Objects_ser.Count];
                        int[] m_iPageArray = new int[m_xnl_Objects_ser.Count];

                        m_iRecordArray[0] = 0;
                        m_iPageArray[0] = 0;
                        int iNb = 0;
                        int iNbPages = 0;

                        for (int i = 0; i < m_xnl_Objects_ser.Count; i++)
                        {
                            if (m_xnl_Objects_ser.Item(i).Attributes["step"] != null)
                            {
                                // step must parse as an integer. A row without it stops the run,
                                // reported with its 1-based position.
                                int istep = Convert.ToInt32(m_xnl_Objects_ser.Item(i).Attributes["step"].Value);
                                if (iNb + istep <= Convert.ToInt32(sUpdateAtt[iUp, 3]))
                                {
                                    m_iRecordArray[i] = iNb;
                                    m_iPageArray[i] = iNbPages;
                                    iNb = m_iRecordArray[i] + istep;
                                }
                                else
                                {
                                    m_iRecordArray[i] = 0;
                                    iNbPages += 1;
                                    m_iPageArray[i] = iNbPages;
                                    iNb = istep;
                                }
                            }
                            else
                            {
                                cRetBuild.Add(sUpdateAtt[iUp, 0] + " has no step attribute on line " + (i + 1));

                                goto handle_error;
                            }
                        }

                        // Every row is shown here, since Padding is not applied in this build.
                        int iNbReferences = m_xnl_Objects_ser.Count;
                        int RecordIdx = 0;
                        // Pages run from 0 up to the last row's page, so the page count is that
                        // page + 1; the example above gives 2.
                        int iMaxPages = m_iPageArray[iNbReferences - 1] + 1;

                        if (iServiceNb == 1)
                        {
                            m_newserv.GetElementsByTagName("ProcessInstr").Item(0).InnerText = m_xd_service.GetElementsByTagName("ProcessInstr").Item(0).InnerText;
                            XmlAttributeCollection m_xel_Attributes = m_newserv.GetElementsByTagName("Identifier").Item(0).Attributes;
                            m_xel_Attributes.GetNamedItem("ServiceName").Value = sSerName;
                            m_xel_Attributes.GetNamedItem("LastUpdate").Value = System.DateTime.Now.ToString("s");
                            m_xel_Attributes.GetNamedItem("ServiceVersion").Value = iVersion.ToString();
                            m_newserv.GetElementsByTagName("Structure").Item(0).Attributes["PageInit"].Value = iGoToPage.ToString();
                        }

                        // xxArray pairs each list object that has an AltObjID with its alternate
                        // text, in the same way as xArray in the fixed-size build.
                        m_xnl_Objects = m_xd_service.GetElementsByTagName("Object");
                        string[] xxArray = new string[m_xnl_Objects.Count];

                        for (int i = 0; i < m_xnl_Objects.Count; i++)
                        {
                            XmlNode xx = m_xnl_Objects.Item(i);
                            if (xx.Attributes["FileRoot"] != null)
                            {
                                if (xx.Attributes["FileRoot"].Value == sUpdateAtt[iUp, 0] && xx.Attributes["AltObjID"] != null)
                                {
                                    string sAltId = xx.Attributes["AltObjID"].Value;

                                    if (xx.InnerText.Contains("," + sAltId + ",**"))
                                    {
                                        xxArray[i] = xx.InnerText;
                                    }
                                    else
                                    {
                                        for (int z = 0; z < m_xnl_Objects.Count; z++)
                                        {
                                            if (m_xnl_Objects.Item(z).InnerText.Contains("," + sAltId + ",**"))
                                            {
                                                xxArray[i] = m_xnl_Objects.Item(z).InnerText;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // One output page is built per packed page m, numbered from m_iSTPage.
                        // Next, Previous and the flags follow the fixed-size rules, with iMaxPages
                        // as the page count.
                        for (j = 1; j <= iMaxPages; j++)
                        {
                            int m = j;
                            int iPageRefNbProp = m + m_iSTPage - 1;  //PAGE PROPOSEE
                            int iPageRefNbSelec = System.Convert.ToInt32((m == iMaxPages ? iPageRefNbProp : iPageRefNbProp + 1)); //PAGE SELECTIONNEE
                            int iPageRefPrev = System.Convert.ToInt32((m == 1 ? iPageRefNbProp : iPageRefNbProp - 1));
                            int iIsLastPage = System.Convert.ToInt32(m == iMaxPages ? 1 : 0);
                            int iNotLastPage = System.Convert.ToInt32(!(m == iMaxPages) ? 1 : 0);
                            int iIsFirstPage = System.Convert.ToInt32(m == 1 ? 1 : 0);
                            int iNotFirstPage = System.Convert.ToInt32(!(m == 1) ? 1 : 0);

                            m_xel = m_newserv.CreateElement("Page");

                            m_xel.SetAttribute("PageName", sSerName + iPageRefNbProp);
                            m_xel.SetAttribute("PageIndex", iPageRefNbProp.ToString());
                            // With 2 pages, Priority is 0 and 2.
                            m_xel.SetAttribute("Priority", Math.Floor((double)((m - 1) * 4) / (double)iMaxPages).ToString());

                            m_xn_Struct.AppendChild(m_xel);

                            int iIdentif = 0;

                            for (int ii = 0; ii < m_xnl_Objects.Count; ii++)
                            {
                                bool bObjNonSTEP = false;
                                bool bObjSTEP = false;
                                XmlAttributeCollection m_xl = m_xnl_Objects.Item(ii).Attributes;

                                if (m_xl["FileRoot"] != null)
                                {
                                    if (m_xl["FileRoot"].Value != sUpdateAtt[iUp, 0])
                                    {
                                        bObjNonSTEP = true;
                                    }
                                    else if (m_xl["AltObjID"] != null)
                                    {
                                        bObjSTEP = true;
                                    }
                                }
                                else
                                {
                                    bObjNonSTEP = true;
                                }


                                if (bObjNonSTEP)
                                {
                                    // Objects outside the list are filled in the same way as on
                                    // fixed-size list pages.
                                    string sObj = m_xnl_Objects.Item(ii).InnerText;
                                    string[] FieldTable = GetFieldTable(ref sObj);
                                    int iFROOT = -1;
                                    int iU = -1;
                                    string sfileroot = "";
                                    string spage = "";

                                    if (m_xl["FileRoot"] != null)
                                    {
                                        sfileroot = m_xl["FileRoot"].Value;
                                        for (int l = 0; l < cRoots.Count; l++)
                                        {
                                            if (cRoots[l].ToString() == sfileroot)
                                            {
                                                iFROOT = l;
                                                break;
                                            }
                                        }

                                        for (int l = 0; l <= sUpdateAtt.GetUpperBound(0); l++)
                                        {
                                            if (sUpdateAtt[l, 0] == sfileroot)
                                            {
                                                iU = l;
                                                break;
                                            }
                                        }
                                    }

                                    if (m_xl["PageName"] != null)
                                    {
                                        spage = m_xl["PageName"].Value;
                                    }

                                    string Srv = Utilities.SubstringBefore(Utilities.SubstringAfter(sObj, "**"), "*");


                                    if (spage.StartsWith("$") && sObj.Contains("GOTO"))
                                    {
                                        FieldTable[m_ObjectsDescriptors[Srv]["PageName"]] = Utilities.SubstringAfter(spage, "$");
                                    }

                                    string sID = "";
                                    if (m_xl["RecordID"] != null) { sID = m_xl["RecordID"].Value; }


                                    for (int l = 0; l < m_xl.Count; l++)
                                    {
                                        XmlAttribute _with4 = (XmlAttribute)m_xl.Item(l);
                                        string srootvalue = _with4.Name;
                                        string sVal = _with4.Value;


                                        if (srootvalue != "FileRoot" & srootvalue != "RecordID" && srootvalue != "AltObjID" && !sVal.StartsWith("$") & !sVal.StartsWith("#"))
                                        {
                                            if (sfileroot != "Internal" && sfileroot.Length > 0)
                                            {

                                                m_xnl_Objects_ser = m_xdrecords[iFROOT].GetElementsByTagName(sSingleRecord);

                                                for (int r = 0; r < m_xnl_Objects_ser.Count; r++)
                                                {
                                                    if (m_xnl_Objects_ser.Item(r).Attributes[sUpdateAtt[iU, 2]].Value == sID & m_xnl_Objects_ser.Item(r).Attributes[sVal] != null)
                                                    {
                                                        string s_Value = m_xnl_Objects_ser.Item(r).Attributes[sVal].Value;
                                                        if (srootvalue == "Caption")
                                                        {
                                                            s_Value = s_Value.Replace("\n", " ");
                                                            if (s_Value.Length > MAX_LENGTH)
                                                            {
                                                                s_Value = s_Value.Substring(0, MAX_LENGTH);
                                                            }
                                                        }
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = s_Value;
                                                        break;
                                                    }
                                                }
                                            }
                                            else if (sfileroot == "Internal" && sVal != null)
                                            {
                                                switch (sVal)
                                                {
                                                    case "SenderPage":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iSenderPage.ToString();
                                                        break;
                                                    case "PageNumber":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = m.ToString();
                                                        break;
                                                    case "IsLastPage":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iIsLastPage.ToString();
                                                        break;
                                                    case "RecordIndex":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = RecordIdx.ToString();
                                                        break;
                                                    case "IsFirstPage":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iIsFirstPage.ToString();
                                                        break;
                                                    case "NotLastPage":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iNotLastPage.ToString();
                                                        break;
                                                    case "NbRecords":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iNbReferences.ToString();
                                                        break;
                                                    case "NbPages":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iMaxPages.ToString();
                                                        break;
                                                    case "Next":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iPageRefNbSelec.ToString();
                                                        break;
                                                    case "Previous":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iPageRefPrev.ToString();
                                                        break;
                                                    case "NotFirstPage":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iNotFirstPage.ToString();
                                                        break;
                                                }
                                            }
                                        }
                                        else if (srootvalue != "FileRoot" && srootvalue != "RecordID" && srootvalue != "AltObjID" && sVal.StartsWith("#"))
                                        {
                                            // "#" values go to the config lookup in the same way
                                            // as in the other builds.
                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = GetConfigParams(ref m_xconfig, Utilities.SubstringAfter(sVal, "#"), srootvalue, ref cRetBuild);
                                        }
                                    }


                                    if (Srv == "PICTURE")
                                    {
                                        string sFile = FieldTable[17];
                                        string[] szField = GetPictureParams(sFolder, sFile, ref cRetBuild).Split(' ');
                                        FieldTable[15] = szField[0];
                                        FieldTable[14] = szField[1];
                                        FieldTable[16] = szField[2];

                                        if (FieldTable[10] == "0") { FieldTable[10] = szField[0]; }
                                        if (FieldTable[11] == "0") { FieldTable[11] = szField[1]; }
                                    }

                                    sObj = "";
                                    for (int l = 1; l <= FieldTable.GetUpperBound(0); l++)
                                    {
                                        sObj = sObj + "*" + FieldTable[l];
                                    }

                                    // Non-list objects are stamped with the absolute page index
                                    // and the next identifier.
                                    sObj = iPageRefNbProp + "," + iIdentif + "," + sObj;
                                    m_xn_express = m_newserv.CreateElement("Object");
                                    m_xel.AppendChild(m_xn_express);
                                    m_xn_express.InnerText = sObj;
                                    iIdentif = iIdentif + 1;

                                }
                                else if (bObjSTEP == true)
                                {
                                    string sObj = m_xnl_Objects.Item(ii).InnerText;
                                    string sObjAlt = xxArray[ii];
                                    m_xnl_Objects_ser = m_xdrecords[iR].GetElementsByTagName(sSingleRecord);
                                    // Page m holds the rows whose page number is m - 1. Pages fill
                                    // in row order and each has at least one row, so those rows
                                    // form one run between the first and last such index.
                                    int m_iRecordIndex = Array.IndexOf(m_iPageArray, m - 1);
                                    int m_iRecordIndexLast = Array.LastIndexOf(m_iPageArray, m - 1);

                                    for (int xx = m_iRecordIndex; xx <= m_iRecordIndexLast; xx++)
                                    {
                                        RecordIdx = xx + 1;
                                        int m_decal = m_iRecordArray[xx];

                                        string sObjDefInit;

                                        // Parity counts from the start of the list, as in the
                                        // fixed-size build.
                                        if (xx % 2 == 0)
                                        {
                                            sObjDefInit = sObj; //--- Pair --- 
                                        }
                                        else
                                        {
                                            sObjDefInit = sObjAlt; // --- Impair ---
                                        }

                                        string[] FieldTableAlt = GetFieldTable(ref sObjDefInit);
                                        string[] FieldTable = GetFieldTable(ref sObj);
                                        string Srv = GetIdentifier(ref sObj);
                                        string spage = "";
                                        if (m_xl["PageName"] != null)
                                        {
                                            spage = m_xl["PageName"].Value;
                                        }

                                        if (spage.StartsWith("$") && sObj.Contains("GOTO"))
                                        {
                                            FieldTableAlt[m_ObjectsDescriptors[Srv]["PageName"]] = Utilities.SubstringAfter(spage, "$");
                                        }

                                        int iPos = System.Convert.ToInt32(sUpdateAtt[iUp, 1] == "1" ? 6 : 7) + 2;
                                        // Each row is shifted by its packed offset, added to the
                                        // template value in slot 9, since Mode is 2 here.
                                        FieldTableAlt[iPos] = (m_decal + Convert.ToInt32(FieldTable[iPos])).ToString();

                                        for (int l = 0; l < m_xl.Count; l++)
                                        {
                                            XmlAttribute _with4 = (XmlAttribute)m_xl.Item(l);
                                            string srootvalue = _with4.Name;
                                            string sVal = _with4.Value;

                                            // Values come from the row itself. This build has no
                                            // 998 branch, so repeated objects keep their slot 12
                                            // and Action.
                                            if (srootvalue != "FileRoot" && srootvalue != "RecordID" && srootvalue != "AltObjID" && m_xnl_Objects_ser.Item(xx).Attributes[sVal] != null)
                                            {
                                                string s_Value = m_xnl_Objects_ser.Item(xx).Attributes[sVal].Value;
                                                if (srootvalue == "Caption")
                                                {
                                                    s_Value = s_Value.Replace("\n", " ");
                                                    if (s_Value.Length > MAX_LENGTH)
                                                    {
                                                        s_Value = s_Value.Substring(0, MAX_LENGTH);
                                                    }
                                                }
                                                FieldTableAlt[m_ObjectsDescriptors[Srv][srootvalue]] = s_Value;
                                            }
                                            else if (srootvalue != "FileRoot" && srootvalue != "RecordID" && srootvalue != "AltObjID" && sVal.StartsWith("#"))
                                            {
                                                FieldTableAlt[m_ObjectsDescriptors[Srv][srootvalue]] = GetConfigParams(ref m_xconfig, Utilities.SubstringAfter(sVal, "#"), srootvalue, ref cRetBuild);
                                            }
                                        }


                                        if (Srv == "PICTURE")
                                        {
                                            string sFile = FieldTableAlt[17];
                                            string[] szField = GetPictureParams(sFolder, sFile, ref cRetBuild).Split(' ');
                                            FieldTableAlt[15] = szField[0];
                                            FieldTableAlt[14] = szField[1];
                                            FieldTableAlt[16] = szField[2];

                                            if (FieldTableAlt[10] == "0") { FieldTableAlt[10] = szField[0]; }
                                            if (FieldTableAlt[11] == "0") { FieldTableAlt[11] = szField[1]; }
                                        }

                                        sObjDefInit = "";
                                        for (int l = 1; l <= FieldTableAlt.GetUpperBound(0); l++)
                                        {
                                            sObjDefInit = sObjDefInit + "*" + FieldTableAlt[l];
                                        }

                                        // Each packed row becomes one numbered object on the page.
                                        sObjDefInit = iPageRefNbProp + "," + iIdentif + "," + sObjDefInit;

                                        m_xn_express = m_newserv.CreateElement("Object");
                                        m_xel.AppendChild(m_xn_express);
                                        m_xn_express.InnerText = sObjDefInit;
                                        iIdentif = iIdentif + 1;

                                    }
                                }
                            }
                            xatt = m_newserv.CreateAttribute("NumberOfObjects");
                            xatt.Value = iIdentif.ToString();
                            m_xel.Attributes.SetNamedItem(xatt);
                            iselectedPageCounter = iselectedPageCounter + 1;
                        }
                    }
                    else if (sUpdateAtt[iUp, 1] == "3")
                    {
                        // Mode 3 - one page per record key value
                        if (m_xdrecords[iR].GetElementsByTagName(sSingleRecord).Count == 0)
                        {
                            cRetBuild.Add("Empty list " + cRoots[iR] + " recordset");
                            goto handle_error;
                        }

                        // Each row must carry an integer in the column named by RecordKey. The
                        // largest value is the page count, and rows with value n go on page n.
                        // Keys 1, 1 and 3 give 3 pages, with page 2 holding no repeated objects. A
                        // row without the column stops the run.
                        int RecordIdx = 0;
                        m_xnl_Objects_ser = m_xdrecords[iR].GetElementsByTagName(sSingleRecord);

                        int iNbReferences = m_xnl_Objects_ser.Count;
                        int iNbUniqRef = 1;
                        int iMaxRef = 0;
                        for (int xx = 0; xx < m_xnl_Objects_ser.Count; xx++)
                        {
                            if (m_xnl_Objects_ser.Item(xx).Attributes.GetNamedItem(sUpdateAtt[iUp, 2]) != null)
                            {
                                iNbUniqRef = Convert.ToInt32(m_xnl_Objects_ser.Item(xx).Attributes.GetNamedItem(sUpdateAtt[iUp, 2]).Value);
                                iMaxRef = Convert.ToInt32(iNbUniqRef > iMaxRef ? iNbUniqRef : iMaxRef);
                            }
                            else
                            {
                                cRetBuild.Add(sUpdateAtt[iUp, 0] + " has no " + sUpdateAtt[iUp, 2] + " attribute on line " + (xx + 1));
                                goto handle_error;
                            }
                        }


                        if (iServiceNb == 1)
                        {
                            m_newserv.GetElementsByTagName("ProcessInstr").Item(0).InnerText = m_xd_service.GetElementsByTagName("ProcessInstr").Item(0).InnerText;
                            XmlAttributeCollection m_xel_Attributes = m_newserv.GetElementsByTagName("Identifier").Item(0).Attributes;
                            m_xel_Attributes.GetNamedItem("ServiceName").Value = sSerName;
                            m_xel_Attributes.GetNamedItem("LastUpdate").Value = System.DateTime.Now.ToString("s");
                            m_xel_Attributes.GetNamedItem("ServiceVersion").Value = iVersion.ToString();
                            m_newserv.GetElementsByTagName("Structure").Item(0).Attributes["PageInit"].Value = iGoToPage.ToString();
                        }

                        m_xnl_Objects = m_xd_service.GetElementsByTagName("Object");

                        // Pages run from 1 to the largest key. Next, Previous, the flags and
                        // Priority use iMaxRef as the page count.
                        for (j = 1; j <= iMaxRef; j++)
                        {
                            int m = j;
                            int iPageRefNbProp = m + m_iSTPage - 1;  //PAGE PROPOSEE
                            int iPageRefNbSelec = System.Convert.ToInt32((m == iMaxRef ? iPageRefNbProp : iPageRefNbProp + 1)); //PAGE SELECTIONNEE
                            int iPageRefPrev = System.Convert.ToInt32((m == 1 ? iPageRefNbProp : iPageRefNbProp - 1));
                            int iIsLastPage = System.Convert.ToInt32(m == iMaxRef ? 1 : 0);
                            int iNotLastPage = System.Convert.ToInt32(!(m == iMaxRef) ? 1 : 0);
                            int iIsFirstPage = System.Convert.ToInt32(m == 1 ? 1 : 0);
                            int iNotFirstPage = System.Convert.ToInt32(!(m == 1) ? 1 : 0);

                            m_xel = m_newserv.CreateElement("Page");

                            m_xel.SetAttribute("PageName", sSerName + iPageRefNbProp);
                            m_xel.SetAttribute("PageIndex", iPageRefNbProp.ToString());
                            m_xel.SetAttribute("Priority", Math.Floor((double)((m - 1) * 4) / (double)iMaxRef).ToString());

                            m_xn_Struct.AppendChild(m_xel);

                            int iIdentif = 0;

                            for (int ii = 0; ii < m_xnl_Objects.Count; ii++)
                            {
                                XmlAttributeCollection m_xl = m_xnl_Objects.Item(ii).Attributes;
                                bool bObjNonSTEP = false;
                                bool bObjSTEP = false;

                                // In this mode every object bound to the list root is repeated,
                                // with or without AltObjID, and no alternate text is used.
                                if (m_xl["FileRoot"] != null)
                                {
                                    if (m_xl["FileRoot"].Value != sUpdateAtt[iUp, 0])
                                    {
                                        bObjNonSTEP = true;
                                    }
                                    else
                                    {
                                        bObjSTEP = true;
                                    }
                                }
                                else
                                {
                                    bObjNonSTEP = true;
                                }


                                if (bObjNonSTEP)
                                {
                                    // Objects outside the list are filled in the same way as in
                                    // the other list builds, with PageNumber set to m.
                                    string sObj = m_xnl_Objects.Item(ii).InnerText;
                                    string[] FieldTable = GetFieldTable(ref sObj);
                                    int iFROOT = -1;
                                    int iU = -1;
                                    string sfileroot = "";
                                    string spage = "";

                                    if (m_xl["FileRoot"] != null)
                                    {
                                        sfileroot = m_xl["FileRoot"].Value;
                                        for (int l = 0; l < cRoots.Count; l++)
                                        {
                                            if (cRoots[l].ToString() == sfileroot)
                                            {
                                                iFROOT = l;
                                                break;
                                            }
                                        }

                                        for (int l = 0; l <= sUpdateAtt.GetUpperBound(0); l++)
                                        {
                                            if (sUpdateAtt[l, 0] == sfileroot)
                                            {
                                                iU = l;
                                                break;
                                            }
                                        }
                                    }

                                    if (m_xl["PageName"] != null)
                                    {
                                        spage = m_xl["PageName"].Value;
                                    }

                                    string Srv = Utilities.SubstringBefore(Utilities.SubstringAfter(sObj, "**"), "*");

                                    if (spage.StartsWith("$") && sObj.Contains("GOTO"))
                                    {
                                        FieldTable[m_ObjectsDescriptors[Srv]["PageName"]] = Utilities.SubstringAfter(spage, "$");
                                    }

                                    string sID = "";
                                    if (m_xl["RecordID"] != null) { sID = m_xl["RecordID"].Value; }


                                    for (int l = 0; l < m_xl.Count; l++)
                                    {
                                        XmlAttribute _with3 = (XmlAttribute)m_xl.Item(l);
                                        string srootvalue = _with3.Name;
                                        string sVal = _with3.Value;


                                        if (srootvalue != "FileRoot" & srootvalue != "RecordID" && srootvalue != "AltObjID" && !sVal.StartsWith("$") & !sVal.StartsWith("#"))
                                        {
                                            if (sfileroot != "Internal" && sfileroot.Length > 0)
                                            {
                                                m_xnl_Objects_ser = m_xdrecords[iFROOT].GetElementsByTagName(sSingleRecord);

                                                for (int r = 0; r < m_xnl_Objects_ser.Count; r++)
                                                {
                                                    if (m_xnl_Objects_ser.Item(r).Attributes[sUpdateAtt[iU, 2]].Value == sID & m_xnl_Objects_ser.Item(r).Attributes[sVal] != null)
                                                    {
                                                        string s_Value = m_xnl_Objects_ser.Item(r).Attributes[sVal].Value;
                                                        if (srootvalue == "Caption")
                                                        {
                                                            s_Value = s_Value.Replace("\n", " ");
                                                            if (s_Value.Length > MAX_LENGTH)
                                                            {
                                                                s_Value = s_Value.Substring(0, MAX_LENGTH);
                                                            }
                                                        }
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = s_Value;
                                                        break;
                                                    }
                                                }
                                            }
                                            else if (sfileroot == "Internal" && sVal != null)
                                            {
                                                switch (sVal)
                                                {
                                                    case "SenderPage":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iSenderPage.ToString();
                                                        break;
                                                    case "PageNumber":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = m.ToString();
                                                        break;
                                                    case "IsLastPage":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iIsLastPage.ToString();
                                                        break;
                                                    case "RecordIndex":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = RecordIdx.ToString();
                                                        break;
                                                    case "IsFirstPage":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iIsFirstPage.ToString();
                                                        break;
                                                    case "NotLastPage":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iNotLastPage.ToString();
                                                        break;
                                                    case "NbRecords":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iNbReferences.ToString();
                                                        break;
                                                    case "NbPages":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iMaxRef.ToString();
                                                        break;
                                                    case "Next":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iPageRefNbSelec.ToString();
                                                        break;
                                                    case "Previous":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iPageRefPrev.ToString();
                                                        break;
                                                    case "NotFirstPage":
                                                        FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = iNotFirstPage.ToString();
                                                        break;
                                                }
                                            }
                                        }
                                        else if (srootvalue != "FileRoot" & srootvalue != "RecordID" && srootvalue != "AltObjID" && sVal.StartsWith("#"))
                                        {
                                            FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = GetConfigParams(ref m_xconfig, Utilities.SubstringAfter(sVal, "#"), srootvalue, ref cRetBuild);
                                        }
                                    }


                                    if (Srv == "PICTURE")
                                    {
                                        string sFile = FieldTable[17];
                                        string[] szField = GetPictureParams(sFolder, sFile, ref cRetBuild).Split(' ');
                                        FieldTable[15] = szField[0];
                                        FieldTable[14] = szField[1];
                                        FieldTable[16] = szField[2];

                                        if (FieldTable[10] == "0") { FieldTable[10] = szField[0]; }
                                        if (FieldTable[11] == "0") { FieldTable[11] = szField[1]; }
                                    }

                                    sObj = "";
                                    for (int l = 1; l <= FieldTable.GetUpperBound(0); l++)
                                    {
                                        sObj = sObj + "*" + FieldTable[l];
                                    }

                                    sObj = iPageRefNbProp + "," + iIdentif + "," + sObj;

                                    m_xn_express = m_newserv.CreateElement("Object");
                                    m_xel.AppendChild(m_xn_express);
                                    m_xn_express.InnerText = sObj;
                                    iIdentif = iIdentif + 1;

                                }
                                else if (bObjSTEP == true)
                                {
                                    string sObj = m_xnl_Objects.Item(ii).InnerText;

                                    m_xnl_Objects_ser = m_xdrecords[iR].GetElementsByTagName(sSingleRecord);

                                    // Rows are scanned in order, and each row whose key equals the
                                    // page number j becomes one copy of the object.
                                    for (int k = 0; k < iNbReferences; k++)
                                    {
                                        if (System.Convert.ToInt32(m_xnl_Objects_ser.Item(k).Attributes[sUpdateAtt[iUp, 2]].Value) == j)
                                        {
                                            // RecordIndex values written later on this page see
                                            // the 1-based number of the last row copied here.
                                            RecordIdx = k + 1;
                                            string sObjDefInit = sObj;

                                            string[] FieldTable = GetFieldTable(ref sObjDefInit);
                                            string Srv = GetIdentifier(ref sObj);

                                            string spage = "";
                                            if (m_xl.GetNamedItem("PageName") != null)
                                            {
                                                spage = m_xl["PageName"].Value;
                                            }

                                            if (spage.StartsWith("$") && sObj.Contains("GOTO"))
                                            {
                                                FieldTable[m_ObjectsDescriptors[Srv]["PageName"]] = Utilities.SubstringAfter(spage, "$");
                                            }

                                            // If the object maps an "Index" attribute, the row's
                                            // value for it must equal slot 2 of the object's text.
                                            // Otherwise the copy is dropped and no identifier is
                                            // used.
                                            bool bIndexMismatch = false;

                                            for (int l = 0; l < m_xl.Count; l++)
                                            {
                                                XmlAttribute _with4 = (XmlAttribute)m_xl.Item(l);
                                                string srootvalue = _with4.Name;
                                                string sVal = _with4.Value;

                                                if (srootvalue != "FileRoot" && srootvalue != "RecordID" && srootvalue != "AltObjID" && m_xnl_Objects_ser.Item(k).Attributes[sVal] != null)
                                                {
                                                    string s_Value = m_xnl_Objects_ser.Item(k).Attributes[sVal].Value;
                                                    if (srootvalue == "Index" && s_Value != FieldTable[2])
                                                    {
                                                        bIndexMismatch = true;
                                                        break;
                                                    }
                                                    if (srootvalue == "Caption")
                                                    {
                                                        s_Value = s_Value.Replace("\n", " ");
                                                        if (s_Value.Length > MAX_LENGTH)
                                                        {
                                                            s_Value = s_Value.Substring(0, MAX_LENGTH);
                                                        }
                                                    }
                                                    FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = s_Value;
                                                }
                                                else if (srootvalue != "FileRoot" && srootvalue != "RecordID" && srootvalue != "AltObjID" && sVal.StartsWith("#"))
                                                {
                                                    FieldTable[m_ObjectsDescriptors[Srv][srootvalue]] = GetConfigParams(ref m_xconfig, Utilities.SubstringAfter(sVal, "#"), srootvalue, ref cRetBuild);
                                                }
                                            }

                                            if (bIndexMismatch)
                                            {
                                                continue;
                                            }

                                            // Copies that pass the Index check get the usual
                                            // PICTURE handling and are stamped with the page index
                                            // and next identifier.
                                            if (Srv == "PICTURE")
                                            {
                                                string sFile = FieldTable[17];
                                                string[] szField = GetPictureParams(sFolder, sFile, ref cRetBuild).Split(' ');
                                                FieldTable[15] = szField[0];
                                                FieldTable[14] = szField[1];
                                                FieldTable[16] = szField[2];

                                                if (FieldTable[10] == "0") { FieldTable[10] = szField[0]; }
                                                if (FieldTable[11] == "0") { FieldTable[11] = szField[1]; }
                                            }

                                            sObjDefInit = "";
                                            for (int l = 1; l <= FieldTable.GetUpperBound(0); l++)
                                            {
                                                sObjDefInit = sObjDefInit + "*" + FieldTable[l];
                                            }

                                            sObjDefInit = iPageRefNbProp + "," + iIdentif + "," + sObjDefInit;

                                            m_xn_express = m_newserv.CreateElement("Object");
                                            m_xel.AppendChild(m_xn_express);
                                            m_xn_express.InnerText = sObjDefInit;
                                            iIdentif = iIdentif + 1;
                                        }
                                    }
                                }
                            }
                            // Dropped copies are not counted, because NumberOfObjects is taken
                            // from iIdentif.
                            xatt = m_newserv.CreateAttribute("NumberOfObjects");
                            xatt.Value = iIdentif.ToString();
                            m_xel.Attributes.SetNamedItem(xatt);
                            iselectedPageCounter++;
                        }
                    }
                }

                // The next service starts right after all pages so far: with iPageInit 10 and 3
                // pages from the first service, the second starts at 13.
                m_iSTPage = iPageInit + iselectedPageCounter;
            }

            ((XmlElement)m_newserv.GetElementsByTagName("Structure").Item(0)).Attributes.GetNamedItem("NumberOfPages").Value = iselectedPageCounter.ToString();
            // NumberOfPages has just been set from the page counter. PrioritySetup then receives
            // the new document, the first page index and the list read below as the pages to diff,
            // and TabSetUp receives the transaction and Tabs.
            PrioritySetup(ref m_newserv, iPageInit, ref m_cSortIndexArray);
            TabSetUp(ref m_newserv, iTransacID, Tabs);

            m_ImProp.Clear();
            m_flag_Diff = false;

            // The reference's start page is added to the diff list unless it is already there, so
            // it is always compared.
            for (j = 0; j < m_cSortIndexArray.Count; j++)
            {
                if (m_cSortIndexArray[j].ToString() == iRefPage.ToString())
                {
                    m_flag_Diff = true;
                    break;
                }
            }

            if (!m_flag_Diff)
            {
                m_cSortIndexArray.Add(iRefPage.ToString());
            }

            // m_xd_Ser is the diff document, and its pages are appended to the root element kept
            // in m_xel_def2.
            m_xd_Ser = new XmlDocument();
            m_xd_Ser.LoadXml(XMLTemplates.ServiceBoot);
            m_xel_def2 = m_xd_Ser.DocumentElement;

            m_xn_Struct = m_xd_Ser.DocumentElement;

            // The build must have exactly the reference's NumberOfPages. Otherwise the run ends
            // with a message, no file is written, and the recordset files stay on disk.
            if (System.Convert.ToInt32(m_xd_ReferenceService.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("NumberOfPages").Value) != iselectedPageCounter)
            {
                cRetBuild.Add("Different number of pages in Reference & Current services");
                goto handle_endsubprocedure;
            }

            // The version is read back from the new service's header, which holds iVersion from
            // the first service; an empty value gives 0.
            m_sVersion = m_newserv.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("ServiceVersion").Value;
            iVersion = Convert.ToInt32(m_sVersion.Length > 0 ? Convert.ToInt32(m_sVersion) : 0);

            m_xd_Ser.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("ServiceName").Value = sSerName;
            m_xd_Ser.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("ServiceVersion").Value = System.Convert.ToString(iVersion);
            m_xd_Ser.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("LastUpdate").Value = System.DateTime.Now.ToString("s");
            m_xd_Ser.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("NumberOfPages").Value = iselectedPageCounter.ToString();
            m_xd_Ser.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("PageInit").Value = iGoToPage.ToString();

            m_xnl_Pages = m_newserv.GetElementsByTagName("Page");
            m_xnl_RefPages = m_xd_ReferenceService.GetElementsByTagName("Page");

            // Pages are paired by position in document order, not by index: the i-th Page of the
            // new service against the i-th Page of the reference. Each pair must hold the same
            // number of objects.
            for (int i = 0; i < iselectedPageCounter; i++)
            {
                int im = 0;
                int iref = 0;
                m_iUpdate = 0;
                m_xel_pr = ((XmlElement)m_xnl_RefPages.Item(i));
                m_xel_sp = ((XmlElement)m_xnl_Pages.Item(i));

                m_iNbObjs = Convert.ToInt32(m_xel_sp.Attributes["NumberOfObjects"].Value);
                // Priority and PageIndex are copied to the diff page, so both must be integers
                // once PrioritySetup has run.
                im = Convert.ToInt32(m_xel_sp.Attributes["Priority"].Value);
                iref = Convert.ToInt32(m_xel_sp.Attributes["PageIndex"].Value);

                if (Convert.ToInt32(m_xel_pr.Attributes["NumberOfObjects"].Value) != m_iNbObjs)
                {
                    cRetBuild.Add("Different number of objects in page " + Convert.ToString(iref) + " in Reference & Current services");
                    goto handle_endsubprocedure;
                }

                m_xel2 = m_xd_Ser.CreateElement("Page");
                m_xel2.SetAttribute("PageIndex", Convert.ToString(iref));
                m_xel2.SetAttribute("Priority", Convert.ToString(im));

                // Only pages whose index appears in m_cSortIndexArray get object entries. The
                // others still appear in the diff, with NumberOfObjects 0.
                m_flag_Diff = false;

                for (j = 0; j < m_cSortIndexArray.Count; j++)
                {
                    if (m_cSortIndexArray[j].ToString() == iref.ToString())
                    {
                        m_flag_Diff = true;
                        m_xnl_pr = m_xel_pr.GetElementsByTagName("Object");
                        m_xnl_sp = m_xel_sp.GetElementsByTagName("Object");
                        break;
                    }
                }

                if (m_flag_Diff)
                {
                    for (j = 0; j < m_iNbObjs; j++)
                    {
                        bool m_bFlagFound = false;
                        int iFound;
                        // m_sUpd is the current object's text and CurOBJ its slots. Slot 0
                        // identifies the object in the reference.
                        m_sUpd = m_xnl_sp.Item(j).InnerText;
                        CurOBJ = GetFieldTable(ref m_sUpd);
                        sid = CurOBJ[0];

                        // The object at the same position is tried first, then the whole reference
                        // page from the top. No match ends the run without writing anything.
                        if (m_xnl_pr.Item(j).InnerText.StartsWith(sid))
                        {
                            m_bFlagFound = true;
                            iFound = j;
                        }
                        else
                        {
                            for (iFound = 0; iFound < m_xnl_pr.Count; iFound++)
                            {
                                if (m_xnl_pr.Item(iFound).InnerText.StartsWith(sid))
                                {
                                    m_bFlagFound = true;
                                    break;
                                }
                            }
                        }

                        if (m_bFlagFound)
                        {
                            m_sRef = m_xnl_pr.Item(iFound).InnerText;
                        }
                        else
                        {
                            cRetBuild.Add("Cannot find " + sid + "  object in reference service");
                            goto handle_endsubprocedure;
                        }

                        // A changed object must keep its type in slot 2, or the run ends. For a
                        // PICTURE whose file in slot 17 changed, slots 14, 15 and 16 of the
                        // reference copy are blanked before CreateDiffContent builds the entry
                        // from both slot arrays.
                        if (m_sRef != m_sUpd)
                        {
                            RefOBJ = GetFieldTable(ref m_sRef);
                            if (CurOBJ[2] != RefOBJ[2])
                            {
                                cRetBuild.Add("Incompatible Reference and Current object (Curr. ID=" + sid + "**" + CurOBJ[2] + ")");
                                goto handle_endsubprocedure;
                            }

                            if (CurOBJ[2] == "PICTURE" && RefOBJ[17] != CurOBJ[17])
                            {
                                RefOBJ[16] = "";
                                RefOBJ[14] = "";
                                RefOBJ[15] = "";
                            }

                            m_xn_express = m_xd_Ser.CreateElement("Object");
                            m_xn_express.InnerText = CreateDiffContent(ref CurOBJ, ref RefOBJ);
                            m_xel2.AppendChild(m_xn_express);
                            m_iUpdate++;
                        }
                        else if (m_sRef == m_sUpd && CurOBJ[2] == "PICTURE" && iPictEscape == 1)
                        {
                            RefOBJ = GetFieldTable(ref m_sRef);
                            RefOBJ[14] = "";
                            RefOBJ[15] = "";
                            RefOBJ[16] = "";
                            m_xn_express = m_xd_Ser.CreateElement("Object");
                            m_xn_express.InnerText = CreateDiffContent(ref CurOBJ, ref RefOBJ);
                            m_xel2.AppendChild(m_xn_express);
                            m_iUpdate += 1;
                        }
                    }

                    // The reference page takes the current page's objects, so the saved reference
                    // matches this build for the next diff. Pages not on the diff list keep their
                    // old reference content.
                    m_xel_pr.InnerXml = m_xel_sp.InnerXml;
                }
                else
                {
                    m_iUpdate = 0;
                }

                // A diff page's NumberOfObjects is the number of diff entries, not the page's
                // object count.
                m_xel2.SetAttribute("NumberOfObjects", Convert.ToString(m_iUpdate));
                m_xel_def2.AppendChild(m_xel2);
            }

            m_xel2 = null;
            // The refreshed reference is saved under the output name with each "ser" replaced by
            // "ref", so "menu.ser" becomes "menu.ref". The diff goes to sOutputPath, both inside
            // sFolder.
            m_sNomReference = sOutputPath.Replace("ser", "ref");

            m_xd_ReferenceService.Save(sFolder + m_sNomReference);
            m_xd_Ser.Save(sFolder + sOutputPath);

            // Success skips the null-service block and goes straight to cleanup.
            goto handle_success;

        // The null service takes the diff's place at sOutputPath, with the sender page as its
        // PageInit. Control then falls through into the cleanup below.
        handle_error:
            {
                XmlDocument m_xdnull = new XmlDocument();
                m_xdnull.LoadXml(XMLTemplates.NullService);
                m_xdnull.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("ServiceName").Value = sSerName;
                m_xdnull.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("LastUpdate").Value = System.DateTime.Now.ToString("s");
                m_xdnull.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("PageInit").Value = iSenderPage.ToString();
                m_xdnull.Save(sFolder + sOutputPath);
            }

        handle_success:
            if (!FlagDebug & !FlagPreserve)
            {
                // Unless FlagDebug or FlagPreserve is set, each root's recordset file (root +
                // iTransacID + ".xml") is deleted, both after success and after a null service.
                if (cRoots != null)
                {
                    foreach (object cRoot in cRoots)
                    {
                        if (File.Exists(sFolder + System.Convert.ToString(cRoot) + iTransacID.ToString() + ".xml"))
                        {
                            File.Delete(sFolder + System.Convert.ToString(cRoot) + iTransacID.ToString() + ".xml");
                        }
                    }
                }
            }

            m_xn_Struct = null;
            xatt = null;
            m_xnl_Pages = null;
            m_xd_service = null;

        // Runs reaching this label directly (missing reference and diff mismatches) skip the
        // cleanup above; the other paths fall through to here.
        handle_endsubprocedure:

            m_xn_Struct = null;
            xatt = null;
            m_xnl_Pages = null;
            m_newserv = null;
        }
    }
}
