/*
 * Builds a paged service document from service XML documents and their recordsets, returning it
 * through the ref Output argument and collecting messages in cRetBuild. Each service is read in
 * turn. Its Update elements choose a layout: plain pages, a fixed-count record table, a
 * step-packed table, pages grouped by a key column, or one page of repeated records. Each Object
 * line is split with GetFieldTable and filled from recordset rows, '#' config values, Internal
 * counters and picture data. It is then joined again behind a page index and an object index. The
 * counter p carries page numbering from one service to the next. An overflow can trigger a rebuild
 * that starts at iRootNbPages, and every failure jumps to one shared error path.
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
        /// Services maps each service key to its document, and Recordsets maps each root name from
        /// FileRoots to its data document; both dictionaries are emptied at the end unless
        /// FlagDebug or FlagPreserve is set. cRetBuild only ever gets messages appended. Output
        /// receives the built document, or the NullService template after a failure. sFolder is the
        /// base for the relative config file, picture lookups and the request file. iPageInit and
        /// iPageMax bound the absolute page indices the build may use.
        /// </summary>
        public void BuildService(Dictionary<string, XmlDocument> Services, Dictionary<string, XmlDocument> Recordsets, ref List<string> cRetBuild, string sFolder, ref XmlDocument Output, //Args
                               string sSerName, string sProcessName, int iVersion, int iTransacID, int iSenderPage, int iGoToPage, int iPageInit, int iPageMax, int iRootNbPages, //Navigation
                               bool FlagDebug, bool FlagPreserve, string ConfigFile, string sCurRequest, bool FlagRecycling, bool Tabs) //Others
        {
            // Files is kept parallel to listRoots, so Files[n] is the recordset whose root name is
            // listRoots[n]. Every later root lookup finds a position in listRoots and then reads
            // the same position in Files.
            XmlDocument[] Files = new XmlDocument[1];
            // Config stays an empty document when ConfigFile is empty; GetConfigParams still
            // receives it for every '#' attribute value.
            XmlDocument Config = new XmlDocument();
            List<string> listRoots = new List<string>();
            int i;
            int j;
            int l;
            int k;
            int m;
            int n;
            int p;
            // iServiceCount only decides which service writes the bootstrap fields; it is reset on
            // a recycled rebuild.
            int iServiceCount;
            // Despite its name, this counts pages, not objects: one increment per Page element
            // appended, across all services of the pass. It drives the next service's first page
            // index, the overflow test and NumberOfPages.
            int countDocInitPageObjs;
            XmlAttribute att;
            XmlDocument docOut = new XmlDocument();
            // PageAttr only serves as the factory for the NumberOfObjects attributes set on
            // finished pages.
            XmlDocument PageAttr = new XmlDocument();
            XmlElement Page;
            XmlNode Output_n;
            XmlNodeList NdList;
            XmlNodeList NdList_n;
            XmlNodeList NL_Ret;
            // priority is handed empty to PrioritySetup by ref at wrap-up; nothing in this method
            // adds to it.
            List<string> priority = new List<string>();

            // Recordset rows are elements with this tag name, and every row lookup in Files goes
            // through GetElementsByTagName(fieldsep), so rows may sit at any depth in the
            // recordset.
            string fieldsep = "row";

            // svTbl holds the service document currently being read, first during validation and
            // then once per iteration of the build loop.
            XmlDocument svTbl = new XmlDocument();

            // 1. Check args
            if (!(Services == null) && Services.Count > 0)
            {
                // Every pair is checked before any building starts. One blank key or null document
                // aborts to the error path, and the message names sSerName rather than the
                // offending key.
                foreach (KeyValuePair<string, XmlDocument> kvp in Services)
                {
                    string cKey = kvp.Key;
                    svTbl = kvp.Value;
                    if (string.IsNullOrEmpty(cKey) || svTbl == null)
                    {
                        // goto err skips all building, so Output gets the NullService template
                        // unless iTransacID is 998 or 999.
                        cRetBuild.Add("invalid service dictionary KeyValue pair: " + sSerName);
                        goto err;
                    }
                }
            }
            else
            {
                // A null dictionary and an empty one are treated alike: both end in the error path
                // with this single message.
                cRetBuild.Add("No service declared");
                goto err;
            }

            // 2. Roots
            listRoots = FileRoots(Services);

            // After validation svTbl points at the last service checked; it is replaced by an
            // empty document and reassigned per service inside the build loop.
            svTbl = new XmlDocument();

            // When FileRoots returns null, Files stays a one-slot array holding null, and no
            // recordset existence check happens.
            if (!(listRoots == null))
            {

                // Each root must have a recordset. For example, a root "Cities" with no "Cities"
                // key in Recordsets adds "Cities recordset does not exist" and aborts before any
                // page is built.
                Array.Resize(ref Files, listRoots.Count);
                for (i = 0; i < listRoots.Count; i++)
                {
                    // TryGetValue writes straight into the array slot, so a found recordset needs
                    // no second lookup.
                    if (!Recordsets.TryGetValue(listRoots[i], out Files[i]))
                    {
                        cRetBuild.Add(listRoots[i] + " recordset does not exist");
                        goto err;
                    }
                }
            }
            // 3. Config params
            if (ConfigFile.Length > 0 && ConfigFile.Contains(":\\"))
            {
                // A ConfigFile containing ":\" is taken as a full drive path and used as given;
                // only its existence is checked before loading.
                if (!File.Exists(ConfigFile))
                {
                    cRetBuild.Add(ConfigFile + " does not exist");
                    goto err;
                }
                else
                {
                    Config = new XmlDocument();
                    // XmlDocument.Load throws on a malformed file, and this method does not catch
                    // it, so that exception escapes instead of reaching the err label.
                    Config.Load(ConfigFile);
                }
            }
            else if (ConfigFile.Length > 0 && !ConfigFile.Contains(":\\"))
            {
                // Any other non-empty name is resolved against the parent of sFolder. For example,
                // sFolder ending in \app\work with "cfg.xml" gives \app\cfg.xml.
                ConfigFile = Path.Combine(new DirectoryInfo(sFolder).Parent.FullName, ConfigFile);
                if (!File.Exists(ConfigFile))
                {
                    cRetBuild.Add(ConfigFile + " does not exist");
                    goto err;
                }
                else
                {
                    Config = new XmlDocument();
                    Config.Load(ConfigFile);
                }
            }



            // 4. Build the Service
            build:
            docOut.LoadXml(XMLTemplates.ServiceBoot);
            // The recycling branch jumps back to the build label above, and LoadXml there replaces
            // the whole of docOut. Every pass therefore starts from a fresh ServiceBoot root, and
            // Output_n must be re-read here.
            Output_n = docOut.DocumentElement;
            // The counters are reset on every pass so that a recycled rebuild numbers its pages
            // from the new iPageInit instead of adding to the first pass.
            iServiceCount = 0;
            countDocInitPageObjs = 0;
            // p is the absolute index of the first page of the current service; it starts at
            // iPageInit and is advanced after each service.
            p = iPageInit;
            // CreateOGDLRef runs at the start of each pass, the recycled one included, before any
            // object line is parsed.
            CreateOGDLRef();



            // Services are laid out one after another. Each service numbers its pages from p, and
            // p moves past them at the end of the iteration.
            foreach (KeyValuePair<string, XmlDocument> kvp in Services)
            {
                // iServiceCount is 1 for whichever entry the dictionary enumerates first, and only
                // that entry fills the bootstrap header.
                iServiceCount = iServiceCount + 1;
                svTbl = kvp.Value;

                #region A.Docout update
                // Precondition: the template must contain ProcessInstr, Identifier and Structure
                // elements carrying the attributes written here, and the first service document
                // must contain a ProcessInstr element.
                if (iServiceCount == 1)
                {
                    //ByRef document bootstrap update
                    docOut.DocumentElement.Attributes.GetNamedItem("Creator").Value = sProcessName + iTransacID.ToString();
                    // Only the first service's ProcessInstr text reaches the output; the
                    // instructions of later services are not copied.
                    docOut.GetElementsByTagName("ProcessInstr").Item(0).InnerText = svTbl.GetElementsByTagName("ProcessInstr").Item(0).InnerText;
                    XmlAttributeCollection xAttributes = docOut.GetElementsByTagName("Identifier").Item(0).Attributes;
                    xAttributes.GetNamedItem("ServiceName").Value = sSerName;
                    // The "s" format writes local time as yyyy-MM-ddTHH:mm:ss without a zone.
                    xAttributes.GetNamedItem("LastUpdate").Value = DateTime.Now.ToString("s");
                    xAttributes.GetNamedItem("ServiceVersion").Value = iVersion.ToString();
                    // PageInit takes iGoToPage. The recycling branch shifts iGoToPage before
                    // jumping back, so the rebuilt header carries the shifted value.
                    docOut.GetElementsByTagName("Structure").Item(0).Attributes["PageInit"].Value = iGoToPage.ToString();
                }
                #endregion

                // 1. Check Updates
                #region 1.update phase
                string[,] Updates;      // update table (file root, mode, record key, step, nb steps, padding, update index)
                // The Update elements are classified in document order. The first Mode 1 or 2 sets
                // FlagOneToAll, and any further Mode 1 or 2 adds FlagOneToMany. A Mode 3 with no
                // earlier Mode 1 or 2 sets FlagManyToOne and FlagOneToAll together. Mode 3 after
                // Mode 1 or 2, Mode 1 or 2 after Mode 3, and two Mode 3 entries all abort the
                // build.
                bool FlagOneToAll = false;
                bool FlagOneToMany = false;
                bool FlagManyToOne = false;
                // x only collects the rows of Mode 1 and 2 entries; nothing reads it afterwards.
                List<int> x = new List<int>();
                // r1 is the row of the driving Update, the first Mode 1, 2 or 3 entry. r2 is that
                // entry's root position in listRoots, and it stays 0 when no root name matches.
                int r1 = 0;
                int r2 = 0;
                // GetElementsByTagName searches the whole service document, so Update elements
                // count wherever they are nested.
                NL_Ret = svTbl.GetElementsByTagName("Update");
                // The table has one row per Update element and seven columns, and any attribute
                // that is absent leaves its cell null.
                Updates = new string[NL_Ret.Count, 7];


                for (i = 0; i < NL_Ret.Count; i++)
                {
                    // The seven attributes fill columns 0 to 6. The build reads the root, mode,
                    // record key, step, step count and padding columns; the UpdateIndex column is
                    // only stored.
                    if ((object)NL_Ret.Item(i).Attributes.GetNamedItem("FileRoot") != null)
                    {
                        Updates[i, 0] = NL_Ret.Item(i).Attributes.GetNamedItem("FileRoot").Value;
                    }
                    if ((object)NL_Ret.Item(i).Attributes.GetNamedItem("Mode") != null)
                    {
                        Updates[i, 1] = NL_Ret.Item(i).Attributes.GetNamedItem("Mode").Value;
                    }
                    if ((object)NL_Ret.Item(i).Attributes.GetNamedItem("RecordKey") != null)
                    {
                        Updates[i, 2] = NL_Ret.Item(i).Attributes.GetNamedItem("RecordKey").Value;
                    }
                    if ((object)NL_Ret.Item(i).Attributes.GetNamedItem("Step") != null)
                    {
                        Updates[i, 3] = NL_Ret.Item(i).Attributes.GetNamedItem("Step").Value;
                    }
                    if ((object)NL_Ret.Item(i).Attributes.GetNamedItem("NbSteps") != null)
                    {
                        Updates[i, 4] = NL_Ret.Item(i).Attributes.GetNamedItem("NbSteps").Value;
                    }
                    if ((object)NL_Ret.Item(i).Attributes.GetNamedItem("Padding") != null)
                    {
                        Updates[i, 5] = NL_Ret.Item(i).Attributes.GetNamedItem("Padding").Value;
                    }
                    if ((object)NL_Ret.Item(i).Attributes.GetNamedItem("UpdateIndex") != null)
                    {
                        Updates[i, 6] = NL_Ret.Item(i).Attributes.GetNamedItem("UpdateIndex").Value;
                    }

                    // Convert.ToInt32 turns a null Mode into 0, so an Update without Mode, like
                    // one with Mode "0", matches no case and leaves the flags alone. Such entries
                    // still serve the one-to-many layout, where Mode "0" means a single-record
                    // lookup. A non-numeric Mode throws FormatException.
                    switch (Convert.ToInt32(Updates[i, 1]))
                    {
                        case 1:
                        case 2:


                            //one-to-all
                            if (FlagManyToOne)
                            {
                                // KeyValuePair.ToString gives "[key, value]", so the message shows
                                // the service key and the document's type name.
                                cRetBuild.Add(kvp.ToString() + " has invalid update structure");
                                goto err;
                            }
                            else if (!FlagManyToOne & !FlagOneToAll)
                            {
                                // The first Mode 1 or 2 entry becomes the driver. Its row index
                                // and root position steer every table layout that follows.
                                FlagOneToAll = true;
                                r1 = i;
                                x.Add(i);

                                // A linear search by root name finds r2; the first match wins.
                                for (m = 0; m < listRoots.Count; m++)
                                {
                                    if (listRoots[m].ToString() == Updates[i, 0])
                                    {
                                        r2 = m;
                                        break;
                                    }
                                }
                            }
                            else if (!FlagManyToOne & FlagOneToAll)
                            {
                                // Once a driver exists, each extra Mode 1 or 2 entry switches the
                                // service to the single-page one-to-many layout, and r1 stays on
                                // the first entry.
                                FlagOneToMany = true;
                                x.Add(i);
                            }
                            break;

                        case 3:

                            //many-to-one
                            if (!FlagOneToAll)
                            {
                                // Mode 3 also sets FlagOneToAll so the build takes the table
                                // branch, where Updates[r1, 1] equal to "3" then selects the
                                // grouping layout.
                                FlagManyToOne = true;
                                FlagOneToAll = true;
                                r1 = i;
                                for (m = 0; m < listRoots.Count; m++)
                                {
                                    if (listRoots[m].ToString() == Updates[i, 0])
                                    {
                                        r2 = m;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // A Mode 3 arriving after any driver, including a second Mode 3,
                                // cannot be combined with it and aborts the build.
                                cRetBuild.Add(kvp.ToString() + " has invalid update structure");
                                goto err;
                            }
                            break;
                    }

                }


                #endregion

                // 2. Build
                #region 2. build phase
                if (!FlagOneToAll)
                {
                    // With no driving Update, each Page element of the service becomes one output
                    // page in document order. The indices run p, p + 1 and so on.
                    NdList = svTbl.GetElementsByTagName("Page");

                    for (i = 0; i < NdList.Count; i++)
                    {
                        Page = docOut.CreateElement("Page");
                        // The page name joins the service name and the absolute index: "Menu" at
                        // index 12 gives "Menu12".
                        Page.SetAttribute("PageName", sSerName + (i + p));
                        Page.SetAttribute("PageIndex", (i + p).ToString());
                        // Plain pages get an empty Priority; only table layouts compute one.
                        Page.SetAttribute("Priority", "");
                        Output_n.AppendChild(Page);

                        XmlElement TmpPage = (XmlElement)NdList.Item(i);

                        // k counts the objects actually appended to this page. It becomes each
                        // object's position in its prefix and, at the end, the page's
                        // NumberOfObjects.
                        k = 0;
                        // Only Object elements nested under this Page element are read here,
                        // unlike the table layouts, which read every Object in the service.
                        NL_Ret = TmpPage.GetElementsByTagName("Object");

                        //Cycling through Page Objects
                        for (l = 0; l < NL_Ret.Count; l++)
                        {

                            // GetIdentifier and GetFieldTable both take the line by ref, so the
                            // later GOTO test reads oneL as those calls leave it.
                            string oneL = NL_Ret.Item(l).InnerText;
                            string cIdentifier = GetIdentifier(ref oneL);
                            // sTrim is the object's field table. Some fields are addressed by
                            // fixed position (4, 10, 11, 12, 14 to 17) and the rest by name
                            // through GetFieldPosition with the identifier.
                            string[] sTrim = GetFieldTable(ref oneL);
                            // Both indexes stay -1 for objects without FileRoot; only bound
                            // objects use them.
                            int iFileRoot_index = -1;
                            int iUpdates_index = -1;
                            string cFileRoot = "";
                            string sPageName = "";
                            XmlAttributeCollection xAttributes = NL_Ret.Item(l).Attributes;

                            //Fileroot
                            if ((object)xAttributes["FileRoot"] != null)
                            {
                                cFileRoot = xAttributes["FileRoot"].Value;
                                // The object's root name is located in listRoots to find which
                                // Files entry holds its rows.
                                for (j = 0; j < listRoots.Count; j++)
                                {
                                    if (listRoots[j].ToString() == cFileRoot)
                                    {
                                        iFileRoot_index = j;
                                        break;
                                    }
                                }
                                // Precondition for a bound object: an Update with the same
                                // FileRoot must exist. That entry's RecordKey column names the row
                                // attribute compared with RecordID in the lookup below.
                                for (j = 0; j <= Updates.GetUpperBound(0); j++)
                                {
                                    if (Updates[j, 0] == cFileRoot)
                                    {
                                        iUpdates_index = j;
                                        break;
                                    }
                                }
                            }

                            //PageName
                            if (xAttributes["PageName"] != null)
                            {
                                sPageName = xAttributes["PageName"].Value;
                                // A plain PageName on a GOTO object holds a page number relative
                                // to the service and is shifted by p: a stored "2" with p at 10
                                // becomes "12". A "$" value is written literally without the "$".
                                // A "#" value is left to the attribute loop below.
                                if (!(sPageName.StartsWith("$") | sPageName.StartsWith("#")) && oneL.Contains("GOTO"))
                                {
                                    sTrim[GetFieldPosition(cIdentifier, "PageName")] = Convert.ToString(Convert.ToInt32(sTrim[GetFieldPosition(cIdentifier, "PageName")]) + p);
                                }
                                else if (sPageName.StartsWith("$") && oneL.Contains("GOTO"))
                                {
                                    sTrim[GetFieldPosition(cIdentifier, "PageName")] = sPageName.SubstringAfter("$");
                                }
                            }

                            //RecordID
                            string strRecID = "";
                            // RecordID picks the row of the object's recordset whose key attribute
                            // equals it; without it the key is compared with "".
                            if (xAttributes["RecordID"] != null)
                            {
                                strRecID = xAttributes["RecordID"].Value;
                            }

                            //Other attributes
                            for (j = 0; j < xAttributes.Count; j++)
                            {
                                // All attributes are visited, PageName included. FileRoot,
                                // RecordID and AltObjID are structural and never copied into
                                // fields, and "$" values were settled above.
                                att = (XmlAttribute)xAttributes.Item(j);
                                string sName = att.Name;
                                string sValue = att.Value;
                                if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && !(sValue.StartsWith("$") | sValue.StartsWith("#")))
                                {

                                    // For a bound object, each remaining attribute value names a
                                    // row column. For example, Caption="title" with RecordID="7"
                                    // copies the title of the row whose key equals "7" into the
                                    // Caption field.
                                    if (cFileRoot != "Internal" && cFileRoot.Length > 0)
                                    {
                                        NdList_n = Files[iFileRoot_index].GetElementsByTagName(fieldsep);
                                        // An empty recordset clears field 12 and breaks out of the
                                        // attribute loop, so later '#' or Internal attributes of
                                        // this object are not applied.
                                        if (NdList_n.Count == 0)
                                        {
                                            sTrim[12] = "0";
                                            break;
                                        }
                                        bool sValueIsFound = false;
                                        for (n = 0; n < NdList_n.Count; n++)
                                        {
                                            // The first row with the right key that also has the
                                            // named column wins. A row with the key but without
                                            // that column is passed over and the search goes on.
                                            if (NdList_n.Item(n).Attributes[Updates[iUpdates_index, 2]].Value == strRecID && (object)NdList_n.Item(n).Attributes[sValue] != null)
                                            {
                                                sValueIsFound = true;
                                                int fieldPos = GetFieldPosition(cIdentifier, sName);
                                                string curAttsValue = NdList_n.Item(n).Attributes[sValue].Value;
                                                // Captions are made single-line and cut to
                                                // MAX_LENGTH characters: "a\nb" becomes "a b".
                                                if (sName == "Caption")
                                                {
                                                    curAttsValue = curAttsValue.Replace("\n", " ");
                                                    if (curAttsValue.Length > MAX_LENGTH)
                                                    {
                                                        curAttsValue = curAttsValue.Substring(0, MAX_LENGTH);
                                                    }
                                                }

                                                sTrim[GetFieldPosition(cIdentifier, sName)] = curAttsValue;

                                                break;
                                            }
                                        }
                                        // One unresolved attribute is enough to clear field 12,
                                        // which the emission test then reads for every identifier
                                        // other than PAGE, TEXT_PAD and LOAD.
                                        if (!sValueIsFound)
                                        {
                                            sTrim[12] = "0";
                                        }
                                    }
                                    else
                                    {
                                        // Objects whose root is "Internal" take computed values:
                                        // "SenderPage" gives iSenderPage, and "PageIndex" gives
                                        // this page's absolute index i + p. Other names leave the
                                        // field as written.
                                        if (cFileRoot == "Internal" && iTransacID != 998)
                                        {
                                            switch (sValue)
                                            {
                                                case "SenderPage":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = iSenderPage.ToString();
                                                    break;
                                                case "PageIndex":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = (i + p).ToString();
                                                    break;
                                            }
                                        }
                                        else if (cFileRoot == "Internal" && iTransacID == 998)
                                        {
                                            // With iTransacID equal to 998, each Internal
                                            // attribute's field is blanked instead of computed.
                                            sTrim[GetFieldPosition(cIdentifier, sName)] = "";
                                        }
                                    }

                                }
                                else if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && sValue.StartsWith("#") == true)
                                {
                                    // A '#' value is looked up with GetConfigParams using the text
                                    // after '#' and the attribute name; any message it produces
                                    // lands in cRetBuild.
                                    sTrim[GetFieldPosition(cIdentifier, sName)] = GetConfigParams(ref Config, sValue.SubstringAfter("#"), sName, ref cRetBuild);
                                }

                            }

                            // PICTURE objects read the path in field 17 and settle fields 14 to
                            // 16. When field 10 or 11 is "0", those fields are also completed from
                            // the picture.
                            if (cIdentifier == "PICTURE")
                            {
                                string imgUri = sTrim[17];
                                if (imgUri.Length > 0)
                                {
                                    if (sTrim[10] == "0" || sTrim[11] == "0")
                                    {
                                        // GetPictureParams must return at least three
                                        // space-separated parts. Part 0 goes to field 15 and fills
                                        // field 10 if that is "0", part 1 goes to field 14 and
                                        // fills field 11 likewise, and part 2 goes to field 16.
                                        var imgAttributes = GetPictureParams(sFolder, imgUri, ref cRetBuild).Split(' ');
                                        sTrim[15] = imgAttributes[0];
                                        sTrim[14] = imgAttributes[1];
                                        sTrim[16] = imgAttributes[2];
                                        if (sTrim[10] == "0") { sTrim[10] = imgAttributes[0]; }
                                        if (sTrim[11] == "0") { sTrim[11] = imgAttributes[1]; }
                                    }
                                    else
                                    {
                                        // When fields 10 and 11 are both already set, the picture
                                        // is not read and fields 14 to 16 are simply "1".
                                        sTrim[15] = "1";
                                        sTrim[14] = "1";
                                        sTrim[16] = "1";
                                    }
                                }
                                else
                                {
                                    // An empty path sets fields 14 to 16 to "0" and makes no
                                    // GetPictureParams call.
                                    sTrim[15] = "0";
                                    sTrim[14] = "0";
                                    sTrim[16] = "0";
                                }
                            }

                            // PAGE, TEXT_PAD and LOAD objects are always kept, as is every object
                            // when iTransacID is above 997. Any other object is kept only when
                            // field 12 is "1", so a failed record lookup drops it.
                            if (cIdentifier == "PAGE" || cIdentifier == "TEXT_PAD" || cIdentifier == "LOAD" || iTransacID > 997 || sTrim[12] == "1")
                            {
                                oneL = "";
                                // The line is rebuilt from field 1 onward, each field preceded by
                                // "*", so field 0 from the parsed table never reaches the output.
                                for (int kl = 1; kl <= sTrim.GetUpperBound(0); kl++)
                                {
                                    oneL = oneL + "*" + sTrim[kl];
                                }
                                // The prefix is "page,k,". Fields "A" and "B" on page 12 as the
                                // first kept object give "12,0,*A*B".
                                oneL = i + p + "," + k + "," + oneL;
                                var Object_n = docOut.CreateElement("Object");
                                Page.AppendChild(Object_n);
                                Object_n.InnerText = oneL;
                                k = k + 1;
                            }
                        }

                        // The page's NumberOfObjects takes k, which counts only the objects kept,
                        // not the Object elements read.
                        att = PageAttr.CreateAttribute("NumberOfObjects");
                        att.Value = k.ToString();
                        Page.Attributes.SetNamedItem(att);
                        // Every appended page counts once, whether or not it received any objects.
                        countDocInitPageObjs = countDocInitPageObjs + 1;

                    }
                }
                else
                {

                    // Without FlagOneToMany, the single driving Update at r1 decides how the page
                    // set is generated.
                    if (!FlagOneToMany) // table
                    {

                        // Mode 1 and 2 split the records into pages of NbSteps records each, with
                        // Padding as an optional target count.
                        if (Updates[r1, 1] == "1" | Updates[r1, 1] == "2")
                        {
                            // Any RecordKey other than "step" gives fixed-size pages. Mode 2 with
                            // "step" packs records by their own step sizes in the branch further
                            // down.
                            if (Updates[r1, 2] != "step") //Means plus sign or attribute value counters
                            {
                                // iColumnCount_n is the number of records shown and iRecordCount_n
                                // the number of pages they fill. iRecordStart_n carries the
                                // 1-based number of the record last written by a repeated object.
                                int iColumnCount_n = 0;
                                int iPageCounter_n = 0;
                                int iRecordCount_n = 0;
                                int iRecordStart_n = 0;

                                // Padding, when non-zero, is a target count. With 7 rows, NbSteps
                                // 3 and Padding 9, all 7 records are shown on ceil(7/3) = 3 pages,
                                // and the missing slots are padded later.
                                if (Convert.ToInt32(Updates[r1, 5]) >= Files[r2].GetElementsByTagName(fieldsep).Count & Updates[r1, 5] != "0")
                                {
                                    iColumnCount_n = Files[r2].GetElementsByTagName(fieldsep).Count;
                                    iPageCounter_n = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(Convert.ToInt32(Updates[r1, 5]) / Convert.ToDouble(Convert.ToInt32(Updates[r1, 4])))));
                                    iRecordCount_n = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(iColumnCount_n / Convert.ToDouble(Convert.ToInt32(Updates[r1, 4])))));
                                }
                                else if (Convert.ToInt32(Updates[r1, 5]) < Files[r2].GetElementsByTagName(fieldsep).Count & Updates[r1, 5] != "0")
                                {
                                    // A Padding below the row count caps the records shown. With 7
                                    // rows, Padding 5 and NbSteps 3, only the first 5 rows appear,
                                    // on ceil(5/3) = 2 pages.
                                    iColumnCount_n = Convert.ToInt32(Updates[r1, 5]);
                                    iPageCounter_n = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(Convert.ToInt32(Updates[r1, 5]) / Convert.ToDouble(Convert.ToInt32(Updates[r1, 4])))));
                                    iRecordCount_n = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(iColumnCount_n / Convert.ToDouble(Convert.ToInt32(Updates[r1, 4])))));
                                }
                                else
                                {
                                    // Padding "0" shows every row. With 7 rows and NbSteps 3 there
                                    // are 3 pages, and at least one page is produced even for an
                                    // empty recordset.
                                    iColumnCount_n = Files[r2].GetElementsByTagName(fieldsep).Count;
                                    iPageCounter_n = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(iColumnCount_n / Convert.ToDouble(Convert.ToInt32(Updates[r1, 4])))));
                                    iPageCounter_n = iPageCounter_n > 0 ? iPageCounter_n : 1;
                                    iRecordCount_n = iPageCounter_n;
                                }

                                // x1_n counts objects bound to the driving root that carry
                                // AltObjID, the ones repeated per record. x4 counts bound objects
                                // without it.
                                int x1_n = 0;
                                int x4 = 0;



                                // Table layouts take every Object in the service document,
                                // whatever Page element holds it, and lay the full set out again
                                // on each generated page.
                                NdList = svTbl.GetElementsByTagName("Object");
                                // oneL1[i] holds the alternate line used for odd records of object
                                // i; it stays null for objects that are not repeated.
                                string[] oneL1 = new string[NdList.Count];

                                for (i = 0; i < NdList.Count; i++)
                                {
                                    XmlNode oneN = NdList.Item(i);
                                    if ((object)oneN.Attributes["FileRoot"] != null)
                                    {
                                        // The alternate is the first object line containing
                                        // ",AltObjID,**". For AltObjID "5", an object whose own
                                        // line contains ",5,**" is its own alternate, and
                                        // otherwise the first object in the service whose line
                                        // contains it is used.
                                        if (oneN.Attributes["FileRoot"].Value == Updates[r1, 0] && (object)oneN.Attributes.GetNamedItem("AltObjID") != null)
                                        {
                                            x1_n = x1_n + 1;
                                            string toFind = oneN.Attributes.GetNamedItem("AltObjID").Value;
                                            if (oneN.InnerText.Contains("," + toFind + ",**"))
                                            {
                                                oneL1[i] = oneN.InnerText;
                                            }
                                            else
                                            {
                                                for (int n1 = 0; n1 < NdList.Count; n1++)
                                                {
                                                    if (NdList.Item(n1).InnerText.Contains("," + toFind + ",**"))
                                                    {
                                                        oneL1[i] = NdList.Item(n1).InnerText;
                                                        break;
                                                    }
                                                }
                                            }

                                        }

                                        // Bound objects without AltObjID match neither flag below
                                        // and so are never written on these pages, but they are
                                        // counted here.
                                        if (oneN.Attributes.GetNamedItem("FileRoot").Value == Updates[r1, 0] && (object)oneN.Attributes.GetNamedItem("AltObjID") == null)
                                        {
                                            x4 = x4 + 1;
                                        }
                                    }
                                }

                                // x2 is the count of objects not bound to the driving root. Only
                                // the first NumberOfObjects estimate of grace pages uses it.
                                int x2 = NdList.Count - x1_n - x4;
                                // iIndex0_n is the remainder that marks the first record of a
                                // page. With NbSteps "1" every record opens a page and the
                                // remainder is 0; otherwise records 1, 4, 7 open pages when
                                // NbSteps is 3.
                                int iIndex0_n = Convert.ToInt32(Updates[r1, 4] == "1" ? 0 : 1);

                                // The loop covers every record, plus one pass when an empty
                                // recordset still needs its single page.
                                for (int cRow = 0; cRow < Math.Max(iColumnCount_n, 1); cRow++)
                                {
                                    // Only records that open a page produce one. With NbSteps 3,
                                    // records 1, 4 and 7 give pages 1, 2 and 3 through record / 3
                                    // + 1, and the records in between are written by the repeated
                                    // objects of their page.
                                    int iRecord_n = cRow + 1;
                                    if (iRecord_n % Convert.ToInt32(Updates[r1, 4]) == iIndex0_n)
                                    {
                                        int iUpdatePage_n = iRecord_n / Convert.ToInt32(Updates[r1, 4]) + iIndex0_n;
                                        // The page number within the service becomes an absolute
                                        // index: page 2 with p at 10 is index 11.
                                        int PgIndex_n = iUpdatePage_n + p - 1;
                                        // Next and Previous stop at the ends instead of wrapping.
                                        // With 3 pages from p 10, page 1 has Next 11 and Previous
                                        // 10, and page 3 has Next 12 and Previous 11.
                                        int nxt_n = Convert.ToInt32(iUpdatePage_n == iRecordCount_n ? PgIndex_n : PgIndex_n + 1);
                                        int prv_n = Convert.ToInt32(iUpdatePage_n == 1 ? PgIndex_n : PgIndex_n - 1);
                                        // These four 0 or 1 flags feed the Internal attributes
                                        // IsLastPage, NotLastPage, IsFirstPage and NotFirstPage;
                                        // last means the final record page, so grace pages are not
                                        // counted.
                                        int isl_n = Convert.ToInt32(iUpdatePage_n == iRecordCount_n ? 1 : 0);
                                        int nlp_n = Convert.ToInt32(!(iUpdatePage_n == iRecordCount_n) ? 1 : 0);
                                        int isf_n = Convert.ToInt32(iUpdatePage_n == 1 ? 1 : 0);
                                        int nfp_n = Convert.ToInt32(!(iUpdatePage_n == 1) ? 1 : 0);

                                        Page = docOut.CreateElement("Page");
                                        Page.SetAttribute("PageName", sSerName + PgIndex_n);
                                        Page.SetAttribute("PageIndex", PgIndex_n.ToString());
                                        // Priority spreads the pages over the values 0 to 3: with
                                        // 3 pages the values are floor(0/3) = 0, floor(4/3) = 1
                                        // and floor(8/3) = 2.
                                        Page.SetAttribute("Priority", Math.Floor(Convert.ToDouble((iUpdatePage_n - 1) * 4) / iRecordCount_n).ToString());
                                        Output_n.AppendChild(Page);

                                        k = 0;

                                        // Each object of the service is written again on this
                                        // page, in document order.
                                        for (j = 0; j < NdList.Count; j++)
                                        {
                                            XmlAttributeCollection xAttributes = NdList.Item(j).Attributes;
                                            // flg1 marks objects that belong to no root or to
                                            // another root; they are written once per page. flg2
                                            // marks repeated objects of the driving root, which
                                            // are written once per record on the page.
                                            bool flg1 = false;
                                            bool flg2 = false;

                                            if ((object)xAttributes["FileRoot"] != null)
                                            {
                                                if (xAttributes["FileRoot"].Value != Updates[r1, 0])
                                                {
                                                    flg1 = true;
                                                }
                                                else
                                                {
                                                    if ((object)xAttributes["AltObjID"] != null)
                                                    {
                                                        flg2 = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                flg1 = true;
                                            }

                                            if (flg1)
                                            {
                                                // Objects written once per page resolve their fields
                                                // as on plain pages. A numeric PageName is not
                                                // shifted by p here; only a "$" value is replaced.
                                                string oneL = NdList.Item(j).InnerText;
                                                string[] sTrim = GetFieldTable(ref oneL);
                                                int iFileRoot_index = -1;
                                                int iUpdates_index = -1;
                                                string cFileRoot = "";
                                                string sPageName = "";

                                                if ((object)xAttributes["FileRoot"] != null)
                                                {
                                                    cFileRoot = xAttributes["FileRoot"].Value;
                                                    for (l = 0; l < listRoots.Count; l++)
                                                    {
                                                        if (listRoots[l].ToString() == cFileRoot)
                                                        {
                                                            iFileRoot_index = l;
                                                            break;
                                                        }
                                                    }
                                                    for (l = 0; l <= Updates.GetUpperBound(0); l++)
                                                    {
                                                        if (Updates[l, 0] == cFileRoot)
                                                        {
                                                            iUpdates_index = l;
                                                            break;
                                                        }
                                                    }

                                                }

                                                if ((object)xAttributes["PageName"] != null)
                                                {
                                                    sPageName = xAttributes["PageName"].Value;
                                                }

                                                // Here the identifier is cut from the raw line with
                                                // SubstringAfter("**") and then SubstringBefore("*")
                                                // rather than taken from GetIdentifier, and
                                                // GetFieldPosition resolves fields by that text.
                                                string oneL2 = oneL.SubstringAfter("**").SubstringBefore("*");
                                                if (sPageName.StartsWith("$") & oneL.Contains("GOTO"))
                                                {
                                                    sTrim[GetFieldPosition(oneL2, "PageName")] = sPageName.SubstringAfter("$");
                                                }

                                                string strRecID = "";

                                                if ((object)xAttributes["RecordID"] != null)
                                                {
                                                    strRecID = NdList.Item(j).Attributes.GetNamedItem("RecordID").Value;
                                                }


                                                for (l = 0; l < NdList.Item(j).Attributes.Count; l++)
                                                {
                                                    att = (XmlAttribute)NdList.Item(j).Attributes.Item(l);
                                                    string sName = att.Name;
                                                    string sValue = att.Value;
                                                    if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && !(sValue.StartsWith("$") | sValue.StartsWith("#")))
                                                    {
                                                        // A bound object of another root reads one fixed
                                                        // record through RecordID. It needs an Update entry
                                                        // for its root, and an empty recordset or missing
                                                        // value clears field 12 as on plain pages.
                                                        if (cFileRoot != "Internal" && cFileRoot.Length > 0)
                                                        {
                                                            NdList_n = Files[iFileRoot_index].GetElementsByTagName(fieldsep);
                                                            if (NdList_n.Count == 0)
                                                            {
                                                                sTrim[12] = "0";
                                                                break;
                                                            }
                                                            bool sValueIsFound = false;
                                                            for (i = 0; i < NdList_n.Count; i++)
                                                            {
                                                                if (NdList_n.Item(i).Attributes[Updates[iUpdates_index, 2]].Value == strRecID && (object)NdList_n.Item(i).Attributes[sValue] != null)
                                                                {
                                                                    sValueIsFound = true;
                                                                    string curAttsValue = NdList_n.Item(i).Attributes[sValue].Value;
                                                                    if (sName == "Caption")
                                                                    {
                                                                        curAttsValue = curAttsValue.Replace("\n", " ");
                                                                        if (curAttsValue.Length > MAX_LENGTH)
                                                                        {
                                                                            curAttsValue = curAttsValue.Substring(0, MAX_LENGTH);
                                                                        }
                                                                    }

                                                                    sTrim[GetFieldPosition(oneL2, sName)] = curAttsValue;
                                                                    break;
                                                                }
                                                            }
                                                            if (!sValueIsFound)
                                                            {
                                                                sTrim[12] = "0";
                                                            }

                                                        }
                                                        else
                                                        {
                                                            // Internal names are matched on length, then first
                                                            // character, then the full string; any other name
                                                            // leaves the field untouched. Counters here are per
                                                            // page: the same object shows PageNumber 1, 2, 3 on
                                                            // successive pages.
                                                            if (cFileRoot == "Internal" & iTransacID != 998)
                                                            {
                                                                if (sValue != null)
                                                                {
                                                                    switch (sValue.Length)
                                                                    {

                                                                        case 10:
                                                                            switch (sValue[0])
                                                                            {
                                                                                case 'S':

                                                                                    switch (sValue)
                                                                                    {
                                                                                        case "SenderPage":

                                                                                            sTrim[GetFieldPosition(oneL2, sName)] = iSenderPage.ToString();
                                                                                            break;
                                                                                    }
                                                                                    break;
                                                                                case 'P':

                                                                                    switch (sValue)
                                                                                    {
                                                                                        case "PageNumber":

                                                                                            // PageNumber is the 1-based page within this
                                                                                            // service, whereas PageIndex further down is the
                                                                                            // absolute index that includes p.
                                                                                            sTrim[GetFieldPosition(oneL2, sName)] = iUpdatePage_n.ToString();
                                                                                            break;
                                                                                    }
                                                                                    break;
                                                                                case 'I':

                                                                                    switch (sValue)
                                                                                    {
                                                                                        case "IsLastPage":

                                                                                            sTrim[GetFieldPosition(oneL2, sName)] = isl_n.ToString();
                                                                                            break;
                                                                                    }
                                                                                    break;
                                                                            }
                                                                            break;
                                                                        case 9:
                                                                            switch (sValue[0])
                                                                            {
                                                                                case 'N':

                                                                                    switch (sValue)
                                                                                    {
                                                                                        case "NbRecords":

                                                                                            // NbRecords reports the records shown, so with a
                                                                                            // Padding below the row count it is the Padding
                                                                                            // value, not the recordset size.
                                                                                            sTrim[GetFieldPosition(oneL2, sName)] = iColumnCount_n.ToString();
                                                                                            break;
                                                                                    }
                                                                                    break;

                                                                                case 'P':

                                                                                    switch (sValue)
                                                                                    {
                                                                                        case "PageIndex":

                                                                                            sTrim[GetFieldPosition(oneL2, sName)] = PgIndex_n.ToString();
                                                                                            break;
                                                                                    }
                                                                                    break;
                                                                            }
                                                                            break;
                                                                        case 11:
                                                                            switch (sValue[0])
                                                                            {
                                                                                case 'I':

                                                                                    switch (sValue)
                                                                                    {
                                                                                        case "IsFirstPage":

                                                                                            sTrim[GetFieldPosition(oneL2, sName)] = isf_n.ToString();
                                                                                            break;
                                                                                    }
                                                                                    break;
                                                                                case 'R':

                                                                                    switch (sValue)
                                                                                    {
                                                                                        case "RecordIndex":

                                                                                            // RecordIndex reads iRecordStart_n as the repeated
                                                                                            // objects last left it. An object placed after the
                                                                                            // repeated one reports the last record of this page;
                                                                                            // one placed before it reports the last record of
                                                                                            // the previous page, or 0 on the first.
                                                                                            sTrim[GetFieldPosition(oneL2, sName)] = iRecordStart_n.ToString();
                                                                                            break;
                                                                                    }
                                                                                    break;
                                                                                case 'N':

                                                                                    switch (sValue)
                                                                                    {
                                                                                        case "NotLastPage":

                                                                                            sTrim[GetFieldPosition(oneL2, sName)] = nlp_n.ToString();
                                                                                            break;
                                                                                    }
                                                                                    break;
                                                                            }
                                                                            break;
                                                                        case 7:
                                                                            switch (sValue)
                                                                            {
                                                                                case "NbPages":

                                                                                    // NbPages counts only pages that hold records; grace
                                                                                    // pages added for Padding are not included.
                                                                                    sTrim[GetFieldPosition(oneL2, sName)] = iRecordCount_n.ToString();
                                                                                    break;
                                                                            }
                                                                            break;
                                                                        case 4:
                                                                            switch (sValue)
                                                                            {
                                                                                case "Next":

                                                                                    sTrim[GetFieldPosition(oneL2, sName)] = nxt_n.ToString();
                                                                                    break;
                                                                            }
                                                                            break;
                                                                        case 8:
                                                                            switch (sValue)
                                                                            {
                                                                                case "Previous":

                                                                                    sTrim[GetFieldPosition(oneL2, sName)] = prv_n.ToString();
                                                                                    break;
                                                                            }
                                                                            break;
                                                                        case 12:
                                                                            switch (sValue)
                                                                            {
                                                                                case "NotFirstPage":

                                                                                    sTrim[GetFieldPosition(oneL2, sName)] = nfp_n.ToString();
                                                                                    break;
                                                                            }
                                                                            break;
                                                                    }
                                                                }
                                                            }
                                                            else if (cFileRoot == "Internal" & iTransacID == 998)
                                                            {
                                                                // With iTransacID 998, Internal fields are blanked
                                                                // here just as on plain pages.
                                                                sTrim[GetFieldPosition(oneL2, sName)] = "";
                                                            }
                                                        }
                                                    }
                                                    else if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && sValue.StartsWith("#") == true)
                                                    {
                                                        // '#' values resolve through the config document the
                                                        // same way on every layout.
                                                        sTrim[GetFieldPosition(oneL2, sName)] = GetConfigParams(ref Config, sValue.SubstringAfter("#"), sName, ref cRetBuild);
                                                    }
                                                }

                                                // The PICTURE check uses the identifier cut from the
                                                // line, matching the GetFieldPosition calls above.
                                                if (oneL2 == "PICTURE")
                                                {
                                                    string imgUri = sTrim[17];
                                                    if (imgUri.Length > 0)
                                                    {
                                                        if (sTrim[10] == "0" || sTrim[11] == "0")
                                                        {
                                                            var imgAttributes = GetPictureParams(sFolder, imgUri, ref cRetBuild).Split(' ');
                                                            sTrim[15] = imgAttributes[0];
                                                            sTrim[14] = imgAttributes[1];
                                                            sTrim[16] = imgAttributes[2];
                                                            if (sTrim[10] == "0") { sTrim[10] = imgAttributes[0]; }
                                                            if (sTrim[11] == "0") { sTrim[11] = imgAttributes[1]; }
                                                        }
                                                        else
                                                        {
                                                            sTrim[15] = "1";
                                                            sTrim[14] = "1";
                                                            sTrim[16] = "1";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sTrim[15] = "0";
                                                        sTrim[14] = "0";
                                                        sTrim[16] = "0";
                                                    }
                                                }

                                                // The emission test is the one plain pages use,
                                                // applied per page.
                                                if (oneL2 == "PAGE" || oneL2 == "TEXT_PAD" || oneL2 == "LOAD" || iTransacID > 997 || sTrim[12] == "1")
                                                {
                                                    oneL = "";
                                                    for (l = 1; l <= sTrim.GetUpperBound(0); l++)
                                                    {
                                                        oneL = oneL + "*" + sTrim[l];
                                                    }
                                                    // The prefix carries PgIndex_n, so the same object
                                                    // gets a different prefix on each generated page.
                                                    oneL = PgIndex_n.ToString() + "," + k + "," + oneL;
                                                    var Object_n = docOut.CreateElement("Object");
                                                    Page.AppendChild(Object_n);
                                                    Object_n.InnerText = oneL;
                                                    k = k + 1;
                                                }
                                            }
                                            else if (flg2)
                                            {
                                                // A repeated object is written once for each record
                                                // on this page, alternating between its own line and
                                                // the alternate line from oneL1.
                                                string oneL = NdList.Item(j).InnerText;
                                                string oneLAlt = oneL1[j];
                                                NdList_n = Files[r2].GetElementsByTagName(fieldsep);
                                                if (NdList_n.Count != 0)
                                                {
                                                    // x5 and x3 are the 0-based first and last records
                                                    // of this page. With 7 records and NbSteps 3, page 3
                                                    // covers x5 = 6 to x3 = min(7, 9) - 1 = 6, a single
                                                    // record.
                                                    int x3 = Convert.ToInt32(iColumnCount_n < iUpdatePage_n * Convert.ToInt32(Updates[r1, 4]) ? iColumnCount_n : iUpdatePage_n * Convert.ToInt32(Updates[r1, 4])) - 1;
                                                    int x5 = (iUpdatePage_n - 1) * Convert.ToInt32(Updates[r1, 4]);
                                                    for (i = x5; i <= x3; i++)
                                                    {
                                                        iRecordStart_n = i + 1;
                                                        // x6 is the record's slot on the page times the Step
                                                        // column: with Step 20, the three slots get offsets
                                                        // 0, 20 and 40.
                                                        int x6 = (i - x5) * Convert.ToInt32(Updates[r1, 3]);
                                                        string oneL0;
                                                        // Alternation follows the absolute record index, not
                                                        // the slot. With NbSteps 3, page 2 starts at record
                                                        // index 3 and so opens with the alternate line.
                                                        if (i % 2 == 0)
                                                        {
                                                            oneL0 = oneL;
                                                        }
                                                        else
                                                        {
                                                            oneL0 = oneLAlt;
                                                        }
                                                        // sTrim_pad is built from whichever line was chosen,
                                                        // while sTrim always comes from the object's own
                                                        // line and supplies the base index.
                                                        string[] sTrim_pad = GetFieldTable(ref oneL0);
                                                        string[] sTrim = GetFieldTable(ref oneL);
                                                        // The index field sits at position 8 for Mode 1 and
                                                        // 9 for Mode 2.
                                                        int iIndexPos = Convert.ToInt32(Updates[r1, 1] == "1" ? 6 : 7) + 2;
                                                        string cIdentifier = GetIdentifier(ref oneL);
                                                        // The object's own base is offset by x6. A base of
                                                        // 100 with Step 20 gives 100, 120 and 140 across one
                                                        // page, whichever line was chosen.
                                                        sTrim_pad[iIndexPos] = (x6 + Convert.ToInt32(sTrim[iIndexPos])).ToString();
                                                        string sPageName = "";
                                                        if ((object)xAttributes["PageName"] != null)
                                                        {
                                                            sPageName = xAttributes["PageName"].Value;
                                                        }
                                                        // Only a "$" PageName is applied to repeated
                                                        // records; numeric GOTO targets keep their written
                                                        // value.
                                                        if (sPageName.StartsWith("$") & oneL.Contains("GOTO"))
                                                        {
                                                            sTrim_pad[GetFieldPosition(cIdentifier, "PageName")] = sPageName.SubstringAfter("$");
                                                        }

                                                        for (l = 0; l < NdList.Item(j).Attributes.Count; l++)
                                                        {
                                                            att = (XmlAttribute)NdList.Item(j).Attributes.Item(l);
                                                            string sName = att.Name;
                                                            string sValue = att.Value;
                                                            // Each attribute value that names a column on record
                                                            // i is copied from that record. A '#' value goes to
                                                            // the config lookup, and other attributes leave the
                                                            // field as the line had it, so a missing column does
                                                            // not clear field 12 here.
                                                            if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && (object)NdList_n.Item(i).Attributes[sValue] != null)
                                                            {
                                                                string curAttsValue = NdList_n.Item(i).Attributes[sValue].Value;
                                                                if (sName == "Caption")
                                                                {
                                                                    curAttsValue = curAttsValue.Replace("\n", " ");
                                                                    if (curAttsValue.Length > MAX_LENGTH)
                                                                    {
                                                                        curAttsValue = curAttsValue.Substring(0, MAX_LENGTH);
                                                                    }
                                                                }

                                                                sTrim_pad[GetFieldPosition(cIdentifier, sName)] = curAttsValue;
                                                            }
                                                            else if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && sValue.StartsWith("#") == true)
                                                            {
                                                                sTrim_pad[GetFieldPosition(cIdentifier, sName)] = GetConfigParams(ref Config, sValue.SubstringAfter("#"), sName, ref cRetBuild);
                                                            }
                                                        }

                                                        // Pictures on repeated records are sized per record,
                                                        // since field 17 may have just been copied from the
                                                        // row.
                                                        if (cIdentifier == "PICTURE")
                                                        {
                                                            string imgUri = sTrim_pad[17];
                                                            if (imgUri.Length > 0)
                                                            {
                                                                if (sTrim_pad[10] == "0" || sTrim_pad[11] == "0")
                                                                {
                                                                    var imgAttributes = GetPictureParams(sFolder, imgUri, ref cRetBuild).Split(' ');
                                                                    sTrim_pad[15] = imgAttributes[0];
                                                                    sTrim_pad[14] = imgAttributes[1];
                                                                    sTrim_pad[16] = imgAttributes[2];
                                                                    if (sTrim_pad[10] == "0") { sTrim_pad[10] = imgAttributes[0]; }
                                                                    if (sTrim_pad[11] == "0") { sTrim_pad[11] = imgAttributes[1]; }
                                                                }
                                                                else
                                                                {
                                                                    sTrim_pad[15] = "1";
                                                                    sTrim_pad[14] = "1";
                                                                    sTrim_pad[16] = "1";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                sTrim_pad[15] = "0";
                                                                sTrim_pad[14] = "0";
                                                                sTrim_pad[16] = "0";
                                                            }
                                                        }


                                                        // Repeated records face the same emission test, with
                                                        // field 12 taken from the chosen line or from the
                                                        // row.
                                                        if (cIdentifier == "PAGE" || cIdentifier == "TEXT_PAD" || cIdentifier == "LOAD" || iTransacID > 997 || sTrim_pad[12] == "1")
                                                        {
                                                            oneL0 = "";
                                                            for (l = 1; l <= sTrim_pad.GetUpperBound(0); l++)
                                                            {
                                                                oneL0 = oneL0 + "*" + sTrim_pad[l];
                                                            }
                                                            oneL0 = PgIndex_n.ToString() + "," + k + "," + oneL0;
                                                            var Object_n = docOut.CreateElement("Object");
                                                            Page.AppendChild(Object_n);
                                                            Object_n.InnerText = oneL0;
                                                            k = k + 1;
                                                        }

                                                    }
                                                    // When Padding asks for more slots than records
                                                    // exist, the last record page is filled with blank
                                                    // slots up to the end of the page or to Padding,
                                                    // whichever comes first.
                                                    if (x3 < Convert.ToInt32(Updates[r1, 5]) - 1) //padding
                                                    {
                                                        // x7 is the last slot to fill. With 7 records,
                                                        // NbSteps 3 and Padding 9, page 3 has x3 = 6 and x7
                                                        // = 8, so slots 7 and 8 are padded.
                                                        int x7 = Convert.ToInt32(Convert.ToInt32(Updates[r1, 5]) > iUpdatePage_n * Convert.ToInt32(Updates[r1, 4]) ? iUpdatePage_n * Convert.ToInt32(Updates[r1, 4]) - 1 : Convert.ToInt32(Updates[r1, 5]) - 1);
                                                        for (i = x3 + 1; i <= x7; i++)
                                                        {
                                                            iRecordStart_n = i + 1;
                                                            int x6 = (i - x5) * Convert.ToInt32(Updates[r1, 3]);
                                                            string oneL0;
                                                            if (i % 2 == 0)
                                                            {
                                                                oneL0 = oneL;
                                                            }
                                                            else
                                                            {
                                                                oneL0 = oneLAlt;
                                                            }
                                                            string[] sTrim_pad = GetFieldTable(ref oneL0);
                                                            string[] sTrim = GetFieldTable(ref oneL);
                                                            int iIndexPos = Convert.ToInt32(Updates[r1, 1] == "1" ? 6 : 7) + 2;
                                                            string cIdentifier = GetIdentifier(ref oneL);
                                                            sTrim_pad[iIndexPos] = (x6 + Convert.ToInt32(sTrim[iIndexPos])).ToString();
                                                            // Padded slots keep the template layout and index
                                                            // offset but get field 12 "0" and Action "NONE".
                                                            // They skip the emission test and are always
                                                            // appended.
                                                            sTrim_pad[12] = "0";
                                                            sTrim_pad[GetFieldPosition(cIdentifier, "Action")] = "NONE";
                                                            oneL0 = "";
                                                            for (l = 1; l <= sTrim_pad.GetUpperBound(0); l++)
                                                            {
                                                                oneL0 = oneL0 + "*" + sTrim_pad[l];
                                                            }
                                                            oneL0 = PgIndex_n.ToString() + "," + k + "," + oneL0;
                                                            var Object_n = docOut.CreateElement("Object");
                                                            Page.AppendChild(Object_n);
                                                            Object_n.InnerText = oneL0;
                                                            k = k + 1;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // k includes padded slots, so NumberOfObjects counts every
                                        // line appended to this page.
                                        att = PageAttr.CreateAttribute("NumberOfObjects");
                                        att.Value = k.ToString();
                                        Page.Attributes.SetNamedItem(att);
                                        countDocInitPageObjs = countDocInitPageObjs + 1;
                                    }
                                }


                                //graceful pages for even distributions
                                for (i = iColumnCount_n + 1; i <= Convert.ToInt32(Updates[r1, 5]); i++)
                                {
                                    // Grace pages cover the Padding slots beyond the last record
                                    // page. With 7 records, NbSteps 3 and Padding 12, slots 8 and
                                    // 9 are padded on page 3, and slot 10 opens page 10 / 3 + 1 =
                                    // 4.
                                    if (i % Convert.ToInt32(Updates[r1, 4]) == iIndex0_n)
                                    {
                                        // The grace page number uses the same formula as record
                                        // pages, so numbering continues without a gap after the
                                        // last record page.
                                        int iGracePage_n = i / Convert.ToInt32(Updates[r1, 4]) + iIndex0_n;
                                        int iGraceIndex_n = iGracePage_n + p - 1;
                                        // nxt_n is fixed at -1, so the first NumberOfObjects value
                                        // below always takes its second form.
                                        int nxt_n = -1;
                                        Page = docOut.CreateElement("Page");
                                        Page.SetAttribute("PageName", sSerName + iGraceIndex_n);
                                        Page.SetAttribute("PageIndex", iGraceIndex_n.ToString());
                                        // Grace pages all get Priority "3", the highest value the
                                        // record pages can reach.
                                        Page.SetAttribute("Priority", "3");
                                        // The estimate is x2 plus the remaining slots times x1_n.
                                        // With x2 = 4, x1_n = 1, Padding 12 and grace page 4, it
                                        // is 4 + (12 - 9) * 1 = 7.
                                        Page.SetAttribute("NumberOfObjects", Convert.ToString(nxt_n == 1 ? x2 + Convert.ToInt32(Updates[r1, 4]) * x1_n : x2 + ((Convert.ToInt32(Updates[r1, 5]) - ((iGracePage_n - 1) * Convert.ToInt32(Updates[r1, 4])))) * x1_n));
                                        Output_n.AppendChild(Page);

                                        k = 0;

                                        for (j = 0; j < NdList.Count; j++)
                                        {
                                            bool flg1 = false;
                                            bool flg2 = false;

                                            if ((object)NdList.Item(j).Attributes.GetNamedItem("FileRoot") != null)
                                            {
                                                if (NdList.Item(j).Attributes.GetNamedItem("FileRoot").Value != Updates[r1, 0])
                                                {
                                                    flg1 = true;
                                                }
                                                else
                                                {
                                                    if ((object)NdList.Item(j).Attributes.GetNamedItem("AltObjID") != null)
                                                    {
                                                        flg2 = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                flg1 = true;
                                            }

                                            // On grace pages, single objects are copied without
                                            // any data lookup. Every identifier except LOAD,
                                            // TEXT_PAD and PAGE gets Action "NONE", and TEXT_PAD
                                            // gets field 12 "0".
                                            if (flg1)
                                            {
                                                string oneL = NdList.Item(j).InnerText;
                                                string[] sTrim = GetFieldTable(ref oneL);
                                                string cIdentifier = GetIdentifier(ref oneL);
                                                if (cIdentifier != "LOAD" & cIdentifier != "TEXT_PAD" & cIdentifier != "PAGE")
                                                {
                                                    sTrim[GetFieldPosition(cIdentifier, "Action")] = "NONE";


                                                }
                                                else if (cIdentifier == "TEXT_PAD")
                                                {
                                                    sTrim[12] = "0";
                                                }

                                                // Grace-page lines are appended without the emission
                                                // test, so every object in the service appears on
                                                // each grace page.
                                                oneL = "";
                                                for (l = 1; l <= sTrim.GetUpperBound(0); l++)
                                                {
                                                    oneL = oneL + "*" + sTrim[l];
                                                }
                                                oneL = iGraceIndex_n.ToString() + "," + k + "," + oneL;
                                                var Object_n = docOut.CreateElement("Object");
                                                Page.AppendChild(Object_n);
                                                Object_n.InnerText = oneL;
                                                k = k + 1;
                                            }
                                            else if (flg2)
                                            {
                                                // Repeated objects fill the grace page's slots with
                                                // blank copies, using the same even and odd
                                                // alternation as record slots.
                                                string oneL = NdList.Item(j).InnerText;
                                                string oneLAlt = oneL1[j];
                                                // Slots run from x5 to x3. Grace page 4 with NbSteps
                                                // 3 and Padding 12 spans slots 9 to min(12, 12) - 1
                                                // = 11.
                                                int x3 = Convert.ToInt32(Convert.ToInt32(Updates[r1, 5]) < iGracePage_n * Convert.ToInt32(Updates[r1, 4]) ? Convert.ToInt32(Updates[r1, 5]) : iGracePage_n * Convert.ToInt32(Updates[r1, 4])) - 1;
                                                int x5 = (iGracePage_n - 1) * Convert.ToInt32(Updates[r1, 4]);

                                                for (n = x5; n <= x3; n++)
                                                {
                                                    iRecordStart_n = n + 1;
                                                    int x6 = (n - x5) * Convert.ToInt32(Updates[r1, 4]);
                                                    string oneL0;
                                                    if (n % 2 == 0)
                                                    {
                                                        oneL0 = oneL;
                                                    }
                                                    else
                                                    {
                                                        oneL0 = oneLAlt;
                                                    }
                                                    string[] sTrim_pad = GetFieldTable(ref oneL0);
                                                    string[] sTrim = GetFieldTable(ref oneL);
                                                    int iIndexPos = Convert.ToInt32(Updates[r1, 1] == "1" ? 6 : 7) + 2;
                                                    string cIdentifier = GetIdentifier(ref oneL);
                                                    sTrim_pad[iIndexPos] = (x6 + Convert.ToInt32(sTrim[iIndexPos])).ToString();

                                                    // Blank slots on grace pages have field 12 cleared
                                                    // and Action "NONE", except LOAD and PAGE, which
                                                    // stay as written.
                                                    if (cIdentifier != "LOAD" & cIdentifier != "TEXT_PAD" & cIdentifier != "PAGE")
                                                    {

                                                        sTrim_pad[12] = "0";
                                                        sTrim_pad[GetFieldPosition(cIdentifier, "Action")] = "NONE";
                                                    }
                                                    else if (cIdentifier == "TEXT_PAD")
                                                    {
                                                        sTrim_pad[12] = "0";
                                                    }


                                                    oneL0 = "";
                                                    for (l = 1; l <= sTrim_pad.GetUpperBound(0); l++)
                                                    {
                                                        oneL0 = oneL0 + "*" + sTrim_pad[l];
                                                    }
                                                    // Grace lines carry the grace page's absolute index.
                                                    oneL0 = iGraceIndex_n.ToString() + "," + k + "," + oneL0;
                                                    var Object_n = docOut.CreateElement("Object");
                                                    Page.AppendChild(Object_n);
                                                    Object_n.InnerText = oneL0;
                                                    k = k + 1;
                                                }
                                            }

                                        }

                                        // k replaces the first estimate, giving the actual number
                                        // of lines appended.
                                        att = PageAttr.CreateAttribute("NumberOfObjects");
                                        att.Value = k.ToString();
                                        Page.Attributes.SetNamedItem(att);
                                        countDocInitPageObjs = countDocInitPageObjs + 1;
                                    }
                                }

                            }
                            else if (Updates[r1, 1] == "2" & Updates[r1, 2] == "step") //Means Record advancement counters
                            {
                                // Mode 2 with RecordKey "step" packs records onto pages by each
                                // row's own "step" attribute, with the Step column as the capacity
                                // of one page.
                                int iRecordStart_n = 0;
                                NdList_n = Files[r2].GetElementsByTagName(fieldsep);
                                int iColumnCount_n = NdList_n.Count;
                                // For each record, iStarts holds its offset within its page and
                                // iPages its 0-based page.
                                int[] iStarts = new int[iColumnCount_n]; //NB_records
                                int[] iPages = new int[iColumnCount_n];//Nb_records

                                int iPageCounter_n;
                                string[] oneL1;

                                if (iColumnCount_n > 0)
                                {
                                    iStarts[0] = 0;
                                    iPages[0] = 0;
                                    int start = 0;
                                    int page = 0;

                                    // The packing is greedy in row order. With capacity 100 and
                                    // steps 40, 40, 30, 50, rows 0 and 1 land on page 0 at offsets
                                    // 0 and 40. Row 2 would reach 110, so it opens page 1 at 0,
                                    // and row 3 follows at 30.
                                    for (i = 0; i < NdList_n.Count; i++)
                                    {
                                        if ((object)NdList_n.Item(i).Attributes["step"] != null)
                                        {
                                            int tmpStep = Convert.ToInt32(NdList_n.Item(i).Attributes["step"].Value);
                                            // A row fits when its start plus its step stays within
                                            // the Step column; equality still fits.
                                            if (start + tmpStep <= Convert.ToInt32(Updates[r1, 3]))
                                            {
                                                iStarts[i] = start;
                                                iPages[i] = page;
                                                start = iStarts[i] + tmpStep;
                                            }
                                            else
                                            {
                                                // The row that does not fit opens the next page at
                                                // offset 0, and the running start becomes its own
                                                // step.
                                                iStarts[i] = 0;
                                                page = page + 1;
                                                iPages[i] = page;
                                                start = tmpStep;
                                            }
                                        }
                                        else
                                        {
                                            // A row without "step" only adds a message and does
                                            // not abort. Its iStarts and iPages entries keep their
                                            // default 0.
                                            cRetBuild.Add(Updates[r1, 0] + " has no step attribute on line " + (i + 1));
                                        }


                                    }
                                    // The page count is read from the last row, so with the
                                    // example above iPages ends at 1 and there are 2 pages.
                                    iPageCounter_n = iPages[iColumnCount_n - 1] + 1;
                                }
                                else
                                {
                                    iRecordStart_n = 0;
                                    // An empty recordset still yields one page, which holds the
                                    // single objects only.
                                    iPageCounter_n = 1;
                                }

                                int x1_n = 0;
                                int x4 = 0;


                                NdList = svTbl.GetElementsByTagName("Object");
                                oneL1 = new string[NdList.Count];

                                // The pre-scan matches the fixed-size branch; it uses k as its
                                // counter because k is reset before each page.
                                for (k = 0; k < NdList.Count; k++)
                                {
                                    XmlNode oneN = NdList.Item(k);
                                    if ((object)oneN.Attributes["FileRoot"] != null)
                                    {
                                        if (oneN.Attributes["FileRoot"].Value == Updates[r1, 0] && (object)oneN.Attributes.GetNamedItem("AltObjID") != null)
                                        {
                                            x1_n = x1_n + 1;
                                            string toFind = oneN.Attributes.GetNamedItem("AltObjID").Value;
                                            if (oneN.InnerText.Contains("," + toFind + ",**"))
                                            {
                                                oneL1[k] = oneN.InnerText;
                                            }
                                            else
                                            {
                                                for (int v = 0; v < NdList.Count; v++)
                                                {
                                                    if (NdList.Item(v).InnerText.Contains("," + toFind + ",**"))
                                                    {
                                                        oneL1[k] = NdList.Item(v).InnerText;
                                                        break;
                                                    }
                                                }
                                            }

                                        }

                                        if (oneN.Attributes.GetNamedItem("FileRoot").Value == Updates[r1, 0] && (object)oneN.Attributes.GetNamedItem("AltObjID") == null)
                                        {
                                            x4 = x4 + 1;
                                        }
                                    }
                                }

                                // Each packed page is generated from the full object set, as in
                                // the fixed-size branch.
                                for (int iPage_n = 1; iPage_n <= iPageCounter_n; iPage_n++)
                                {
                                    int x1_n_n_n = iPage_n;
                                    int PgIndex = x1_n_n_n + p - 1;
                                    int nxt_n = Convert.ToInt32(x1_n_n_n == iPageCounter_n ? PgIndex : PgIndex + 1);
                                    int prv_n = Convert.ToInt32(x1_n_n_n == 1 ? PgIndex : PgIndex - 1);
                                    int isl_n = Convert.ToInt32(x1_n_n_n == iPageCounter_n ? 1 : 0);
                                    int nlp_n = Convert.ToInt32(!(x1_n_n_n == iPageCounter_n) ? 1 : 0);
                                    int isf_n = Convert.ToInt32(x1_n_n_n == 1 ? 1 : 0);
                                    int nfp_n = Convert.ToInt32(!(x1_n_n_n == 1) ? 1 : 0);

                                    Page = docOut.CreateElement("Page");
                                    Page.SetAttribute("PageName", sSerName + PgIndex);
                                    Page.SetAttribute("PageIndex", PgIndex.ToString());
                                    // With 2 packed pages the priorities are floor(0/2) = 0 and
                                    // floor(4/2) = 2.
                                    Page.SetAttribute("Priority", Math.Floor(Convert.ToDouble((x1_n_n_n - 1) * 4) / iPageCounter_n).ToString());
                                    Output_n.AppendChild(Page);

                                    k = 0;

                                    for (j = 0; j < NdList.Count; j++)
                                    {
                                        bool flg1 = false;
                                        bool flg2 = false;
                                        // The same classification applies: bound objects without
                                        // AltObjID are skipped on these pages.
                                        XmlAttributeCollection xAttributes = NdList.Item(j).Attributes;
                                        if ((object)xAttributes["FileRoot"] != null)
                                        {
                                            if (xAttributes["FileRoot"].Value != Updates[r1, 0])
                                            {
                                                flg1 = true;
                                            }
                                            else
                                            {
                                                if ((object)xAttributes["AltObjID"] != null)
                                                {
                                                    flg2 = true;
                                                }
                                            }

                                        }
                                        else
                                        {
                                            flg1 = true;
                                        }

                                        if (flg1)
                                        {
                                            string oneL = NdList.Item(j).InnerText;
                                            string[] sTrim = GetFieldTable(ref oneL);
                                            int iFileRoot_index = -1;
                                            int iUpdates_index = -1;
                                            string cFileRoot = "";
                                            string sPageName = "";

                                            if ((object)xAttributes["FileRoot"] != null)
                                            {
                                                cFileRoot = xAttributes["FileRoot"].Value;
                                                for (l = 0; l < listRoots.Count; l++)
                                                {
                                                    if (listRoots[l].ToString() == cFileRoot)
                                                    {
                                                        iFileRoot_index = l;
                                                        break;
                                                    }
                                                }
                                                for (l = 0; l <= Updates.GetUpperBound(0); l++)
                                                {
                                                    if (Updates[l, 0] == cFileRoot)
                                                    {
                                                        iUpdates_index = l;
                                                        break;
                                                    }
                                                }
                                            }

                                            if ((object)xAttributes["PageName"] != null)
                                            {
                                                sPageName = xAttributes["PageName"].Value;
                                            }

                                            // The identifier is again cut between "**" and "*" for
                                            // field lookups on single objects.
                                            string oneL2 = oneL.SubstringAfter("**").SubstringBefore("*");
                                            if (sPageName.StartsWith("$") & oneL.Contains("GOTO"))
                                            {
                                                sTrim[GetFieldPosition(oneL2, "PageName")] = sPageName.SubstringAfter("$");
                                            }

                                            string strRecID = "";

                                            if ((object)NdList.Item(j).Attributes.GetNamedItem("RecordID") != null)
                                            {
                                                strRecID = NdList.Item(j).Attributes.GetNamedItem("RecordID").Value;
                                            }


                                            for (l = 0; l < NdList.Item(j).Attributes.Count; l++)
                                            {
                                                att = (XmlAttribute)NdList.Item(j).Attributes.Item(l);
                                                string sName = att.Name;
                                                string sValue = att.Value;
                                                if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && !(sValue.StartsWith("$") | sValue.StartsWith("#")))
                                                {
                                                    if (cFileRoot != "Internal" && cFileRoot.Length > 0)
                                                    {
                                                        NdList_n = Files[iFileRoot_index].GetElementsByTagName(fieldsep);
                                                        if (NdList_n.Count == 0)
                                                        {
                                                            sTrim[12] = "0";
                                                            break;
                                                        }
                                                        bool sValueIsFound = false;
                                                        for (i = 0; i < NdList_n.Count; i++)
                                                        {
                                                            if (NdList_n.Item(i).Attributes[Updates[iUpdates_index, 2]].Value == strRecID && (object)NdList_n.Item(i).Attributes[sValue] != null)
                                                            {
                                                                sValueIsFound = true;
                                                                string curAttsValue = NdList_n.Item(i).Attributes[sValue].Value;
                                                                if (sName == "Caption")
                                                                {
                                                                    curAttsValue = curAttsValue.Replace("\n", " ");
                                                                    if (curAttsValue.Length > MAX_LENGTH)
                                                                    {
                                                                        curAttsValue = curAttsValue.Substring(0, MAX_LENGTH);
                                                                    }
                                                                }

                                                                sTrim[GetFieldPosition(oneL2, sName)] = curAttsValue;
                                                                break;
                                                            }
                                                        }
                                                        if (!sValueIsFound)
                                                        {
                                                            sTrim[12] = "0";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Internal counters here are filled for every
                                                        // iTransacID; this branch has no separate handling
                                                        // for 998.
                                                        if (cFileRoot == "Internal" && sValue != null)
                                                        {
                                                            switch (sValue.Length)
                                                            {
                                                                case 10:
                                                                    switch (sValue[0])
                                                                    {

                                                                        case 'S':

                                                                            switch (sValue)
                                                                            {
                                                                                case "SenderPage":
                                                                                    sTrim[GetFieldPosition(oneL2, sName)] = iSenderPage.ToString();
                                                                                    break;
                                                                            }
                                                                            break;
                                                                        case 'P':

                                                                            switch (sValue)
                                                                            {
                                                                                case "PageNumber":
                                                                                    // PageNumber is the 1-based packed page.
                                                                                    sTrim[GetFieldPosition(oneL2, sName)] = x1_n_n_n.ToString();
                                                                                    break;
                                                                            }
                                                                            break;
                                                                        case 'I':

                                                                            switch (sValue)
                                                                            {
                                                                                case "IsLastPage":

                                                                                    sTrim[GetFieldPosition(oneL2, sName)] = isl_n.ToString();
                                                                                    break;
                                                                            }
                                                                            break;
                                                                    }
                                                                    break;
                                                                case 9:
                                                                    switch (sValue[0])
                                                                    {
                                                                        case 'N':

                                                                            switch (sValue)
                                                                            {
                                                                                case "NbRecords":

                                                                                    sTrim[GetFieldPosition(oneL2, sName)] = iColumnCount_n.ToString();
                                                                                    break;
                                                                            }
                                                                            break;
                                                                        case 'P':

                                                                            switch (sValue)
                                                                            {
                                                                                case "PageIndex":
                                                                                    sTrim[GetFieldPosition(oneL2, sName)] = PgIndex.ToString();
                                                                                    break;
                                                                            }
                                                                            break;
                                                                    }
                                                                    break;
                                                                case 11:
                                                                    switch (sValue[0])
                                                                    {

                                                                        case 'I':

                                                                            switch (sValue)
                                                                            {
                                                                                case "IsFirstPage":
                                                                                    sTrim[GetFieldPosition(oneL2, sName)] = isf_n.ToString();
                                                                                    break;
                                                                            }
                                                                            break;
                                                                        case 'R':

                                                                            switch (sValue)
                                                                            {
                                                                                case "RecordIndex":
                                                                                    // RecordIndex follows iRecordStart_n, set by the
                                                                                    // repeated objects, so object order decides which
                                                                                    // record it reports.
                                                                                    sTrim[GetFieldPosition(oneL2, sName)] = iRecordStart_n.ToString();
                                                                                    break;
                                                                            }

                                                                            break;
                                                                        case 'N':

                                                                            switch (sValue)
                                                                            {
                                                                                case "NotLastPage":
                                                                                    sTrim[GetFieldPosition(oneL2, sName)] = nlp_n.ToString();
                                                                                    break;
                                                                            }
                                                                            break;
                                                                    }
                                                                    break;
                                                                case 7:
                                                                    switch (sValue)
                                                                    {
                                                                        case "NbPages":
                                                                            // NbPages is the packed page count from the last
                                                                            // row.
                                                                            sTrim[GetFieldPosition(oneL2, sName)] = iPageCounter_n.ToString();
                                                                            break;
                                                                    }
                                                                    break;
                                                                case 4:
                                                                    switch (sValue)
                                                                    {
                                                                        case "Next":
                                                                            sTrim[GetFieldPosition(oneL2, sName)] = nxt_n.ToString();
                                                                            break;
                                                                    }
                                                                    break;
                                                                case 8:
                                                                    switch (sValue)
                                                                    {
                                                                        case "Previous":
                                                                            sTrim[GetFieldPosition(oneL2, sName)] = prv_n.ToString();
                                                                            break;
                                                                    }
                                                                    break;
                                                                case 12:
                                                                    switch (sValue)
                                                                    {
                                                                        case "NotFirstPage":
                                                                            sTrim[GetFieldPosition(oneL2, sName)] = nfp_n.ToString();
                                                                            break;
                                                                    }
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && sValue.StartsWith("#") == true)
                                                {
                                                    sTrim[GetFieldPosition(oneL2, sName)] = GetConfigParams(ref Config, sValue.SubstringAfter("#"), sName, ref cRetBuild);
                                                }
                                            }

                                            if (oneL2 == "PICTURE")
                                            {
                                                string imgUri = sTrim[17];
                                                if (imgUri.Length > 0)
                                                {
                                                    if (sTrim[10] == "0" || sTrim[11] == "0")
                                                    {
                                                        var imgAttributes = GetPictureParams(sFolder, imgUri, ref cRetBuild).Split(' ');
                                                        sTrim[15] = imgAttributes[0];
                                                        sTrim[14] = imgAttributes[1];
                                                        sTrim[16] = imgAttributes[2];
                                                        if (sTrim[10] == "0") { sTrim[10] = imgAttributes[0]; }
                                                        if (sTrim[11] == "0") { sTrim[11] = imgAttributes[1]; }
                                                    }
                                                    else
                                                    {
                                                        sTrim[15] = "1";
                                                        sTrim[14] = "1";
                                                        sTrim[16] = "1";
                                                    }
                                                }
                                                else
                                                {
                                                    sTrim[15] = "0";
                                                    sTrim[14] = "0";
                                                    sTrim[16] = "0";
                                                }
                                            }

                                            // Single objects on packed pages face the usual
                                            // emission test.
                                            if ((oneL2 == "PAGE" || oneL2 == "TEXT_PAD" || oneL2 == "LOAD" || iTransacID > 997) || sTrim[12] == "1")
                                            {
                                                oneL = "";
                                                for (l = 1; l <= sTrim.GetUpperBound(0); l++)
                                                {
                                                    oneL = oneL + "*" + sTrim[l];
                                                }
                                                oneL = PgIndex.ToString() + "," + k + "," + oneL;
                                                var Object_n = docOut.CreateElement("Object");
                                                Page.AppendChild(Object_n);
                                                Object_n.InnerText = oneL;
                                                k = k + 1;
                                            }

                                        }
                                        else if (flg2)
                                        {
                                            string oneL = NdList.Item(j).InnerText;
                                            string oneLAlt = oneL1[j];
                                            // Repeated objects write one line for each row packed
                                            // onto this page.
                                            NdList_n = Files[r2].GetElementsByTagName(fieldsep);

                                            if (NdList_n.Count != 0)
                                            {
                                                // The rows of a page form a contiguous run in
                                                // iPages, found by its first and last occurrence. In
                                                // the example, page 2 looks for the value 1 and gets
                                                // rows 2 to 3.
                                                int x3 = Array.IndexOf(iPages, x1_n_n_n - 1);
                                                int x5 = Array.LastIndexOf(iPages, x1_n_n_n - 1);

                                                for (i = x3; i <= x5; i++)
                                                {
                                                    iRecordStart_n = i + 1;
                                                    // The row's offset within its page replaces the
                                                    // fixed Step multiple used by the other branch.
                                                    int x6 = iStarts[i];
                                                    string oneL0;
                                                    // Even row indices use the object's own line and odd
                                                    // ones the alternate, as in the fixed-size branch.
                                                    if (i % 2 == 0)
                                                    {
                                                        oneL0 = oneL;
                                                    }
                                                    else
                                                    {
                                                        oneL0 = oneLAlt;
                                                    }
                                                    string[] sTrim_pad = GetFieldTable(ref oneL0);
                                                    string[] sTrim = GetFieldTable(ref oneL);
                                                    string cIdentifier = GetIdentifier(ref oneL);
                                                    string sPageName = "";
                                                    if ((object)NdList.Item(j).Attributes.GetNamedItem("PageName") != null)
                                                    {
                                                        sPageName = NdList.Item(j).Attributes.GetNamedItem("PageName").Value;
                                                    }
                                                    if (sPageName.StartsWith("$") & oneL.Contains("GOTO"))
                                                    {
                                                        sTrim_pad[GetFieldPosition(cIdentifier, "PageName")] = sPageName.SubstringAfter("$");
                                                    }
                                                    int iIndexPos = Convert.ToInt32(Updates[r1, 1] == "1" ? 6 : 7) + 2;
                                                    // The base index from the object's line is shifted
                                                    // by the packed offset. With base 100, page 2 in the
                                                    // example gets 100 for row 2 and 130 for row 3.
                                                    sTrim_pad[iIndexPos] = (x6 + Convert.ToInt32(sTrim[iIndexPos])).ToString();

                                                    for (l = 0; l < NdList.Item(j).Attributes.Count; l++)
                                                    {
                                                        att = (XmlAttribute)NdList.Item(j).Attributes.Item(l);
                                                        string sName = att.Name;
                                                        string sValue = att.Value;
                                                        // Attribute values naming a column on the packed row
                                                        // are copied, and '#' values go to the config
                                                        // lookup.
                                                        if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && NdList_n.Item(i).Attributes[sValue] != null)
                                                        {
                                                            string curAttsValue = NdList_n.Item(i).Attributes[sValue].Value;
                                                            if (sName == "Caption")
                                                            {
                                                                curAttsValue = curAttsValue.Replace("\n", " ");
                                                                if (curAttsValue.Length > MAX_LENGTH)
                                                                {
                                                                    curAttsValue = curAttsValue.Substring(0, MAX_LENGTH);
                                                                }
                                                            }

                                                            sTrim_pad[GetFieldPosition(cIdentifier, sName)] = curAttsValue;
                                                        }
                                                        else if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && sValue.StartsWith("#") == true)
                                                        {
                                                            sTrim_pad[GetFieldPosition(cIdentifier, sName)] = GetConfigParams(ref Config, sValue.SubstringAfter("#"), sName, ref cRetBuild);
                                                        }

                                                    }

                                                    if (cIdentifier == "PICTURE")
                                                    {
                                                        string imgUri = sTrim_pad[17];
                                                        if (imgUri.Length > 0)
                                                        {
                                                            if (sTrim_pad[10] == "0" || sTrim_pad[11] == "0")
                                                            {
                                                                var imgAttributes = GetPictureParams(sFolder, imgUri, ref cRetBuild).Split(' ');
                                                                sTrim_pad[15] = imgAttributes[0];
                                                                sTrim_pad[14] = imgAttributes[1];
                                                                sTrim_pad[16] = imgAttributes[2];
                                                                if (sTrim_pad[10] == "0") { sTrim_pad[10] = imgAttributes[0]; }
                                                                if (sTrim_pad[11] == "0") { sTrim_pad[11] = imgAttributes[1]; }
                                                            }
                                                            else
                                                            {
                                                                sTrim_pad[15] = "1";
                                                                sTrim_pad[14] = "1";
                                                                sTrim_pad[16] = "1";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            sTrim_pad[15] = "0";
                                                            sTrim_pad[14] = "0";
                                                            sTrim_pad[16] = "0";
                                                        }
                                                    }

                                                    // Each packed record passes the usual emission test
                                                    // before it is appended.
                                                    if (cIdentifier == "PAGE" || cIdentifier == "TEXT_PAD" || cIdentifier == "LOAD" || iTransacID > 997 || sTrim_pad[12] == "1")
                                                    {
                                                        oneL0 = "";
                                                        for (l = 1; l <= sTrim_pad.GetUpperBound(0); l++)
                                                        {
                                                            oneL0 = oneL0 + "*" + sTrim_pad[l];
                                                        }
                                                        oneL0 = PgIndex.ToString() + "," + k + "," + oneL0;
                                                        var Object_n = docOut.CreateElement("Object");
                                                        Page.AppendChild(Object_n);
                                                        Object_n.InnerText = oneL0;
                                                        k = k + 1;
                                                    }

                                                }
                                            }
                                        }
                                    }

                                    // NumberOfObjects counts single objects plus every packed
                                    // record line appended.
                                    att = PageAttr.CreateAttribute("NumberOfObjects");
                                    att.Value = k.ToString();
                                    Page.Attributes.SetNamedItem(att);
                                    countDocInitPageObjs = countDocInitPageObjs + 1;
                                }
                            }
                        }
                        else if (Updates[r1, 1] == "3") //Records grouped by their page key
                        {
                            //all table
                            int x3 = 0;

                            // Mode 3 groups rows by an integer page number held in the column
                            // named by RecordKey, so each row chooses its own page.
                            NdList_n = Files[r2].GetElementsByTagName(fieldsep);
                            int iColumnCount_n = NdList_n.Count;
                            int fieldIndex = 1;
                            int iPageCounter_n = 0;

                            //nb pages calculation
                            for (i = 0; i < NdList_n.Count; i++)
                            {
                                if ((object)NdList_n.Item(i).Attributes[Updates[r1, 2]] != null)
                                {
                                    // The page count is the highest key found: keys 1, 3 and 2
                                    // give 3 pages, and page 2 may still be empty of records if no
                                    // row holds 2.
                                    fieldIndex = Convert.ToInt32(NdList_n.Item(i).Attributes[Updates[r1, 2]].Value);
                                    iPageCounter_n = Convert.ToInt32(fieldIndex > iPageCounter_n ? fieldIndex : iPageCounter_n);
                                }
                                else
                                {
                                    // Unlike the packing branch, a row without the key column
                                    // aborts the whole build.
                                    cRetBuild.Add(Updates[r1, 0] + " has no " + Updates[r1, 2] + " attribute on line " + (i + 1));

                                    goto err;
                                }

                            }
                            iPageCounter_n = iPageCounter_n == 0 ? 1 : iPageCounter_n; //case of repeated pages with no content

                            // x2 counts objects bound to the grouping root; it is not used for the
                            // page counts.
                            int x2 = 0;

                            NdList = svTbl.GetElementsByTagName("Object");

                            for (i = 0; i < NdList.Count; i++)
                            {
                                XmlNode oneN = NdList.Item(i);
                                if ((object)oneN.Attributes["FileRoot"] != null)
                                {
                                    if (oneN.Attributes["FileRoot"].Value == Updates[r1, 0])
                                    {
                                        x2 = x2 + 1;
                                    }
                                }
                            }

                            // Every page from 1 to the highest key is generated, even where no row
                            // carries that key.
                            for (int iPage_n = 1; iPage_n <= iPageCounter_n; iPage_n++)
                            {
                                int x1_n_n_n = iPage_n;
                                int PgIndex = x1_n_n_n + p - 1;
                                int nxt_n = Convert.ToInt32(x1_n_n_n == iPageCounter_n ? PgIndex : PgIndex + 1);
                                int prv_n = Convert.ToInt32(x1_n_n_n == 1 ? PgIndex : PgIndex - 1);
                                int isl_n = Convert.ToInt32(x1_n_n_n == iPageCounter_n ? 1 : 0);
                                int nlp_n = Convert.ToInt32(!(x1_n_n_n == iPageCounter_n) ? 1 : 0);
                                int isf_n = Convert.ToInt32(x1_n_n_n == 1 ? 1 : 0);
                                int nfp_n = Convert.ToInt32(!(x1_n_n_n == 1) ? 1 : 0);

                                Page = docOut.CreateElement("Page");
                                Page.SetAttribute("PageName", sSerName + PgIndex);
                                Page.SetAttribute("PageIndex", PgIndex.ToString());
                                Page.SetAttribute("Priority", Math.Floor(Convert.ToDouble((x1_n_n_n - 1) * 4) / iPageCounter_n).ToString());
                                Output_n.AppendChild(Page);

                                k = 0;

                                for (j = 0; j < NdList.Count; j++)
                                {
                                    bool flg1 = false;
                                    bool flg2 = false;
                                    XmlAttributeCollection xAttributes = NdList.Item(j).Attributes;
                                    if ((object)xAttributes["FileRoot"] != null)
                                    {
                                        if (xAttributes["FileRoot"].Value != Updates[r1, 0])
                                        {
                                            flg1 = true;
                                        }
                                        else
                                        {
                                            // In this layout every object bound to the grouping
                                            // root is repeated, whether or not it has AltObjID,
                                            // and no alternate line is used.
                                            flg2 = true;
                                        }
                                    }
                                    else
                                    {
                                        flg1 = true;
                                    }

                                    if (flg1)
                                    {
                                        string oneL = NdList.Item(j).InnerText;
                                        string[] sTrim = GetFieldTable(ref oneL);
                                        int iFileRoot_index = -1;
                                        int iUpdates_index = -1;
                                        string cFileRoot = "";
                                        string sPageName = "";

                                        if ((object)xAttributes["FileRoot"] != null)
                                        {
                                            cFileRoot = xAttributes["FileRoot"].Value;
                                            for (int p1 = 0; p1 < listRoots.Count; p1++)
                                            {
                                                if (listRoots[p1].ToString() == cFileRoot)
                                                {
                                                    iFileRoot_index = p1;
                                                    break;
                                                }
                                            }
                                            for (int p1 = 0; p1 <= Updates.GetUpperBound(0); p1++)
                                            {
                                                if (Updates[p1, 0] == cFileRoot)
                                                {
                                                    iUpdates_index = p1;
                                                    break;
                                                }
                                            }
                                        }

                                        if ((object)xAttributes["PageName"] != null)
                                        {
                                            sPageName = xAttributes["PageName"].Value;
                                        }

                                        // Here the identifier comes from GetIdentifier, not from
                                        // cutting the line text.
                                        string oneL2 = GetIdentifier(ref oneL);
                                        if (sPageName.StartsWith("$") & oneL.Contains("GOTO"))
                                        {
                                            sTrim[GetFieldPosition(oneL2, "PageName")] = sPageName.SubstringAfter("$");
                                        }

                                        string strRecID = "";

                                        if ((object)NdList.Item(j).Attributes.GetNamedItem("RecordID") != null)
                                        {
                                            strRecID = NdList.Item(j).Attributes.GetNamedItem("RecordID").Value;
                                        }



                                        // Single objects resolve their fields as in the other
                                        // table branches.
                                        for (l = 0; l < NdList.Item(j).Attributes.Count; l++)
                                        {
                                            att = (XmlAttribute)NdList.Item(j).Attributes.Item(l);
                                            string sName = att.Name;
                                            string sValue = att.Value;
                                            if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && !(sValue.StartsWith("$") | sValue.StartsWith("#")))
                                            {
                                                if (cFileRoot != "Internal" && cFileRoot.Length > 0)
                                                {
                                                    NdList_n = Files[iFileRoot_index].GetElementsByTagName(fieldsep);
                                                    if (NdList_n.Count == 0)
                                                    {
                                                        sTrim[12] = "0";
                                                        break;
                                                    }
                                                    bool sValueIsFound = false;
                                                    for (i = 0; i < NdList_n.Count; i++)
                                                    {
                                                        if (NdList_n.Item(i).Attributes[Updates[iUpdates_index, 2]].Value == strRecID && (object)NdList_n.Item(i).Attributes[sValue] != null)
                                                        {
                                                            sValueIsFound = true;
                                                            string curAttsValue = NdList_n.Item(i).Attributes[sValue].Value;
                                                            if (sName == "Caption")
                                                            {
                                                                curAttsValue = curAttsValue.Replace("\n", " ");
                                                                if (curAttsValue.Length > MAX_LENGTH)
                                                                {
                                                                    curAttsValue = curAttsValue.Substring(0, MAX_LENGTH);
                                                                }
                                                            }

                                                            sTrim[GetFieldPosition(oneL2, sName)] = curAttsValue;
                                                            break;
                                                        }
                                                    }
                                                    if (!sValueIsFound)
                                                    {
                                                        sTrim[12] = "0";
                                                    }
                                                }
                                                else if (cFileRoot == "Internal" && sValue != null)
                                                {
                                                    // Counters are matched by length, then first
                                                    // character, then full name, with the values of this
                                                    // grouped page.
                                                    switch (sValue.Length)
                                                    {
                                                        case 10:
                                                            switch (sValue[0])
                                                            {

                                                                case 'S':

                                                                    switch (sValue)
                                                                    {
                                                                        case "SenderPage":
                                                                            sTrim[GetFieldPosition(oneL2, sName)] = iSenderPage.ToString();
                                                                            break;
                                                                    }
                                                                    break;
                                                                case 'P':

                                                                    switch (sValue)
                                                                    {
                                                                        case "PageNumber":
                                                                            sTrim[GetFieldPosition(oneL2, sName)] = x1_n_n_n.ToString();
                                                                            break;
                                                                    }
                                                                    break;
                                                                case 'I':

                                                                    switch (sValue)
                                                                    {
                                                                        case "IsLastPage":

                                                                            sTrim[GetFieldPosition(oneL2, sName)] = isl_n.ToString();
                                                                            break;
                                                                    }
                                                                    break;
                                                            }
                                                            break;
                                                        case 9:
                                                            switch (sValue[0])
                                                            {
                                                                case 'N':

                                                                    switch (sValue)
                                                                    {
                                                                        case "NbRecords":

                                                                            sTrim[GetFieldPosition(oneL2, sName)] = iColumnCount_n.ToString();
                                                                            break;
                                                                    }
                                                                    break;
                                                                case 'P':

                                                                    switch (sValue)
                                                                    {
                                                                        case "PageIndex":
                                                                            sTrim[GetFieldPosition(oneL2, sName)] = PgIndex.ToString();
                                                                            break;
                                                                    }
                                                                    break;
                                                            }
                                                            break;
                                                        case 11:
                                                            switch (sValue[0])
                                                            {

                                                                case 'I':

                                                                    switch (sValue)
                                                                    {
                                                                        case "IsFirstPage":
                                                                            sTrim[GetFieldPosition(oneL2, sName)] = isf_n.ToString();
                                                                            break;
                                                                    }
                                                                    break;
                                                                case 'R':

                                                                    switch (sValue)
                                                                    {
                                                                        case "RecordIndex":
                                                                            // RecordIndex here reports x3, the 1-based position
                                                                            // of the last row written by a repeated object. It
                                                                            // carries over between pages in the same way as in
                                                                            // the other branches.
                                                                            sTrim[GetFieldPosition(oneL2, sName)] = x3.ToString();
                                                                            break;
                                                                    }

                                                                    break;
                                                                case 'N':

                                                                    switch (sValue)
                                                                    {
                                                                        case "NotLastPage":
                                                                            sTrim[GetFieldPosition(oneL2, sName)] = nlp_n.ToString();
                                                                            break;
                                                                    }
                                                                    break;
                                                            }
                                                            break;
                                                        case 7:
                                                            switch (sValue)
                                                            {
                                                                case "NbPages":
                                                                    // NbPages is the highest page key, or 1 when none
                                                                    // was found.
                                                                    sTrim[GetFieldPosition(oneL2, sName)] = iPageCounter_n.ToString();
                                                                    break;
                                                            }
                                                            break;
                                                        case 4:
                                                            switch (sValue)
                                                            {
                                                                case "Next":
                                                                    sTrim[GetFieldPosition(oneL2, sName)] = nxt_n.ToString();
                                                                    break;
                                                            }
                                                            break;
                                                        case 8:
                                                            switch (sValue)
                                                            {
                                                                case "Previous":
                                                                    sTrim[GetFieldPosition(oneL2, sName)] = prv_n.ToString();
                                                                    break;
                                                            }
                                                            break;
                                                        case 12:
                                                            switch (sValue)
                                                            {
                                                                case "NotFirstPage":
                                                                    sTrim[GetFieldPosition(oneL2, sName)] = nfp_n.ToString();
                                                                    break;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            else if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && sValue.StartsWith("#") == true)
                                            {
                                                sTrim[GetFieldPosition(oneL2, sName)] = GetConfigParams(ref Config, sValue.SubstringAfter("#"), sName, ref cRetBuild);
                                            }
                                        }

                                        if (oneL2 == "PICTURE")
                                        {
                                            string imgUri = sTrim[17];
                                            if (imgUri.Length > 0)
                                            {
                                                if (sTrim[10] == "0" || sTrim[11] == "0")
                                                {
                                                    var imgAttributes = GetPictureParams(sFolder, imgUri, ref cRetBuild).Split(' ');
                                                    sTrim[15] = imgAttributes[0];
                                                    sTrim[14] = imgAttributes[1];
                                                    sTrim[16] = imgAttributes[2];
                                                    if (sTrim[10] == "0") { sTrim[10] = imgAttributes[0]; }
                                                    if (sTrim[11] == "0") { sTrim[11] = imgAttributes[1]; }
                                                }
                                                else
                                                {
                                                    sTrim[15] = "1";
                                                    sTrim[14] = "1";
                                                    sTrim[16] = "1";
                                                }
                                            }
                                            else
                                            {
                                                sTrim[15] = "0";
                                                sTrim[14] = "0";
                                                sTrim[16] = "0";
                                            }
                                        }

                                        // Single objects on grouped pages pass the usual test.
                                        if ((oneL2 == "PAGE" || oneL2 == "TEXT_PAD" || oneL2 == "LOAD" || iTransacID > 997) || sTrim[12] == "1")
                                        {
                                            // The rebuilt line starts at field 2 behind an extra
                                            // "*", so field 1 comes out empty: fields "A" and "B"
                                            // give "**B" rather than "*A*B".
                                            oneL = "*";
                                            for (l = 2; l <= sTrim.GetUpperBound(0); l++)
                                            {
                                                oneL = oneL + "*" + sTrim[l];
                                            }
                                            oneL = PgIndex.ToString() + "," + k + "," + oneL;
                                            var Object_n = docOut.CreateElement("Object");
                                            Page.AppendChild(Object_n);
                                            Object_n.InnerText = oneL;
                                            k = k + 1;
                                        }

                                    }
                                    else if (flg2)
                                    {
                                        string oneL = NdList.Item(j).InnerText;
                                        // Repeated objects scan all rows on every page and write
                                        // one line per row whose key matches the page.
                                        NdList_n = Files[r2].GetElementsByTagName(fieldsep);
                                        if (NdList_n.Count != 0)
                                        {
                                            for (i = 0; i < iColumnCount_n; i++)
                                            {
                                                // The key must parse as an integer. A row holding
                                                // "2" is written only on page 2.
                                                if (Convert.ToInt32(NdList_n.Item(i).Attributes[Updates[r1, 2]].Value) == x1_n_n_n)
                                                {
                                                    x3 = i + 1;
                                                    string oneL0 = oneL;
                                                    // Each matching row starts from a fresh copy of the
                                                    // object's line, so values from one row never carry
                                                    // into the next.
                                                    string[] sTrim_pad = GetFieldTable(ref oneL0);
                                                    string cIdentifier = GetIdentifier(ref oneL);
                                                    string sPageName = "";
                                                    bool bSkipRecord = false;


                                                    if ((object)NdList.Item(j).Attributes.GetNamedItem("PageName") != null)
                                                    {
                                                        sPageName = NdList.Item(j).Attributes.GetNamedItem("PageName").Value;
                                                    }

                                                    if (sPageName.StartsWith("$") & oneL.Contains("GOTO"))
                                                    {
                                                        sTrim_pad[GetFieldPosition(cIdentifier, "PageName")] = sPageName.SubstringAfter("$");
                                                    }

                                                    for (l = 0; l < NdList.Item(j).Attributes.Count; l++)
                                                    {
                                                        att = (XmlAttribute)NdList.Item(j).Attributes.Item(l);
                                                        string sName = att.Name;
                                                        string sValue = att.Value;
                                                        if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && NdList_n.Item(i).Attributes[sValue] != null)
                                                        {
                                                            string curAttsValue = NdList_n.Item(i).Attributes[sValue].Value;
                                                            // An attribute named Index works as a filter. The
                                                            // row's value in the named column must equal field 4
                                                            // of the object's line, or the row is skipped for
                                                            // this object. Two objects whose field 4 holds "1"
                                                            // and "2" thus split the rows of a page between
                                                            // them.
                                                            if (sName == "Index" && curAttsValue != sTrim_pad[4])
                                                            {
                                                                bSkipRecord = true;
                                                                break;
                                                            }

                                                            if (sName == "Caption")
                                                            {
                                                                curAttsValue = curAttsValue.Replace("\n", " ");
                                                                if (curAttsValue.Length > MAX_LENGTH)
                                                                {
                                                                    curAttsValue = curAttsValue.Substring(0, MAX_LENGTH);
                                                                }
                                                            }

                                                            sTrim_pad[GetFieldPosition(cIdentifier, sName)] = curAttsValue;
                                                        }
                                                        else if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && sValue.StartsWith("#") == true)
                                                        {
                                                            sTrim_pad[GetFieldPosition(cIdentifier, sName)] = GetConfigParams(ref Config, sValue.SubstringAfter("#"), sName, ref cRetBuild);
                                                        }
                                                    }

                                                    // A filtered row produces no line and does not
                                                    // advance k. Fields already copied for it are
                                                    // discarded with the copy.
                                                    if (bSkipRecord)
                                                    {
                                                        continue;
                                                    }

                                                    if (cIdentifier == "PICTURE")
                                                    {
                                                        string imgUri = sTrim_pad[17];
                                                        if (imgUri.Length > 0)
                                                        {
                                                            if (sTrim_pad[10] == "0" || sTrim_pad[11] == "0")
                                                            {
                                                                var imgAttributes = GetPictureParams(sFolder, imgUri, ref cRetBuild).Split(' ');
                                                                sTrim_pad[15] = imgAttributes[0];
                                                                sTrim_pad[14] = imgAttributes[1];
                                                                sTrim_pad[16] = imgAttributes[2];
                                                                if (sTrim_pad[10] == "0") { sTrim_pad[10] = imgAttributes[0]; }
                                                                if (sTrim_pad[11] == "0") { sTrim_pad[11] = imgAttributes[1]; }
                                                            }
                                                            else
                                                            {
                                                                sTrim_pad[15] = "1";
                                                                sTrim_pad[14] = "1";
                                                                sTrim_pad[16] = "1";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            sTrim_pad[15] = "0";
                                                            sTrim_pad[14] = "0";
                                                            sTrim_pad[16] = "0";
                                                        }
                                                    }


                                                    // This test leaves PAGE out: a repeated PAGE object
                                                    // is kept only when iTransacID is above 997 or field
                                                    // 12 is "1".
                                                    if (cIdentifier == "TEXT_PAD" || cIdentifier == "LOAD" || iTransacID > 997 || sTrim_pad[12] == "1")
                                                    {
                                                        oneL0 = "";
                                                        for (l = 1; l <= sTrim_pad.GetUpperBound(0); l++)
                                                        {
                                                            oneL0 = oneL0 + "*" + sTrim_pad[l];
                                                        }
                                                        oneL0 = PgIndex.ToString() + "," + k + "," + oneL0;
                                                        var Object_n = docOut.CreateElement("Object");
                                                        Page.AppendChild(Object_n);
                                                        Object_n.InnerText = oneL0;
                                                        k = k + 1;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // k counts the single objects plus every matching row written on
                                // this page.
                                att = PageAttr.CreateAttribute("NumberOfObjects");
                                att.Value = k.ToString();
                                Page.Attributes.SetNamedItem(att);
                                countDocInitPageObjs = countDocInitPageObjs + 1;
                            }
                        }
                    }
                    else
                    {
                        #region one-to-many updates on a single page
                        // With several driving Updates, the whole service fits on one page. The
                        // counters are therefore fixed: page 1 of 1.
                        int iNbPages_n = 1;
                        int iPageNumber_n = 1;
                        // The single page takes index p, and the next service starts one page
                        // later.
                        int PgIndex = p;

                        Page = docOut.CreateElement("Page");
                        Page.SetAttribute("PageName", sSerName + PgIndex);
                        Page.SetAttribute("PageIndex", PgIndex.ToString());
                        // Priority "0" is used because nothing is spread over pages here.
                        Page.SetAttribute("Priority", "0");
                        Output_n.AppendChild(Page);

                        k = 0;
                        // Every Object of the service, whichever Page holds it, is placed on this
                        // single page.
                        NdList = svTbl.GetElementsByTagName("Object");

                        for (l = 0; l < NdList.Count; l++)
                        {
                            string oneL = NdList.Item(l).InnerText;
                            string[] sTrim = GetFieldTable(ref oneL);
                            string cIdentifier = GetIdentifier(ref oneL);
                            // These default to 0, not -1, so a root name missing from listRoots or
                            // from the Update table falls back to the first recordset and the
                            // first Update row.
                            int iFileRoot_index = 0;
                            int iUpdates_index = 0;
                            XmlAttributeCollection xAttributes = NdList.Item(l).Attributes;

                            // An object without attributes is passed on unchanged to the picture
                            // step and the emission test.
                            if (xAttributes.Count != 0)
                            {
                                // An object with no root only takes '#' config values and a "$"
                                // PageName; its other attributes are ignored.
                                if ((object)xAttributes["FileRoot"] == null)
                                {
                                    foreach (XmlAttribute oneAtt in xAttributes)
                                    {
                                        string sName = oneAtt.Name;
                                        string sValue = oneAtt.Value;
                                        if (sValue.StartsWith("#"))
                                        {
                                            sTrim[GetFieldPosition(cIdentifier, sName)] = GetConfigParams(ref Config, sValue.SubstringAfter("#"), sName, ref cRetBuild);
                                        }
                                        if (sName == "PageName" && sValue.StartsWith("$") && oneL.Contains("GOTO"))
                                        {
                                            sTrim[GetFieldPosition(cIdentifier, "PageName")] = sValue.SubstringAfter("$");
                                        }
                                    }
                                }
                                else
                                {
                                    string sName = "";
                                    string sValue = "";
                                    string cFileRoot = xAttributes["FileRoot"].Value;
                                    // The root's own Update row decides the treatment: Mode "0"
                                    // reads one record, and Mode 1 or 2 repeats the object for
                                    // several records.
                                    if (cFileRoot != "Internal")
                                    {
                                        for (m = 0; m < listRoots.Count; m++)
                                        {
                                            if (listRoots[m].ToString() == cFileRoot)
                                            {
                                                iFileRoot_index = m;
                                                break;
                                            }
                                        }
                                        for (m = 0; m <= Updates.GetUpperBound(0); m++)
                                        {
                                            if (Updates[m, 0] == cFileRoot)
                                            {
                                                iUpdates_index = m;
                                                break;
                                            }
                                        }

                                        // Mode "0" entries are never drivers, so they reach this
                                        // layout only as lookup descriptions for objects bound to
                                        // their root.
                                        if (Updates[iUpdates_index, 1] == "0")
                                        {
                                            string sKey = Updates[iUpdates_index, 2];
                                            string strRecID = "";
                                            if ((object)xAttributes["RecordID"] != null)
                                            {
                                                strRecID = xAttributes["RecordID"].Value;
                                            }

                                            XmlNode ndRecord = null;
                                            // Unlike the other lookups, this search first checks
                                            // that the row has the key attribute, so rows without
                                            // it are passed over.
                                            foreach (XmlNode ndRow in Files[iFileRoot_index].GetElementsByTagName(fieldsep))
                                            {
                                                if ((object)ndRow.Attributes[sKey] != null && ndRow.Attributes[sKey].Value == strRecID)
                                                {
                                                    ndRecord = ndRow;
                                                    break;
                                                }
                                            }

                                            // When no row matches, field 12 is cleared and no
                                            // attribute is copied.
                                            if ((object)ndRecord == null)
                                            {
                                                sTrim[12] = "0";
                                            }
                                            else
                                            {
                                                foreach (XmlAttribute oneAtt in xAttributes)
                                                {
                                                    sName = oneAtt.Name;
                                                    sValue = oneAtt.Value;
                                                    if (sValue.StartsWith("#"))
                                                    {
                                                        sTrim[GetFieldPosition(cIdentifier, sName)] = GetConfigParams(ref Config, sValue.SubstringAfter("#"), sName, ref cRetBuild);
                                                    }
                                                    else
                                                    {
                                                        // Only attribute values naming a column present on
                                                        // the found row are copied. Absent columns leave the
                                                        // field as written and do not clear field 12.
                                                        if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && !(sValue.StartsWith("$") | sValue.StartsWith("#")) && (object)ndRecord.Attributes.GetNamedItem(sValue) != null)
                                                        {
                                                            string curAttsValue = ndRecord.Attributes.GetNamedItem(sValue).Value;
                                                            if (sName == "Caption")
                                                            {
                                                                curAttsValue = curAttsValue.Replace("\n", " ");
                                                                if (curAttsValue.Length > MAX_LENGTH)
                                                                {
                                                                    curAttsValue = curAttsValue.Substring(0, MAX_LENGTH);
                                                                }
                                                            }
                                                            sTrim[GetFieldPosition(cIdentifier, sName)] = curAttsValue;
                                                        }
                                                        // "$" page names apply only to lines containing
                                                        // GOTO.
                                                        if (sName == "PageName" && sValue.StartsWith("$") && oneL.Contains("GOTO"))
                                                        {
                                                            sTrim[GetFieldPosition(cIdentifier, "PageName")] = sValue.SubstringAfter("$");
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (Updates[iUpdates_index, 1] == "1" || Updates[iUpdates_index, 1] == "2")
                                        {
                                            // sTrim0 keeps the object's unchanged fields so that
                                            // the starting index survives while sTrim is
                                            // overwritten for each record.
                                            string oneL0 = oneL;
                                            string[] sTrim0 = GetFieldTable(ref oneL);
                                            bool bStep = Updates[iUpdates_index, 2] == "step";
                                            NdList_n = Files[iFileRoot_index].GetElementsByTagName(fieldsep);
                                            // An empty recordset drops the object entirely:
                                            // continue skips both the record loop and the common
                                            // emission below.
                                            if (NdList_n.Count == 0)
                                            {
                                                continue;
                                            }
                                            // At most NbSteps records are used, taken from the
                                            // front: with 7 rows and NbSteps 3, rows 0 to 2.
                                            int iNbRecords_n = NdList_n.Count > Convert.ToInt32(Updates[iUpdates_index, 4]) ? Convert.ToInt32(Updates[iUpdates_index, 4]) : NdList_n.Count;
                                            // The index field is at position 8 for Mode 1 and 9
                                            // for Mode 2, as in the table layouts.
                                            int iIndexPos = Convert.ToInt32(Updates[iUpdates_index, 1] == "1" ? 6 : 7) + 2;
                                            int iIndexValue = Convert.ToInt32(sTrim0[iIndexPos]);
                                            for (i = 0; i < iNbRecords_n; i++)
                                            {
                                                XmlNode ndRecord = NdList_n.Item(i);
                                                // The index is written before it is advanced, so the
                                                // first record gets the base value itself. Base 100
                                                // with Step 20 gives 100, 120 and 140. With "step"
                                                // attributes 30 and 50 it gives 100, 130 and 180.
                                                sTrim[iIndexPos] = iIndexValue.ToString();
                                                if (bStep)
                                                {
                                                    if ((object)ndRecord.Attributes.GetNamedItem("step") != null)
                                                    {
                                                        iIndexValue = iIndexValue + Convert.ToInt32(ndRecord.Attributes.GetNamedItem("step").Value);
                                                    }
                                                    else
                                                    {
                                                        // In this layout a missing "step" attribute aborts
                                                        // the build, unlike the packing branch, which only
                                                        // reports it.
                                                        cRetBuild.Add(Updates[iUpdates_index, 0] + " has no step attribute on line " + (i + 1));
                                                        goto err;
                                                    }
                                                }
                                                else
                                                {
                                                    iIndexValue = iIndexValue + Convert.ToInt32(Updates[iUpdates_index, 3]);
                                                }

                                                // sTrim is shared by all records of this object, so
                                                // each copy starts from whatever the previous record
                                                // left in it.
                                                foreach (XmlAttribute oneAtt in xAttributes)
                                                {
                                                    sName = oneAtt.Name;
                                                    sValue = oneAtt.Value;
                                                    if (sValue.StartsWith("#"))
                                                    {
                                                        sTrim[GetFieldPosition(cIdentifier, sName)] = GetConfigParams(ref Config, sValue.SubstringAfter("#"), sName, ref cRetBuild);
                                                    }
                                                    string sPageName = "";
                                                    if ((object)xAttributes["PageName"] != null)
                                                    {
                                                        sPageName = xAttributes["PageName"].Value;
                                                    }
                                                    if (sPageName.StartsWith("$") && oneL.Contains("GOTO"))
                                                    {
                                                        sTrim[GetFieldPosition(cIdentifier, "PageName")] = sPageName.SubstringAfter("$");
                                                    }
                                                    // Precondition: every non-structural attribute
                                                    // without "$" or "#" must name a column present on
                                                    // each of these rows, because its value is read
                                                    // without a presence check.
                                                    if (!(sName == "FileRoot" | sName == "RecordID" | sName == "AltObjID") && !(sValue.StartsWith("$") | sValue.StartsWith("#")))
                                                    {
                                                        string curAttsValue = ndRecord.Attributes[sValue].Value;
                                                        if (sName == "Caption")
                                                        {
                                                            curAttsValue = curAttsValue.Replace("\n", " ");
                                                            if (curAttsValue.Length > MAX_LENGTH)
                                                            {
                                                                curAttsValue = curAttsValue.Substring(0, MAX_LENGTH);
                                                            }
                                                        }
                                                        sTrim[GetFieldPosition(cIdentifier, sName)] = curAttsValue;
                                                    }
                                                }

                                                if (cIdentifier == "PICTURE")
                                                {
                                                    string imgUri = sTrim[17];
                                                    if (imgUri.Length > 0)
                                                    {
                                                        if (sTrim[10] == "0" || sTrim[11] == "0")
                                                        {
                                                            var imgAttributes = GetPictureParams(sFolder, imgUri, ref cRetBuild).Split(' ');
                                                            sTrim[15] = imgAttributes[0];
                                                            sTrim[14] = imgAttributes[1];
                                                            sTrim[16] = imgAttributes[2];
                                                            if (sTrim[10] == "0") { sTrim[10] = imgAttributes[0]; }
                                                            if (sTrim[11] == "0") { sTrim[11] = imgAttributes[1]; }
                                                        }
                                                        else
                                                        {
                                                            sTrim[15] = "1";
                                                            sTrim[14] = "1";
                                                            sTrim[16] = "1";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sTrim[15] = "0";
                                                        sTrim[14] = "0";
                                                        sTrim[16] = "0";
                                                    }
                                                }

                                                // This test also leaves PAGE out. Each record that
                                                // passes is appended at once with its own object
                                                // position.
                                                if (cIdentifier == "TEXT_PAD" || cIdentifier == "LOAD" || iTransacID > 997 || sTrim[12] == "1")
                                                {
                                                    oneL0 = "";
                                                    for (n = 1; n <= sTrim.GetUpperBound(0); n++)
                                                    {
                                                        oneL0 = oneL0 + "*" + sTrim[n];
                                                    }
                                                    // All record lines share the single page index and
                                                    // take consecutive k values.
                                                    oneL0 = PgIndex.ToString() + "," + k + "," + oneL0;
                                                    var Object_n = docOut.CreateElement("Object");
                                                    Page.AppendChild(Object_n);
                                                    Object_n.InnerText = oneL0;
                                                    k = k + 1;
                                                }
                                            }
                                            // continue skips the common picture and emission
                                            // steps, which were already done for each record.
                                            continue;
                                        }
                                    }
                                    else if (iTransacID != 998)
                                    {
                                        // Internal counters take fixed one-page values. Next and
                                        // Previous both get iPageNumber_n, which is 1, not the
                                        // page index.
                                        foreach (XmlAttribute oneAtt in xAttributes)
                                        {
                                            sName = oneAtt.Name;
                                            sValue = oneAtt.Value;
                                            switch (sValue)
                                            {
                                                case "SenderPage":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = iSenderPage.ToString();
                                                    break;
                                                case "PageNumber":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = iPageNumber_n.ToString();
                                                    break;
                                                case "IsLastPage":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = "1";
                                                    break;
                                                case "NbRecords":
                                                    // NbRecords and RecordIndex are -1 on this layout,
                                                    // since no single record set drives the page.
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = "-1";
                                                    break;
                                                case "PageIndex":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = PgIndex.ToString();
                                                    break;
                                                case "RecordIndex":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = "-1";
                                                    break;
                                                case "IsFirstPage":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = "1";
                                                    break;
                                                case "NotLastPage":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = "0";
                                                    break;
                                                case "NbPages":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = iNbPages_n.ToString();
                                                    break;
                                                case "Next":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = iPageNumber_n.ToString();
                                                    break;
                                                case "Previous":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = iPageNumber_n.ToString();
                                                    break;
                                                case "NotFirstPage":
                                                    sTrim[GetFieldPosition(cIdentifier, sName)] = "0";
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        sTrim[GetFieldPosition(cIdentifier, sName)] = "";
                                    }
                                }
                            }

                            // Objects not handled by the record loop are sized and filtered once
                            // here.
                            if (cIdentifier == "PICTURE")
                            {
                                string imgUri = sTrim[17];
                                if (imgUri.Length > 0)
                                {
                                    if (sTrim[10] == "0" || sTrim[11] == "0")
                                    {
                                        var imgAttributes = GetPictureParams(sFolder, imgUri, ref cRetBuild).Split(' ');
                                        sTrim[15] = imgAttributes[0];
                                        sTrim[14] = imgAttributes[1];
                                        sTrim[16] = imgAttributes[2];
                                        if (sTrim[10] == "0") { sTrim[10] = imgAttributes[0]; }
                                        if (sTrim[11] == "0") { sTrim[11] = imgAttributes[1]; }
                                    }
                                    else
                                    {
                                        sTrim[15] = "1";
                                        sTrim[14] = "1";
                                        sTrim[16] = "1";
                                    }
                                }
                                else
                                {
                                    sTrim[15] = "0";
                                    sTrim[14] = "0";
                                    sTrim[16] = "0";
                                }
                            }

                            // The common emission test is the same as on plain pages, PAGE
                            // included.
                            if (cIdentifier == "PAGE" || cIdentifier == "TEXT_PAD" || cIdentifier == "LOAD" || iTransacID > 997 || sTrim[12] == "1")
                            {
                                oneL = "";
                                for (n = 1; n <= sTrim.GetUpperBound(0); n++)
                                {
                                    oneL = oneL + "*" + sTrim[n];
                                }
                                oneL = PgIndex.ToString() + "," + k + "," + oneL;
                                var Object_n = docOut.CreateElement("Object");
                                Page.AppendChild(Object_n);
                                Object_n.InnerText = oneL;
                                k = k + 1;
                            }
                        }

                        // k counts every line appended to the single page, repeated records
                        // included.
                        att = PageAttr.CreateAttribute("NumberOfObjects");
                        att.Value = k.ToString();
                        Page.Attributes.SetNamedItem(att);
                        countDocInitPageObjs = countDocInitPageObjs + 1;
                        #endregion
                    }
                }



                //capping build loop with the following

                p = iPageInit + countDocInitPageObjs;
                #endregion
            }
            #region recycling
            // Recycling applies only when the pages overrun iPageMax from iPageInit but would fit
            // from iRootNbPages. For example, iPageInit 90, 15 pages, iPageMax 100 and
            // iRootNbPages 5 give 105 > 100 and 20 <= 100, so the build restarts at 5.
            if (countDocInitPageObjs + iPageInit > iPageMax & FlagRecycling == true & countDocInitPageObjs + iRootNbPages <= iPageMax)
            {
                // iGoToPage keeps its offset from the first page: 92 with iPageInit 90 becomes 92
                // - 90 + 5 = 7.
                iGoToPage = iGoToPage - iPageInit + iRootNbPages;
                iPageInit = iRootNbPages;
                // The request file for this transaction is deleted before the rebuild; File.Delete
                // does not throw when the file is already absent.
                File.Delete(Path.Combine(sFolder, "request" + iTransacID.ToString() + ".txt"));
                // A full rebuild is needed because page indices, GOTO targets and Internal
                // counters all embed p. The page count does not depend on p, so the second pass
                // does not overrun again.
                goto build;
            }

            // Without recycling, or when recycling cannot make the pages fit, an overflow goes
            // down the error path, so the caller gets the empty service instead of a partial one.
            if (countDocInitPageObjs + iPageInit > iPageMax)
            {
                // "Page overflow" is the only message for this case; the required and available
                // page counts are not reported.
                cRetBuild.Add("Page overflow");
                goto err;
            }

            // The check looks for the literal text \-\ in sCurRequest before calling
            // ResetRequestFile.
            if (sCurRequest.Contains("\\-\\"))
            {
                // ResetRequestFile receives the values after any recycling, so the shifted
                // iGoToPage and iPageInit reach it.
                ResetRequestFile(sFolder, iTransacID, iGoToPage, iPageInit, countDocInitPageObjs, sCurRequest);
            }

            #endregion
            #region wrap up

            // NumberOfPages takes the page count of the last pass.
            docOut.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("NumberOfPages").Value = countDocInitPageObjs.ToString();


            // PrioritySetup and TabSetUp work on the finished page set and get iPageInit after any
            // recycling.
            PrioritySetup(ref docOut, iPageInit, ref priority);
            TabSetUp(ref docOut, iTransacID, Tabs);

            // Output is set only on success here. The local reference is then dropped, and the
            // goto skips the error block.
            Output = docOut;
            docOut = null;
            goto normal_end;
        #endregion

        // Every failure above jumps here with its message already in cRetBuild.
        err:

            if (iTransacID != 999 & iTransacID != 998)
            {
                // For every iTransacID other than 998 and 999, Output is replaced by a NullService
                // document carrying the service name and time. With 998 or 999, Output keeps
                // whatever value the caller passed in.
                XmlDocument errTableDoc = new XmlDocument();
                errTableDoc.LoadXml(XMLTemplates.NullService);

                errTableDoc.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("ServiceName").Value = sSerName;
                errTableDoc.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("LastUpdate").Value = DateTime.Now.ToString("s");
                // The error document's PageInit is set to iSenderPage, not to iGoToPage.
                errTableDoc.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("PageInit").Value = iSenderPage.ToString();
                Output = errTableDoc;
                errTableDoc = null;
            }

        // Success and error paths both reach this cleanup.
        normal_end:

            if (!(FlagDebug | FlagPreserve))
            {
                // Unless FlagDebug or FlagPreserve is set, the caller's Services and Recordsets
                // dictionaries are emptied, so they cannot be passed again without being refilled.
                if (!(listRoots == null) && !(Services == null))
                {
                    Services.Clear();
                    Recordsets.Clear();
                }
            }

            // m_ImProp is cleared on every exit, error or success, whatever the flags.
            m_ImProp.Clear();

            Output_n = null;
            att = null;
            NdList = null;
            PageAttr = null;

        }
    }
}
