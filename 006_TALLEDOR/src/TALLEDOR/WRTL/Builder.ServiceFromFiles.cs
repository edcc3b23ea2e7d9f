using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml;
using System.Drawing.Drawing2D;


namespace TALLEDOR.WRTL
{
    /// <summary>
    /// Build a service to be wrapped in a common (OLIVE) transaction
    /// </summary>
    public partial class Builder
    {
        /// <summary>
        /// Compile services and build a Windows Confluence database
        /// </summary>
        /// <param name="cServices">Collection of structured recordset names ending on ".xml"</param>
        /// <param name="cRetBuild">Collection of error messages</param>
        /// <param name="sFolder">Folder containing structured recordsets and where to create the build</param>
        /// <param name="sOutputPath">Output Filename</param>
        /// <param name="sSerName">Output Service Name</param>
        /// <param name="iVersion">Service Version</param>
        /// <param name="iTransacID">OLIVE TransactionID set to 0 when running via button click</param>
        /// <param name="iSenderPage">PageIndex of page sending the transaction</param>
        /// <param name="iGoToPage">PageIndex of page to navigate to at start of the transaction - used iwth iRecycle</param>
        /// <param name="iPageInit">Start page index for the first structured recordset to be built in the service</param>
        /// <param name="iPageMax">Max number of pages available to be built in the service - used with iRecycle</param>
        /// <param name="iRootNbPages">Page index for the first page not to be recycled after the Service reaches iPageMax pages - used with iRecycle</param>
        /// <param name="FlagDebug">Set to 1 if files are to be built and kept and Windows WRTL used.</param>
        /// <param name="ConfigFile">Configuration File Name - used to substitute #XYZ tokens in the app.xml with values</param>
        /// <param name="sCurRequest">Full string captured by calling app so that Request are not reset</param>
        /// <param name="FlagRecycling">Set to true to recycle the service. Must be set to true in conjunction with iGoToPage, iPageInit, iPageMax and iRootNbPages</param>
        /// <param name="Tabs">JS Code for collapsible pages</param>
        public void BuildService(List<string> cServices, ref List<string> cRetBuild, string sFolder, string sOutputPath, string sSerName, int iVersion
            , int iTransacID, int iSenderPage, int iGoToPage, int iPageInit, int iPageMax, int iRootNbPages, bool FlagDebug, bool FlagPreserve, string ConfigFile
            , string sCurRequest, bool FlagRecycling, bool Tabs) {
            // build a service within a framework

            XmlDocument[] xdocs = new XmlDocument[1];            // an array of xml documents
            // Starts as an empty document with no root element. When no configuration file is
            // named it stays that way, and GetConfigParams then answers each "#" setting with an
            // empty value and adds the message "No declared configuration file" to cRetBuild.
            XmlDocument xconfig = new XmlDocument();            // the configuration file
            // Recordset names collected by FileRoots. A name's position in this list is also the
            // position of its loaded document in xdocs, and it is that position that iRootIndex
            // and FlagRootIndex hold in the layouts below.
            List<string> roots = new List<string>();            // a collection of file roots

            // i is shared by many loops in this method. In the page-for-page copy it is the
            // template page number and is still read inside the object loop for "PageIndex" values
            // and for the object prefix, so no loop nested in that copy may reuse it.
            int i = 0;                                          // a general counter
            // row counts templates from 1, so the header values are copied from the first template
            // only and later templates add pages without touching the header.
            int row = 0;                                        // a service counter
            // id indexes the template's Object elements. In the list layouts it also indexes
            // alObj, which was filled in the same object order, so the two lists stay aligned.
            int id = 0;                                         // an object counter
            // col serves both the root and update lookups and the attribute loops. Each lookup
            // finishes before the attribute loop that reuses col begins, so the two uses do not
            // overlap.
            int col = 0;                                        // an attribute and lookup counter
            // irow indexes data rows. In the list layouts its parity also picks between the two
            // model templates, and irow + 1 becomes the reported record number.
            int irow = 0;                                       // a data row counter
            // iObj numbers the objects written on the current page, starting at 0. Its final value
            // for a page becomes that page's NumberOfObjects attribute.
            int iObj = 0;                                       // number of objects on the current page
            // iPage counts pages written in this pass over all templates. It decides where the
            // next template starts, the NumberOfPages value in the header and the overflow test
            // after the loop.
            int iPage = 0;                                      // number of pages laid out
            // iCurPage is the absolute page index of the first page of the template being built;
            // every page index in the layouts is an offset from it.
            int iCurPage = 0;                                   // current Page Index
            // attr is reused both for the attribute being read in the attribute loops and for the
            // NumberOfObjects attribute added to each finished page.
            XmlAttribute attr;

            // doc is the service being assembled. It is reloaded from the boot template at
            // lbl_Start, so a recycled pass discards whatever an earlier pass appended.
            XmlDocument doc = new XmlDocument();
            XmlDocument doc2 = new XmlDocument();
            // xeService is the Page element currently being filled; objects are appended to it
            // until the next page element replaces it.
            XmlElement xeService;
            XmlElement xeObject;
            // xnService is the root element of doc; generated pages are appended directly under
            // it, in the order they are built.
            XmlNode xnService;

            XmlNodeList xns;
            XmlNodeList xnObj;
            XmlNodeList objrow;

            // Receives from PrioritySetup the page indices that end up with priority 0, with the
            // opening page first.
            List<string> cCalled = new List<string>();

            // "row" is the element name of a data record in the recordset files. It is used with
            // GetElementsByTagName and, in the single-page layout, inside a built XPath
            // expression.
            string xpath = @"row";                              // xpath to the row element

            // sRoot holds the full path of a recordset file. The cleanup at lbl_cleanup builds the
            // same paths again to delete the files.
            string sRoot = "";                                  // the current file root

            // start of service build

            if (cServices == null || cServices.Count <= 0)
            {
                // Every failure path jumps to lbl_exit, which writes the fallback service and then
                // cleans up.
                cRetBuild.Add("No service declared");
                // roots is still empty at this point, so the cleanup after lbl_exit has no
                // recordset files to delete and only the fallback service is written.
                goto lbl_exit;
            }

            // All service templates must exist before anything is built. A missing one ends the
            // build with a message.
            foreach (String sService in cServices)
            {
                // Templates are looked up under sFolder; Path.Combine returns the name itself when
                // it is rooted, so an absolute entry in cServices is used as given.
                if (!File.Exists(Path.Combine(sFolder, Convert.ToString(sService))))
                {
                    cRetBuild.Add(Convert.ToString(sService) + " service does not exist");
                    // Nothing has been written yet, so this failure only produces the fallback
                    // service, and roots is still empty for the cleanup.
                    goto lbl_exit;
                }
            }

            // FileRoots opens each template once only to collect FileRoot values, each once, in
            // order of appearance, skipping "Internal". The templates are loaded again one at a
            // time by the build loop below.
            roots = this.FileRoots(cServices, sFolder);

            if (roots != null)                                 // read the data
            {
                // xdocs follows the order of roots, so a root's index in roots also selects its
                // document.
                Array.Resize<XmlDocument>(ref xdocs, roots.Count);

                // The loop runs over every collected root, so each xdocs slot is filled before any
                // layout reads it.
                for (i = 0; i <= roots.Count - 1; i++)
                {
                    // Recordset files are named root + transaction ID + ".xml", so "Orders" with
                    // ID 12 gives "Orders12.xml".
                    sRoot = Path.Combine(sFolder, roots[i].ToString() + Convert.ToString(iTransacID) + ".xml");
                    // A missing recordset stops the build, but roots is already filled, so the
                    // cleanup still deletes those recordset files that do exist unless FlagDebug
                    // or FlagPreserve is set.
                    if (!File.Exists(sRoot))
                    {
                        cRetBuild.Add(roots[i].ToString() + " recordset does not exist");
                        goto lbl_exit;
                    }
                    xdocs[i] = new XmlDocument();
                    // With no resolver, external DTDs and entities are not fetched when loading.
                    xdocs[i].XmlResolver = null;
                    // Each recordset is loaded whole and stays in memory for the rest of the call;
                    // the layouts search it again for each attribute they fill.
                    xdocs[i].Load(sRoot);
                }
            }

            /// load the configuration file
            if (ConfigFile.Length > 0 && ConfigFile.Contains(":\\"))
            {
                // A name containing ":\" is taken as an absolute drive path, such as
                // C:\Config\app.xml, and must exist exactly as given.
                if (!File.Exists(ConfigFile))
                {
                    cRetBuild.Add(ConfigFile + " does not exist");
                    goto lbl_exit;
                }
                // A fresh document replaces the empty one made at the start, so GetConfigParams
                // finds a root element to search.
                xconfig = new XmlDocument();
                xconfig.XmlResolver = null;
                xconfig.Load(ConfigFile);

            }
            else if (ConfigFile.Length > 0 && !ConfigFile.Contains(":\\"))
            {
                // A relative config name is resolved against the parent of sFolder.
                ConfigFile = Path.Combine((new DirectoryInfo(sFolder)).Parent.FullName, ConfigFile);

                // Example: sFolder D:\Build\Data and ConfigFile app.xml give D:\Build\app.xml. The
                // message reports this combined path, not the name that was passed in.
                if (!File.Exists(ConfigFile))
                {
                    cRetBuild.Add(ConfigFile + " does not exist");
                    goto lbl_exit;
                }
                xconfig = new XmlDocument();
                xconfig.XmlResolver = null;
                xconfig.Load(ConfigFile);
            }

        // Recycling jumps back here with iPageInit and iGoToPage lowered. Everything from here on
        // is rebuilt, while roots, xdocs and xconfig, loaded above, are reused and not read again
        // from disk.
        lbl_Start:
            CreateOGDLRef();
            // The boot template is loaded again on every start, so a recycled build begins empty.
            doc.LoadXml(XMLTemplates.ServiceBoot);
            // The root element of the freshly loaded boot template; every generated page is
            // appended under it.
            xnService = doc.DocumentElement;

            // Reset here and not at their declaration, because a recycled pass must count
            // templates and pages from zero again.
            row = 0;                                    // for each service
            iPage = 0;
            // The first template starts at iPageInit; each later one starts where the previous one
            // ended, as set at the bottom of this loop.
            iCurPage = iPageInit;

            // Templates are laid out in list order, and their pages follow each other without gaps
            // in the page numbering.
            foreach (string sService in cServices)
            {
                                                    // each recordset will be a new service page
                row += 1;                                   // next service

                // Loaded again here rather than kept from FileRoots, with external resolution
                // turned off as for the recordsets.
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(Path.Combine(sFolder, sService.ToString()));     // read the xml header

                // Header values come from the first service only.
                if (row == 1)                                   // for the first service apply app attributes of : service version, service name, last update, program instruction
                {
                    // The first service template must contain a ProcessInstr element; Item(0)
                    // returns null when it is absent, and reading its InnerText then throws.
                    doc.GetElementsByTagName("ProcessInstr").Item(0).InnerText = xdoc.GetElementsByTagName("ProcessInstr").Item(0).InnerText;
                    XmlAttributeCollection attribs = doc.GetElementsByTagName("Identifier").Item(0).Attributes;
                    // The service name comes from the sSerName argument, not from the template,
                    // and is also the prefix of each PageName built below.
                    attribs.GetNamedItem("ServiceName").Value = sSerName;
                    // The "s" format writes a sortable local time, e.g. 2020-01-31T14:05:00.
                    attribs.GetNamedItem("LastUpdate").Value = System.DateTime.Now.ToString("s");
                    // The version written is the iVersion argument as a decimal string.
                    attribs.GetNamedItem("ServiceVersion").Value = iVersion.ToString();

                    (doc.GetElementsByTagName("Structure").Item(0).Attributes["PageInit"]).Value = Convert.ToString(iGoToPage);
                }

                // Columns: 0 FileRoot, 1 Mode, 2 RecordKey, 3 Step, 4 NbSteps, 5 Padding, 6
                // UpdateIndex. Missing attributes stay null.
                String[,] cMode = { };

                // Set when a mode 3 update is seen; a later mode 1 or 2 update is then rejected as
                // an invalid structure.
                bool FlagUpdateDataSR = false;
                // Set by the first mode 1, 2 or 3 update. While it stays false, the template is
                // copied page for page.
                bool FlagNormalUpdate = false;
                // Set when a second mode 1 or 2 update follows the first; the template is then
                // built on one page by the last layout branch.
                bool FlagNoServiceMatch = false;
                // FlagIndex is the row of cMode for the first binding update; its FileRoot, Mode,
                // RecordKey, Step, NbSteps and Padding columns drive the list layouts.
                int FlagIndex = 0;
                // FlagRootIndex points into roots and xdocs and selects the recordset whose rows
                // the list layouts page through.
                int FlagRootIndex = 0;

                // Update elements are searched through the whole template, not under one page
                // only.
                XmlNodeList xnUpdates = xdoc.GetElementsByTagName("Update");

                // cMode gets one row per Update element, so GetUpperBound(0) in the lookups below
                // is the last Update index, and it is -1 when the template has none.
                cMode = new string[xnUpdates.Count, 7];

                for (i = 0; i <= xnUpdates.Count - 1; i++)
                {
                    if (xnUpdates.Item(i).Attributes.GetNamedItem("FileRoot") != null)
                    {
                        cMode[i, 0] = xnUpdates.Item(i).Attributes.GetNamedItem("FileRoot").Value;
                    }
                    if (xnUpdates.Item(i).Attributes.GetNamedItem("Mode") != null)
                    {
                        // Convert.ToString on a string returns it unchanged; the numeric parsing
                        // happens where each column is used.
                        cMode[i, 1] = System.Convert.ToString(xnUpdates.Item(i).Attributes.GetNamedItem("Mode").Value);
                    }
                    if (xnUpdates.Item(i).Attributes.GetNamedItem("RecordKey") != null)
                    {
                        cMode[i, 2] = System.Convert.ToString(xnUpdates.Item(i).Attributes.GetNamedItem("RecordKey").Value);
                    }
                    if (xnUpdates.Item(i).Attributes.GetNamedItem("Step") != null)
                    {
                        cMode[i, 3] = System.Convert.ToString(xnUpdates.Item(i).Attributes.GetNamedItem("Step").Value);
                    }
                    if (xnUpdates.Item(i).Attributes.GetNamedItem("NbSteps") != null)
                    {
                        cMode[i, 4] = System.Convert.ToString(xnUpdates.Item(i).Attributes.GetNamedItem("NbSteps").Value);
                    }
                    if (xnUpdates.Item(i).Attributes.GetNamedItem("Padding") != null)
                    {
                        cMode[i, 5] = System.Convert.ToString(xnUpdates.Item(i).Attributes.GetNamedItem("Padding").Value);
                    }
                    if (xnUpdates.Item(i).Attributes.GetNamedItem("UpdateIndex") != null)
                    {
                        cMode[i, 6] = System.Convert.ToString(xnUpdates.Item(i).Attributes.GetNamedItem("UpdateIndex").Value);
                    }

                    // Mode 1 or 2 can only be the first binding mode. A later 1 or 2 sets
                    // FlagNoServiceMatch, and a 1 or 2 after a 3 is an error. Mode 3 is accepted
                    // only if no mode was set before it. A missing Mode converts from null to 0
                    // and matches no case.
                    switch (System.Convert.ToInt32(cMode[i, 1]))
                    {
                        case 1:
                        case 2:
                            if (FlagUpdateDataSR)
                            {
                                cRetBuild.Add(sService.ToString() + " has invalid update structure");
                                goto lbl_exit;
                            }

                            // FlagIndex and FlagRootIndex record the first binding update and its
                            // recordset. They stay 0 if no root matches.
                            if (FlagUpdateDataSR == false && FlagNormalUpdate == false)
                            {
                                FlagNormalUpdate = true;
                                FlagIndex = i;
                                // The first root whose name equals this update's FileRoot is
                                // taken; FileRoots adds each name once, so at most one can match.
                                for (col = 0; col <= roots.Count - 1; col++)
                                {
                                    if (roots[col].ToString() == cMode[i, 0])
                                    {
                                        FlagRootIndex = col;
                                        break;
                                    }
                                }
                            }
                            else if (FlagUpdateDataSR == false && FlagNormalUpdate == true)
                            {
                                // The service is no longer paged by one update; the
                                // FlagNoServiceMatch branch lays everything on one page and fills
                                // each bound object from its own update row.
                                FlagNoServiceMatch = true;
                            }

                            break;

                        case 3:
                            // A mode 3 update must be the first and only binding update; a later 1
                            // or 2 is rejected by the check above, and a later 3 by the else
                            // below.
                            if (FlagNormalUpdate == false)
                            {
                                FlagUpdateDataSR = true;
                                FlagNormalUpdate = true;
                                FlagIndex = i;
                                for (col = 0; col <= roots.Count - 1; col++)
                                {
                                    if (roots[col].ToString() == cMode[i, 0])
                                    {
                                        FlagRootIndex = col;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                cRetBuild.Add(sService.ToString() + " has invalid update structure");
                                goto lbl_exit;
                            }
                            break;
                    }
                }

                // Services without a binding update copy each template page one-for-one, starting
                // at iCurPage.
                if (FlagNormalUpdate == false)
                {
                    // All Page elements of the template in document order; the position i of a
                    // page gives its new index i + iCurPage.
                    xns = xdoc.GetElementsByTagName("Page");

                    for (i = 0; i <= xns.Count - 1; i++)
                    {
                        // Created in doc, the service being built, so it can be appended under
                        // xnService.
                        xeService = doc.CreateElement("Page");
                        // The page name is the service name plus the absolute index, e.g.
                        // "Menu12".
                        xeService.SetAttribute("PageName", sSerName + Convert.ToString(i + iCurPage));
                        xeService.SetAttribute("PageIndex", Convert.ToString(i + iCurPage));
                        // An empty priority is resolved later by PrioritySetup: 0 for the page the
                        // service opens on, 1 for the others.
                        xeService.SetAttribute("Priority", "");

                        // Appended before its objects are built, so pages keep the order of the
                        // template.
                        xnService.AppendChild(xeService);

                        XmlElement xePage = (XmlElement)xns.Item(i);
                        iObj = 0;

                        // Searched under this page element only, so each object stays on the page
                        // it was defined on.
                        xnObj = xePage.GetElementsByTagName("Object");

                        for (id = 0; id <= xnObj.Count - 1; id++)
                        {
                            // The object's text is its field line, "page,ordinal,**TYPE*...",
                            // while its XML attributes say how to fill the fields.
                            string sObj = xnObj.Item(id).InnerText;      // read out the row
                            string Identifier = GetIdentifier(ref sObj);     // get the record identifier
                            // cFields is the working copy that every filling step below writes
                            // into. Index 0 holds the old "page,ordinal," and is replaced when the
                            // line is rebuilt.
                            string[] cFields = GetFieldTable(ref sObj);

                            // Stays -1 for objects without FileRoot, for "Internal", and for a
                            // root name that is not in roots.
                            int iRootIndex = -1;                         // a file root in the row?
                            // The matched cMode row supplies, in column 2, the name of the row
                            // attribute that is compared with the object's RecordID.
                            int iUpdateIndex = -1;
                            string sFileRoot = "";
                            string sPageName = "";
                            XmlAttributeCollection attribs = xnObj.Item(id).Attributes;
                            if (attribs["FileRoot"] != null)
                            {
                                // The FileRoot value picks the source of the fields: a recordset
                                // name, "Internal" for page values computed here, or no attribute
                                // for objects filled only from "#" settings.
                                sFileRoot = (attribs["FileRoot"]).Value;
                                for (col = 0; col <= roots.Count - 1; col++)
                                {
                                    if (roots[col].ToString() == sFileRoot)
                                    {
                                        iRootIndex = col;
                                        break;
                                    }
                                }
                                for (col = 0; col <= cMode.GetUpperBound(0); col++)
                                {
                                    if (cMode[col, 0] == sFileRoot)
                                    {
                                        iUpdateIndex = col;
                                        break;
                                    }
                                }
                            }

                            if (attribs["PageName"] != null)
                            {
                                sPageName = attribs["PageName"].Value;
                                // Contains("GOTO") searches the whole object line, so the word
                                // anywhere in it enables the rewrite. A "#" PageName is not
                                // handled here; the attribute loop below replaces it with a
                                // configuration value.
                                if (!sPageName.StartsWith("$") && !sPageName.StartsWith("#") && sObj.Contains("GOTO"))
                                {    // set the action URL - try to get page name for link characters
                                    // A plain numeric PageName on a GOTO object is relative to
                                    // this service and is shifted by iCurPage. "2" with iCurPage
                                    // 10 becomes "12".
                                    cFields[GetFieldPosition(Identifier, "PageName")] = Convert.ToString(System.Convert.ToInt32(cFields[GetFieldPosition(Identifier, "PageName")]) + iCurPage);
                                }
                                else if (sPageName.StartsWith("$") && sObj.Contains("GOTO"))
                                {
                                    // A "$" PageName is used literally, without the "$".
                                    cFields[GetFieldPosition(Identifier, "PageName")] = Utilities.SubstringAfter(sPageName, "$");
                                }
                            }

                            string xrecordID = "";
                            if (attribs["RecordID"] != null)
                            {
                                // RecordID is the key of the row this object shows. Without it the
                                // value stays empty, and only a row whose key attribute is empty
                                // can match.
                                xrecordID = attribs["RecordID"].Value;
                            }

                            // Each XML attribute maps one object field: the attribute name is the
                            // field, found through GetFieldPosition, and the attribute value says
                            // where the content comes from.
                            for (col = 0; col <= attribs.Count - 1; col++)
                            {
                                attr = (XmlAttribute)attribs.Item(col);
                                string xn = attr.Name;
                                string xv = attr.Value;
                                // Attributes that only bind the object, and "$" and "#" values,
                                // are not fetched from data.
                                if (xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID" && (!xv.StartsWith("$")) && (!xv.StartsWith("#")))   // the database value to be fetched
                                {
                                    // A data attribute's value names an attribute of the matching
                                    // row. For example Caption="Title" copies the row's Title
                                    // attribute into the object's Caption field.
                                    if ((sFileRoot != "Internal") && (sFileRoot.Length > 0))
                                    {
                                        // The row list is fetched and walked again for each
                                        // attribute; rows are compared one by one, with no index.
                                        objrow = xdocs[iRootIndex].GetElementsByTagName(xpath);               // find the row
                                        if (objrow.Count == 0)
                                        {
                                            // Field 12 = "0" marks the object as not found. It is
                                            // then only kept if its identifier or the transaction
                                            // ID puts it on the keep list.
                                            cFields[12] = "0";
                                            // break leaves the attribute loop, so later attributes
                                            // of this object, including "#" settings, are not
                                            // filled.
                                            break;
                                        }
                                        Boolean FlagFound = false;
                                        for (irow = 0; irow <= objrow.Count - 1; irow++)
                                        {
                                            // The row is found by comparing its RecordKey
                                            // attribute with the object's RecordID, and it must
                                            // also carry the attribute being fetched.
                                            if ((objrow.Item(irow).Attributes[cMode[iUpdateIndex, 2]]).Value == xrecordID && objrow.Item(irow).Attributes[xv] != null)
                                            {
                                                // The first row that matches wins; later rows with
                                                // the same key value are not read.
                                                FlagFound = true;
                                                string sTest = objrow.Item(irow).Attributes[xv].Value;
                                                if (xn == "Caption")
                                                {
                                                    sTest = sTest.Replace("\n", " ");
                                                    // Captions are flattened to one line and cut to
                                                    // MAX_LENGTH characters.
                                                    if (sTest.Length > MAX_LENGTH)
                                                    {
                                                        sTest = sTest.Substring(0, MAX_LENGTH);
                                                    }
                                                }
                                                // GetFieldPosition turns the attribute name into the
                                                // field's index in this object type's layout.
                                                cFields[GetFieldPosition(Identifier, xn)] = sTest;
                                                break;
                                            }
                                        }
                                        // A row can exist yet lack the attribute asked for; that
                                        // also counts as not found, and the object is then dropped
                                        // unless its type or the transaction keeps it.
                                        if (!FlagFound)
                                        {
                                            cFields[12] = "0";
                                        }
                                    }
                                    else if ((sFileRoot == "Internal") && iTransacID != 998)
                                    {
                                        switch (xv)
                                        {
                                            case "SenderPage":
                                                // iSenderPage is the page that sent the transaction,
                                                // so a "SenderPage" field lets a generated object
                                                // point back to it.
                                                cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(iSenderPage);
                                                // continue inside the switch moves to the next
                                                // attribute; it does not leave the switch to the
                                                // statements below it.
                                                continue;
                                            case "PageIndex":
                                                // Uses i, the template page number, so the value
                                                // equals this page's own PageIndex.
                                                cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(i + iCurPage);
                                                continue;
                                            // Other Internal names, such as the paging values
                                            // filled in the list layouts, leave the template field
                                            // unchanged in a page-for-page copy.
                                            default:
                                                continue;
                                        }
                                    }
                                    else if ((sFileRoot == "Internal") && iTransacID == 998)
                                    {
                                        // For transaction 998 internal values are blanked instead
                                        // of filled.
                                        cFields[GetFieldPosition(Identifier, xn)] = "";
                                    }
                                }
                                else if ((xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID") && (xv.StartsWith("#")))
                                {
                                    // A "#" value is the name of a setting looked up in the
                                    // configuration file.
                                    cFields[GetFieldPosition(Identifier, xn)] = GetConfigParams(ref xconfig, Utilities.SubstringAfter(xv, "#"), xn, ref cRetBuild);          // config parameters in the app.xml file
                                }
                            }

                            // PICTURE objects need their size fields completed before the line is
                            // written; the same block is repeated in each layout.
                            if (Identifier == "PICTURE")                                // picture dimensions and grayscale
                            {
                                // Field 17 holds the picture path, taken relative to sFolder
                                // unless it is rooted.
                                string sPath = cFields[17];
                                // GetPictureParams keeps results in m_ImProp by full path, so a
                                // picture used on many pages is read from disk once per call.
                                if (sPath.Length > 0)
                                {
                                    // Picture dimensions are read only if a display size is 0.
                                    // Display sizes of 0 are then replaced by the picture's own
                                    // size.
                                    if (cFields[10] == "0" || cFields[11] == "0")
                                    {
                                        // GetPictureParams returns "width height grayscale"
                                        // separated by spaces.
                                        string[] dims = GetPictureParams(sFolder, sPath, ref cRetBuild).Split(' ');
                                        // Example: display width "0", display height "120" and a
                                        // 640 by 480 picture give field 15 = 640, field 14 = 480,
                                        // field 10 = 640, while field 11 keeps 120. An absent or
                                        // unreadable picture yields "0 0 0", so a display size of
                                        // 0 stays 0.
                                        cFields[15] = dims[0];       // picture width
                                        cFields[14] = dims[1];       // picture height
                                        cFields[16] = dims[2];       // picture grayscale (0/1)
                                        if (cFields[10] == "0")        // image display width
                                        {
                                            cFields[10] = dims[0];
                                        }
                                        if (cFields[11] == "0")        // image display height
                                        {
                                            cFields[11] = dims[1];
                                        }
                                    }
                                    else
                                    {   // dont need dimensions or gray Scales - default to origional size and color
                                        // When both display sizes are given, the picture fields
                                        // are set to "1".
                                        cFields[15] = "1";
                                        cFields[14] = "1";
                                        cFields[16] = "1";
                                    }
                                }
                                else
                                {
                                    // With no picture path, the picture fields are set to "0".
                                    cFields[15] = "0";
                                    cFields[14] = "0";
                                    cFields[16] = "0";
                                }
                            }

                            // The keep test uses non-short-circuit |, so every operand is
                            // evaluated. Transactions above 997 keep every object.
                            if (Identifier == "PAGE" | Identifier == "TEXT_PAD" | Identifier == "LOAD" | iTransacID > 997 | cFields[12] == "1")       // row may have been flagged for deletion - but in this case some rows are objects anyway
                            {
                                // The line is rebuilt from the fields rather than edited in place,
                                // so the new page and ordinal replace field 0.
                                sObj = "";

                                // Starting at field 1 keeps the empty field 1, so the rebuilt text
                                // starts with "**TYPE". Example: fields "3,1,", "", "TEXT", "a"
                                // give "**TEXT*a", and with page 12 and ordinal 0 the line becomes
                                // "12,0,**TEXT*a".
                                for (int iField = 1; iField <= cFields.GetUpperBound(0); iField++)
                                {
                                    sObj = sObj + "*" + cFields[iField];
                                }

                                // An object line is "page,index," followed by "*"-separated fields
                                // from field 1 on, e.g. "12,0,*a*b".
                                sObj = Convert.ToString(i + iCurPage) + "," + Convert.ToString(iObj) + "," + sObj;

                                xeObject = doc.CreateElement("Object");

                                xeService.AppendChild(xeObject);              // add
                                xeObject.InnerText = sObj;               // add to service element
                                // iObj numbers objects within their page only; it is reset for
                                // each page.
                                iObj += 1;
                            }
                        }
                        // doc2 only creates the attribute object; SetNamedItem adds it to the page
                        // element in doc.
                        attr = doc2.CreateAttribute("NumberOfObjects");
                        // By now iObj counts only the objects actually written on the page, after
                        // the keep test dropped the others.
                        attr.Value = Convert.ToString(iObj);
                        xeService.Attributes.SetNamedItem(attr);
                        // One page is added per template page, so this copy adds exactly xns.Count
                        // pages to iPage.
                        iPage += 1;
                    }
                }
                else
                {
                    // Paging by a fixed number of rows per page: mode 1 or 2 with one binding
                    // update and a RecordKey naming a real key, not "step". NbSteps (column 4) is
                    // divided by and taken modulo below, so it must be a positive number.
                    if (FlagNormalUpdate == true && FlagNoServiceMatch == false && (cMode[FlagIndex, 1] == "1" || cMode[FlagIndex, 1] == "2") && cMode[FlagIndex, 2] != "step")
                    {       // under x recordIDs form a page
                        // i_nore is the number of real records laid out; it is capped at Padding
                        // when Padding is smaller than the row count.
                        int i_nore = 0;
                        // i_mod_pad is the 1-based number of the record last laid out by a model
                        // object; "RecordIndex" fields report it.
                        int i_mod_pad = 0;
                        // i_npag counts the pages that padding would fill; i_npag_text counts
                        // pages with real rows and drives the page numbers and the first and last
                        // page flags.
                        int i_npag = 0;
                        int i_npag_text = 0;

                        // find out how many pages and keep a copy of the distribution
                        if (Convert.ToInt32(cMode[FlagIndex, 5]) >= xdocs[FlagRootIndex].GetElementsByTagName(xpath).Count && cMode[FlagIndex, 5] != "0")
                        {     // pad with all rows of data if the padding requested is greater than the no. of rows returned
                            i_nore = xdocs[FlagRootIndex].GetElementsByTagName(xpath).Count;
                            // i_npag counts pages for the padded slot count and i_npag_text counts
                            // pages that hold real rows. With Padding 10, NbSteps 4 and 7 rows,
                            // i_npag = ceil(10/4) = 3 and i_npag_text = ceil(7/4) = 2.
                            i_npag = Convert.ToInt32(Math.Ceiling((double)Convert.ToInt32(cMode[FlagIndex, 5]) / (double)Convert.ToInt32(cMode[FlagIndex, 4])));
                            i_npag_text = Convert.ToInt32(Math.Ceiling((double)i_nore / (double)Convert.ToInt32(cMode[FlagIndex, 4])));
                        }
                        else if ((Convert.ToInt32(cMode[FlagIndex, 5]) < xdocs[FlagRootIndex].GetElementsByTagName(xpath).Count) && cMode[FlagIndex, 5] != "0")
                        {     // pad with n rows
                            // Fewer slots than rows: only the first Padding rows are used.
                            // Example: Padding 5, NbSteps 4 and 12 rows give i_nore 5 and two
                            // pages; rows 6 to 12 are not shown.
                            i_nore = Convert.ToInt32(cMode[FlagIndex, 5]);
                            i_npag = Convert.ToInt32(Math.Ceiling((double)Convert.ToInt32(cMode[FlagIndex, 5]) / (double)Convert.ToInt32(cMode[FlagIndex, 4])));
                            i_npag_text = Convert.ToInt32(Math.Ceiling((double)i_nore / (double)Convert.ToInt32(cMode[FlagIndex, 4])));
                        }
                        else
                        {      // no padding
                            // Padding "0": all rows are shown and no padding pages are added,
                            // since the padding page loop below runs from i_nore + 1 up to 0.
                            i_nore = xdocs[FlagRootIndex].GetElementsByTagName(xpath).Count;
                            i_npag = Convert.ToInt32(Math.Ceiling((double)i_nore / (double)Convert.ToInt32(cMode[FlagIndex, 4])));
                            // With no rows, ceil(0/n) is 0, so at least one page is forced. The
                            // text page count then matches it.
                            i_npag = i_npag > 0 ? i_npag : 1;
                            i_npag_text = i_npag;
                        }

                        // Counted so that the padding pages can estimate how many objects they
                        // hold.
                        int i_match_count = 0;
                        int i_nomatch_count = 0;

                        // All Object elements of the template, whatever page they sit on. In this
                        // layout the template's pages are merged, and each generated page is built
                        // from the whole object list.
                        xnObj = xdoc.GetElementsByTagName("Object");
                        // alObj[k] holds the AltObjID template for Object k, so it is indexed like
                        // xnObj.
                        String[] alObj = new String[xnObj.Count];

                        for (i = 0; i <= xnObj.Count - 1; i++)
                        {

                            XmlNode xnSObj = xnObj.Item(i);

                            if (xnSObj.Attributes["FileRoot"] != null)
                            {
                                // Objects bound to the paging recordset and carrying an AltObjID
                                // are model objects, repeated once per row on each page.
                                if (xnSObj.Attributes["FileRoot"].Value == cMode[FlagIndex, 0] && xnSObj.Attributes.GetNamedItem("AltObjID") != null)
                                {     // make model objects with their altobjid's -
                                    i_match_count++;
                                    String sAltObjId = xnSObj.Attributes.GetNamedItem("AltObjID").Value;
                                    // alObj[i] receives the AltObjID template text. It is taken
                                    // from the object itself if its text contains ",id,**", or
                                    // otherwise from the first object whose text does. It stays
                                    // null if none matches.
                                    if (xnSObj.InnerText.Contains("," + sAltObjId + ",**"))
                                    {      // avoid keeping all the objects
                                        alObj[i] = xnSObj.InnerText;
                                    }
                                    else
                                    {
                                        for (int icount = 0; icount < xnObj.Count; icount++)
                                        {
                                            if ((xnObj.Item(icount)).InnerText.Contains("," + sAltObjId + ",**"))
                                            {
                                                alObj[i] = xnObj.Item(icount).InnerText;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Bound objects without an AltObjID are counted but never laid out
                                // in these modes.
                                if (xnSObj.Attributes.GetNamedItem("FileRoot").Value == cMode[FlagIndex, 0] && xnSObj.Attributes.GetNamedItem("AltObjID") == null)
                                {      // count how many non model objects
                                    i_nomatch_count++;
                                }
                            }
                        }
                        // i_others counts objects that are copied once per page rather than once
                        // per row.
                        int i_others = xnObj.Count - i_match_count - i_nomatch_count;          // objects not bound to the update
                        // This offset decides which record starts a page. If NbSteps is not 1, a
                        // page starts when i % NbSteps == 1. With NbSteps 3, pages start at i = 1,
                        // 4, 7 and rowcur = i / 3 + 1 gives 1, 2, 3. If NbSteps is 1, every i
                        // starts a page and rowcur = i.
                        int InoreModes = Convert.ToInt32(cMode[FlagIndex, 4] != "1" ? 1 : 0);    // offset of the first row on a page

                        // The loop runs i from 1 to i_nore. When there are no records it still
                        // builds one page at i = 1.
                        for (int iRec = 0; iRec < Math.Max(i_nore, 1); iRec++)
                        {
                            // i is the 1-based record number; iRec only drives the loop count.
                            i = iRec + 1;
                            // A new page starts every NbSteps records. Example: NbSteps 4 gives
                            // starts at i = 1, 5 and 9, so 10 records make three pages, and
                            // records 9 and 10 go on the third.
                            if (i % Convert.ToInt32(cMode[FlagIndex, 4]) == InoreModes)
                            {
                                // rowcur is the 1-based page number within this service.
                                // rowcurpage is its absolute page index, offset by iCurPage.
                                int rowcur = i / Convert.ToInt32(cMode[FlagIndex, 4]) + InoreModes;
                                // Example: iCurPage 20 puts rowcur 1, 2 and 3 at page indices 20,
                                // 21 and 22.
                                int rowcurpage = rowcur + iCurPage - 1;
                                // Next and Previous point back to the current page on the last and
                                // first page, so navigation never leaves the service's page range.
                                int rownextpage = Convert.ToInt32(rowcur == i_npag_text ? rowcurpage : (rowcurpage + 1));
                                int rowprevpage = Convert.ToInt32(rowcur == 1 ? rowcurpage : rowcurpage - 1);
                                // The last page here is the last page with real rows; padding
                                // pages built afterwards do not change it. The four flags are 0 or
                                // 1 and feed the matching Internal fields.
                                int isLastPage = Convert.ToInt32(rowcur == i_npag_text ? 1 : 0);
                                int notLastPage = Convert.ToInt32(rowcur == i_npag_text ? 0 : 1);
                                int isFirstPage = Convert.ToInt32(rowcur == 1 ? 1 : 0);
                                int notFirstPage = Convert.ToInt32(rowcur == 1 ? 0 : 1);

                                // Page names and indices follow the same scheme as the
                                // page-for-page copy: sSerName followed by the absolute index.
                                xeService = doc.CreateElement("Page");
                                xeService.SetAttribute("PageName", sSerName + Convert.ToString(rowcurpage));
                                xeService.SetAttribute("PageIndex", Convert.ToString(rowcurpage));
                                // Priority spreads pages over the values 0 to 3 in proportion to
                                // their position. With 3 pages: floor(0*4/3) = 0, floor(4/3) = 1,
                                // floor(8/3) = 2.
                                xeService.SetAttribute("Priority", Convert.ToString(Math.Floor((double)((rowcur - 1) * 4) / (double)i_npag_text)));
                                xnService.AppendChild(xeService);                           // add

                                // Reset for each generated page, so ordinals restart at 0 on every
                                // page.
                                iObj = 0;

                                // Each template object is examined for each page; the tests below
                                // decide whether it is copied once, repeated per row, or left out.
                                for (id = 0; id <= xnObj.Count - 1; id++)
                                {
                                    XmlAttributeCollection attribs = xnObj.Item(id).Attributes;
                                    bool attribnoMatch = false;
                                    bool attribsMatch = false;

                                    // Three cases: unbound or bound to another recordset, copied
                                    // once per page; bound to the paging recordset with an
                                    // AltObjID, a model object; bound to it without one, so
                                    // neither flag is set and the object is left out.
                                    if (attribs["FileRoot"] != null)
                                    {
                                        if (attribs["FileRoot"].Value != cMode[FlagIndex, 0])
                                        {
                                            attribnoMatch = true;
                                        }
                                        else if (attribs["AltObjID"] != null)
                                        {
                                            attribsMatch = true;
                                        }
                                    }
                                    else
                                    {
                                        attribnoMatch = true;
                                    }

                                    if (attribnoMatch)
                                    {
                                        // Unbound objects are filled as in the page-for-page copy,
                                        // except that their Internal values describe the generated
                                        // page.
                                        string sObj = xnObj.Item(id).InnerText;      // read out the row
                                        string[] cFields = GetFieldTable(ref sObj);
                                        int iRootIndex = -1;                         // a file root in the row?
                                        int iUpdateIndex = -1;
                                        string sFileRoot = "";
                                        string sPageName = "";
                                        if (attribs["FileRoot"] != null)
                                        {
                                            sFileRoot = (attribs["FileRoot"]).Value;
                                            for (col = 0; col <= roots.Count - 1; col++)
                                            {
                                                if (roots[col].ToString() == sFileRoot)
                                                {
                                                    iRootIndex = col;
                                                    break;
                                                }
                                            }
                                            for (col = 0; col <= cMode.GetUpperBound(0); col++)
                                            {
                                                if (cMode[col, 0] == sFileRoot)
                                                {
                                                    iUpdateIndex = col;
                                                    break;
                                                }
                                            }

                                        }

                                        if (attribs["PageName"] != null)
                                        {
                                            sPageName = attribs["PageName"].Value;
                                        }

                                        // Same result as GetIdentifier: the text between "**" and
                                        // the next "*".
                                        string Identifier = Utilities.SubstringBefore(Utilities.SubstringAfter(sObj, "**"), "*");     // get the record identifier
                                        // Unlike the page-for-page copy, a numeric PageName is not
                                        // shifted here; only a "$" name is replaced.
                                        if (sPageName.StartsWith("$") && sObj.Contains("GOTO"))
                                        {    // set the action URL
                                            cFields[GetFieldPosition(Identifier, "PageName")] = Utilities.SubstringAfter(sPageName, "$");
                                        }

                                        string xrecordID = "";
                                        if (attribs["RecordID"] != null)
                                        {
                                            xrecordID = attribs["RecordID"].Value;
                                        }

                                        for (col = 0; col <= attribs.Count - 1; col++)
                                        {
                                            attr = (XmlAttribute)attribs.Item(col);
                                            string xn = attr.Name;
                                            string xv = attr.Value;

                                            if (xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID" && (!xv.StartsWith("$")) && (!xv.StartsWith("#")))   // the database value to be fetched
                                            {
                                                if ((sFileRoot != "Internal") && (sFileRoot.Length > 0))
                                                {
                                                    // Objects bound to another recordset are filled by
                                                    // key lookup in that recordset, like single records
                                                    // in the page-for-page copy.
                                                    objrow = xdocs[iRootIndex].GetElementsByTagName(xpath);               // find the row
                                                    if (objrow.Count == 0)
                                                    {
                                                        cFields[12] = "0";
                                                        break;
                                                    }
                                                    bool flagFound = false;
                                                    for (irow = 0; irow <= objrow.Count - 1; irow++)
                                                    {
                                                        if ((objrow.Item(irow).Attributes[cMode[iUpdateIndex, 2]]).Value == xrecordID && objrow.Item(irow).Attributes[xv] != null)
                                                        {
                                                            flagFound = true;
                                                            string sTest = objrow.Item(irow).Attributes[xv].Value;
                                                            if (xn == "Caption")
                                                            {
                                                                sTest = sTest.Replace("\n", " ");
                                                                if (sTest.Length > MAX_LENGTH)
                                                                {
                                                                    sTest = sTest.Substring(0, MAX_LENGTH);
                                                                }
                                                            }
                                                            cFields[GetFieldPosition(Identifier, xn)] = sTest;

                                                            break;
                                                        }
                                                    }
                                                    if (!flagFound)
                                                    {
                                                        cFields[12] = "0";
                                                    }
                                                }
                                                else if ((sFileRoot == "Internal") && iTransacID != 998 && xv != null)
                                                {
                                                    // Internal values here describe the generated page:
                                                    // its number within the service, its absolute index,
                                                    // its neighbours and the four flags computed at the
                                                    // page start above.
                                                    switch (xv)
                                                    {
                                                        case "SenderPage":
                                                            cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(iSenderPage);
                                                            break;
                                                        case "PageNumber":
                                                            cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rowcur);
                                                            break;
                                                        case "IsLastPage":
                                                            cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(isLastPage);
                                                            break;
                                                        case "NbRecords":
                                                            // NbRecords reports i_nore, the rows laid out, which
                                                            // is capped at Padding when Padding is smaller than
                                                            // the row count.
                                                            cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(i_nore);
                                                            break;
                                                        case "PageIndex":
                                                            cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rowcurpage);
                                                            break;
                                                        case "RecordIndex":
                                                            // i_mod_pad holds the number of the last record laid
                                                            // out by a model object earlier in this page's
                                                            // object loop, or on the previous page, so the value
                                                            // depends on where this object sits in the
                                                            // template's order.
                                                            cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(i_mod_pad);
                                                            break;
                                                        case "IsFirstPage":
                                                            cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(isFirstPage);
                                                            break;
                                                        case "NotLastPage":
                                                            cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(notLastPage);
                                                            break;
                                                        case "NbPages":
                                                            // NbPages is the count of pages with real rows;
                                                            // padding pages are not included.
                                                            cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(i_npag_text);
                                                            break;
                                                        case "Next":
                                                            cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rownextpage);
                                                            break;
                                                        case "Previous":
                                                            cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rowprevpage);
                                                            break;
                                                        case "NotFirstPage":
                                                            cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(notFirstPage);
                                                            break;
                                                    }
                                                }
                                                else if ((sFileRoot == "Internal") && iTransacID == 998)
                                                {
                                                    cFields[GetFieldPosition(Identifier, xn)] = "";
                                                }
                                            }
                                            else if ((xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID") && (xv.StartsWith("#")))
                                            {
                                                cFields[GetFieldPosition(Identifier, xn)] = GetConfigParams(ref xconfig, Utilities.SubstringAfter(xv, "#"), xn, ref cRetBuild);          // config paramters in the Configuration file
                                            }
                                        }

                                        // Picture sizing follows the same rules as in the
                                        // page-for-page copy.
                                        if (Identifier == "PICTURE")                                // picture dimensions and grayscale
                                        {
                                            string sPath = cFields[17];
                                            if (sPath.Length > 0)
                                            {
                                                if (cFields[10] == "0" || cFields[11] == "0")
                                                {
                                                    string[] dims = GetPictureParams(sFolder, sPath, ref cRetBuild).Split(' ');
                                                    cFields[15] = dims[0];       // picture width
                                                    cFields[14] = dims[1];       // picture height
                                                    cFields[16] = dims[2];       // picture grayscale (0/1)
                                                    if (cFields[10] == "0")        // image display width
                                                    {
                                                        cFields[10] = dims[0];
                                                    }
                                                    if (cFields[11] == "0")        // image display height
                                                    {
                                                        cFields[11] = dims[1];
                                                    }
                                                }
                                                else
                                                {   // dont need dimensions or gray Scales - default to origional size and color
                                                    cFields[15] = "1";
                                                    cFields[14] = "1";
                                                    cFields[16] = "1";
                                                }
                                            }
                                            else
                                            {
                                                cFields[15] = "0";
                                                cFields[14] = "0";
                                                cFields[16] = "0";
                                            }


                                        }

                                        // The lookups above may have set field 12 to "0", which
                                        // drops the object here unless its type or the transaction
                                        // keeps it.
                                        if (Identifier == "PAGE" | Identifier == "TEXT_PAD" | Identifier == "LOAD" | iTransacID > 997 | cFields[12] == "1")       // row may have been flagged for deletion - but in this case some rows are objects anyway
                                        {
                                            sObj = "";  // reset so that we create a new row

                                            for (int iField = 1; iField <= cFields.GetUpperBound(0); iField++)
                                            {
                                                sObj = sObj + "*" + cFields[iField];
                                            }

                                            // The prefix uses the generated page index, not the
                                            // template's page.
                                            sObj = Convert.ToString(rowcurpage) + "," + Convert.ToString(iObj) + "," + sObj;

                                            xeObject = doc.CreateElement("Object");

                                            xeService.AppendChild(xeObject);              // add
                                            xeObject.InnerText = sObj;               // add to service element
                                            iObj += 1;
                                        }


                                    }
                                    else if (attribsMatch)
                                    {
                                        // Model object: laid out once per row that falls on this
                                        // page, alternating with its AltObjID template and shifted
                                        // by Step for each slot.
                                        string sObj = xnObj.Item(id).InnerText;      // read out the row
                                        // Read with id because alObj was filled in the same object
                                        // order.
                                        string sAltObjId = alObj[id];                           // the value to match on to the row to make model objects from
                                        objrow = xdocs[FlagRootIndex].GetElementsByTagName(xpath);              // find the row
                                        // With no data rows, neither real nor padded slots are
                                        // laid out for this model object on the page.
                                        if (objrow.Count != 0)
                                        {
                                            // istart and istop bound the rows shown on this page,
                                            // and istop is cut at the last real row. With i_nore
                                            // 7, NbSteps 4 and rowcur 2: istart = 4, istop =
                                            // min(7, 8) - 1 = 6.
                                            int istop = Convert.ToInt32(i_nore < rowcur * Convert.ToInt32(cMode[FlagIndex, 4]) ? i_nore : rowcur * Convert.ToInt32(cMode[FlagIndex, 4])) - 1;
                                            // istart is the 0-based index of the page's first row,
                                            // (rowcur - 1) times NbSteps.
                                            int istart = (rowcur - 1) * Convert.ToInt32(cMode[FlagIndex, 4]);
                                            for (irow = istart; irow <= istop; irow++)
                                            {
                                                // This value is also what "RecordIndex" fields on
                                                // later objects of the page report.
                                                i_mod_pad = irow + 1;
                                                // Each row is shifted by its slot on the page times
                                                // Step (column 3). The shift is added to the
                                                // template's own offset in field FieldAltObjIndex.
                                                // With Step 20, the third row on a page gets
                                                // template offset + 40.
                                                int col_entry = (irow - istart) * Convert.ToInt32(cMode[FlagIndex, 3]);
                                                // Parity comes from irow, the record's index in the
                                                // whole recordset, not from its slot on the page.
                                                // Example: with NbSteps 3, page 2 starts at irow 3,
                                                // so its first slot uses the AltObjID template.
                                                string sObj_new;
                                                // Even rows use the object's own template and odd
                                                // rows use the AltObjID template, so consecutive
                                                // rows alternate between the two models.
                                                if (irow % 2 == 0)
                                                {
                                                    sObj_new = sObj;
                                                }
                                                else
                                                {
                                                    sObj_new = sAltObjId;
                                                }

                                                // The chosen template's fields are the ones filled
                                                // and written; the base template is read only for
                                                // the offset.
                                                string[] cFields = GetFieldTable(ref sObj_new);
                                                // Example of the offset set next: base offset 100,
                                                // Step 20 and the third slot on a page give 100 + 40
                                                // = 140.
                                                string[] cFieldsDef = GetFieldTable(ref sObj);      // 2 obj template
                                                // The field that holds the position offset depends
                                                // on the mode: field 8 for mode 1 and field 9 for
                                                // mode 2.
                                                int FieldAltObjIndex = Convert.ToInt32(cMode[FlagIndex, 1] == "1" ? 6 : 7) + 2;
                                                // Field positions below are looked up with the base
                                                // template's type, so the AltObjID template is
                                                // expected to share its field layout.
                                                string Identifier = GetIdentifier(ref sObj);     // get the record identifier
                                                // cFieldsDef is always parsed from the base
                                                // template, so the offset starts from the same base
                                                // on both even and odd rows.
                                                cFields[FieldAltObjIndex] = Convert.ToString(col_entry + Convert.ToInt32(cFieldsDef[FieldAltObjIndex]));

                                                // The PageName attribute is read from the model
                                                // object, so both templates receive the same "$"
                                                // page.
                                                string sPageName = "";          // for when $ / #
                                                if (attribs["PageName"] != null)
                                                {
                                                    sPageName = attribs["PageName"].Value;
                                                }
                                                if (sPageName.StartsWith("$") && sObj.Contains("GOTO"))
                                                {
                                                    cFields[GetFieldPosition(Identifier, "PageName")] = Utilities.SubstringAfter(sPageName, "$");
                                                }

                                                // Attributes come from the model object itself, not
                                                // from the AltObjID template; one mapping fills both
                                                // templates.
                                                for (col = 0; col <= attribs.Count - 1; col++)
                                                {
                                                    attr = (XmlAttribute)attribs.Item(col);
                                                    string xn = attr.Name;
                                                    string xv = attr.Value;

                                                    // On a model object, each attribute value is used
                                                    // directly as an attribute name on the current data
                                                    // row. Attributes the row lacks leave the template
                                                    // field unchanged.
                                                    if ((xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID") && objrow.Item(irow).Attributes[xv] != null)
                                                    {
                                                        // Each row supplies its own value, so the repeated
                                                        // objects differ by data as well as by position.
                                                        string sTest = objrow.Item(irow).Attributes[xv].Value;
                                                        if (xn == "Caption")
                                                        {
                                                            sTest = sTest.Replace("\n", " ");
                                                            if (sTest.Length > MAX_LENGTH)
                                                            {
                                                                sTest = sTest.Substring(0, MAX_LENGTH);
                                                            }
                                                        }
                                                        cFields[GetFieldPosition(Identifier, xn)] = sTest;
                                                    }
                                                    else if ((xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID") && (xv.StartsWith("#")))
                                                    {
                                                        // A "#" setting gives the same value for every row.
                                                        cFields[GetFieldPosition(Identifier, xn)] = GetConfigParams(ref xconfig, Utilities.SubstringAfter(xv, "#"), xn, ref cRetBuild);          // config paramters in the Configuration file
                                                    }
                                                }

                                                if (Identifier == "PICTURE")                                // picture dimensions and grayscale
                                                {
                                                    string sPath = cFields[17];
                                                    if (sPath.Length > 0)
                                                    {
                                                        if (cFields[10] == "0" || cFields[11] == "0")
                                                        {
                                                            string[] dims = GetPictureParams(sFolder, sPath, ref cRetBuild).Split(' ');
                                                            cFields[15] = dims[0];       // picture width
                                                            cFields[14] = dims[1];       // picture height
                                                            cFields[16] = dims[2];       // picture grayscale (0/1)
                                                            if (cFields[10] == "0")        // image display width
                                                            {
                                                                cFields[10] = dims[0];
                                                            }
                                                            if (cFields[11] == "0")        // image display height
                                                            {
                                                                cFields[11] = dims[1];
                                                            }
                                                        }
                                                        else
                                                        {   // dont need dimensions or gray Scales - default to original size and color
                                                            cFields[15] = "1";
                                                            cFields[14] = "1";
                                                            cFields[16] = "1";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        cFields[15] = "0";
                                                        cFields[14] = "0";
                                                        cFields[16] = "0";
                                                    }


                                                }

                                                // Field 12 here comes from the template, since model
                                                // rows get no not-found marking; a row is kept when
                                                // the template's field 12 is "1" or the type or
                                                // transaction keeps it.
                                                if (Identifier == "PAGE" | Identifier == "TEXT_PAD" | Identifier == "LOAD" | iTransacID > 997 | cFields[12] == "1")       // row may have been flagged for deletion - but in this case some rows are objects anyway
                                                {
                                                    sObj_new = "";  // reset so that we create a new row

                                                    for (int iField = 1; iField <= cFields.GetUpperBound(0); iField++)
                                                    {
                                                        sObj_new = sObj_new + "*" + cFields[iField];
                                                    }

                                                    // Each slot becomes a separate object with the next
                                                    // ordinal on the page.
                                                    sObj_new = Convert.ToString(rowcurpage) + "," + Convert.ToString(iObj) + "," + sObj_new;

                                                    xeObject = doc.CreateElement("Object");

                                                    xeService.AppendChild(xeObject);              // add
                                                    xeObject.InnerText = sObj_new;               // add to service element
                                                    iObj += 1;
                                                }

                                            }

                                            // If Padding reaches past the last real row, this page
                                            // is filled up to its slot limit or to Padding,
                                            // whichever comes first. With Padding 10, NbSteps 4,
                                            // rowcur 2 and istop 6, padding runs from row 7 to row
                                            // 7.
                                            if (istop < Convert.ToInt32(cMode[FlagIndex, 5]) - 1)
                                            {     // pad the page with empty rows
                                                // ipadstop is the last padded slot on this page:
                                                // Padding - 1 or the page's last slot, whichever is
                                                // smaller.
                                                int ipadstop = Convert.ToInt32(Convert.ToInt32(cMode[FlagIndex, 5]) > rowcur * Convert.ToInt32(cMode[FlagIndex, 4]) ? rowcur * Convert.ToInt32(cMode[FlagIndex, 4]) - 1 : Convert.ToInt32(cMode[FlagIndex, 5]) - 1);
                                                for (irow = istop + 1; irow <= ipadstop; irow++)
                                                {
                                                    i_mod_pad = irow + 1;
                                                    // Padded slots continue the Step spacing from
                                                    // istart, so they sit where real rows would.
                                                    int col_entry = (irow - istart) * Convert.ToInt32(cMode[FlagIndex, 3]);
                                                    string sObj_new;
                                                    // Padding keeps the same alternation of templates by
                                                    // index in the recordset.
                                                    if (irow % 2 == 0)
                                                    {
                                                        sObj_new = sObj;
                                                    }
                                                    else
                                                    {
                                                        sObj_new = sAltObjId;
                                                    }

                                                    string[] cFields = GetFieldTable(ref sObj_new);
                                                    string[] cFieldsDef = GetFieldTable(ref sObj);      // 2 obj template
                                                    int FieldAltObjIndex = Convert.ToInt32(cMode[FlagIndex, 1] == "1" ? 6 : 7) + 2;
                                                    string Identifier = GetIdentifier(ref sObj);     // get the record identifier
                                                    cFields[FieldAltObjIndex] = Convert.ToString(col_entry + Convert.ToInt32(cFieldsDef[FieldAltObjIndex]));
                                                    // Padded rows are marked with field 12 = "0" and
                                                    // action NONE. They fill layout slots but do nothing
                                                    // when used.
                                                    cFields[12] = "0";
                                                    cFields[GetFieldPosition(Identifier, "Action")] = "NONE";

                                                    sObj_new = "";  // reset so that we create a new row

                                                    for (int iField = 1; iField <= cFields.GetUpperBound(0); iField++)
                                                    {
                                                        sObj_new = sObj_new + "*" + cFields[iField];
                                                    }

                                                    // Padded slots bypass the keep test; every one in
                                                    // the range is written.
                                                    sObj_new = Convert.ToString(rowcurpage) + "," + Convert.ToString(iObj) + "," + sObj_new;

                                                    xeObject = doc.CreateElement("Object");

                                                    xeService.AppendChild(xeObject);              // add
                                                    xeObject.InnerText = sObj_new;               // add to service element
                                                    iObj += 1;
                                                }
                                            }
                                        }

                                    }

                                }

                                // Replaces any NumberOfObjects value with the count of objects
                                // written on this page.
                                attr = doc2.CreateAttribute("NumberOfObjects");
                                attr.Value = Convert.ToString(iObj);
                                xeService.Attributes.SetNamedItem(attr);
                                // Pages with real rows are counted here, padding pages in the loop
                                // below; both move the start of the next template.
                                iPage += 1;

                            }

                        }

                        // padding pages beyond the returned records
                        for (i = i_nore + 1; i <= Convert.ToInt32(cMode[FlagIndex, 5]); i++)
                        {
                            // Padding pages use the same page-start rule, continuing the record
                            // numbering. Example: Padding 10, NbSteps 4 and 3 rows: page 1 holds
                            // rows 1 to 3 plus one padded slot, and i = 5 and 9 start padding
                            // pages 2 and 3.
                            if (i % Convert.ToInt32(cMode[FlagIndex, 4]) == InoreModes)
                            {
                                int rowpad = i / Convert.ToInt32(cMode[FlagIndex, 4]) + InoreModes;
                                // Continues the absolute numbering after the pages with real rows,
                                // for example indices 21 and 22 after 20.
                                int rowpadpage = rowpad + iCurPage - 1;

                                xeService = doc.CreateElement("Page");
                                xeService.SetAttribute("PageName", sSerName + Convert.ToString(rowpadpage));
                                xeService.SetAttribute("PageIndex", Convert.ToString(rowpadpage));
                                // Padding pages get the lowest priority, 3, whatever their
                                // position.
                                xeService.SetAttribute("Priority", "3");
                                // NumberOfObjects is first set from a formula: unbound objects
                                // plus the remaining padded slots times the number of model
                                // objects. The value is overwritten with the real count at the end
                                // of the page.
                                xeService.SetAttribute("NumberOfObjects", Convert.ToString(i_others + (Convert.ToInt32(cMode[FlagIndex, 5]) - (rowpad - 1) * Convert.ToInt32(cMode[FlagIndex, 4])) * i_match_count));
                                xnService.AppendChild(xeService);                           // add

                                // Ordinals restart for each padding page.
                                iObj = 0;

                                for (id = 0; id <= xnObj.Count - 1; id++)
                                {
                                    XmlAttributeCollection attribs = xnObj.Item(id).Attributes;
                                    bool attribnoMatch = false;
                                    bool attribsMatch = false;

                                    if (attribs.GetNamedItem("FileRoot") != null)
                                    {
                                        if (attribs.GetNamedItem("FileRoot").Value != cMode[FlagIndex, 0])
                                        {
                                            attribnoMatch = true;
                                        }
                                        else if (attribs.GetNamedItem("AltObjID") != null)
                                        {
                                            attribsMatch = true;
                                        }
                                    }
                                    else
                                    {
                                        attribnoMatch = true;
                                    }

                                    // Unbound objects are copied with no data lookup,
                                    // configuration value or picture sizing, and their actions are
                                    // switched off so the padding page does nothing when used.
                                    if (attribnoMatch)
                                    {
                                        string sObj = xnObj.Item(id).InnerText;      // read out the row
                                        string[] cFields = GetFieldTable(ref sObj);
                                        string Identifier = GetIdentifier(ref sObj);     // get the record identifier
                                        // LOAD, TEXT_PAD and PAGE objects keep their Action;
                                        // TEXT_PAD objects get field 12 "0" instead, and LOAD and
                                        // PAGE are copied unchanged.
                                        if (Identifier != "LOAD" && Identifier != "TEXT_PAD" && Identifier != "PAGE")
                                        {
                                            cFields[GetFieldPosition(Identifier, "Action")] = "NONE";
                                        }
                                        else if (Identifier == "TEXT_PAD")
                                        {
                                            cFields[12] = "0";
                                        }

                                        sObj = "";  // reset so that we create a new row

                                        // All objects of a padding page are written; there is no
                                        // keep test here.
                                        for (int iField = 1; iField <= cFields.GetUpperBound(0); iField++)
                                        {
                                            sObj = sObj + "*" + cFields[iField];
                                        }

                                        sObj = Convert.ToString(rowpadpage) + "," + Convert.ToString(iObj) + "," + sObj;

                                        xeObject = doc.CreateElement("Object");

                                        xeService.AppendChild(xeObject);              // add
                                        xeObject.InnerText = sObj;               // add to service element
                                        iObj += 1;
                                    }
                                    else if (attribsMatch)
                                    {
                                        // Model objects fill the page's slots with blank repeats
                                        // of their templates.
                                        string sObj = xnObj.Item(id).InnerText;      // read out the row
                                        string sAltObjId = alObj[id];                           // the alternate object template
                                        // Here the slot range is capped by Padding instead of by
                                        // the real row count, because every slot on these pages is
                                        // padding.
                                        int istop = Convert.ToInt32(Convert.ToInt32(cMode[FlagIndex, 5]) < rowpad * Convert.ToInt32(cMode[FlagIndex, 4]) ? Convert.ToInt32(cMode[FlagIndex, 5]) : rowpad * Convert.ToInt32(cMode[FlagIndex, 4])) - 1;
                                        // Example: Padding 10, NbSteps 4 and rowpad 3 give istart
                                        // 8 and istop min(10, 12) - 1 = 9, so slots 8 and 9.
                                        int istart = (rowpad - 1) * Convert.ToInt32(cMode[FlagIndex, 4]);
                                        for (irow = istart; irow <= istop; irow++)
                                        {
                                            i_mod_pad = irow + 1;
                                            // Positions restart from the page's first slot, as on
                                            // pages with real rows.
                                            int col_entry = (irow - istart) * Convert.ToInt32(cMode[FlagIndex, 3]);
                                            string sObj_new;
                                            if (irow % 2 == 0)
                                            {
                                                sObj_new = sObj;
                                            }
                                            else
                                            {
                                                sObj_new = sAltObjId;
                                            }

                                            string[] cFields = GetFieldTable(ref sObj_new);
                                            string[] cFieldsDef = GetFieldTable(ref sObj);      // 2 obj template
                                            int FieldAltObjIndex = Convert.ToInt32(cMode[FlagIndex, 1] == "1" ? 6 : 7) + 2;
                                            string Identifier = GetIdentifier(ref sObj);     // get the record identifier
                                            cFields[FieldAltObjIndex] = Convert.ToString(col_entry + Convert.ToInt32(cFieldsDef[FieldAltObjIndex]));
                                            // The same disabling rule as for unbound objects,
                                            // except that these rows also get field 12 "0".
                                            if (Identifier != "LOAD" && Identifier != "TEXT_PAD" && Identifier != "PAGE")
                                            {
                                                cFields[12] = "0";
                                                cFields[GetFieldPosition(Identifier, "Action")] = "NONE";
                                            }
                                            else if (Identifier == "TEXT_PAD")
                                            {
                                                cFields[12] = "0";
                                            }

                                            sObj_new = "";  // reset so that we create a new row

                                            for (int iField = 1; iField <= cFields.GetUpperBound(0); iField++)
                                            {
                                                sObj_new = sObj_new + "*" + cFields[iField];
                                            }

                                            sObj_new = Convert.ToString(rowpadpage) + "," + Convert.ToString(iObj) + "," + sObj_new;

                                            xeObject = doc.CreateElement("Object");

                                            xeService.AppendChild(xeObject);              // add
                                            xeObject.InnerText = sObj_new;               // add to service element
                                            iObj += 1;
                                        }
                                    }
                                }

                                attr = doc2.CreateAttribute("NumberOfObjects");
                                attr.Value = Convert.ToString(iObj);
                                xeService.Attributes.SetNamedItem(attr);
                                // Padding pages count toward iPage like any other page.
                                iPage += 1;
                            }
                        }
                    }
                    else if (FlagNormalUpdate == true && FlagNoServiceMatch == false && cMode[FlagIndex, 1] == "2" && cMode[FlagIndex, 2] == "step")    // nonstandard loop
                    {
                        // iPageStep is the 1-based number of the last row laid out by a model
                        // object; "RecordIndex" fields report it.
                        int iPageStep = 0;
                        // iRecord holds the number of pages found by the packing pass.
                        int iRecord = 0;
                        // Rows of the paging recordset, read once for the packing pass.
                        objrow = xdocs[FlagRootIndex].GetElementsByTagName(xpath);
                        int objrowCount = objrow.Count;

                        // iPos[k] and iNewPage[k] give row k's position on its page and its
                        // 0-based page number.
                        int[] iPos = new int[objrowCount];
                        int[] iNewPage = new int[objrowCount];


                        if (objrowCount > 0)
                        {
                            // pagination - use the step attribute of each row
                            // calculate the pagination positions

                            iPos[0] = 0;
                            // Step pagination packs rows by their own step attribute. A row goes
                            // on the current page while the running position plus its step stays
                            // within Step (column 3). Otherwise it starts a new page at position
                            // 0. With Step 10 and steps 4, 4, 4, the rows get positions 0, 4 on
                            // page 0 and position 0 on page 1.
                            iNewPage[0] = 0;
                            int iNewPos = 0;
                            int iNewPage2 = 0;
                            for (i = 0; i < objrow.Count; i++)
                            {
                                XmlNode thisnode = objrow.Item(i);
                                if (thisnode.Attributes["step"] != null)
                                {
                                    int istep = Convert.ToInt32(thisnode.Attributes["step"].Value);
                                    // Step (column 3) is the capacity of a page, in the same units
                                    // as the rows' step attributes.
                                    if (iNewPos + istep <= Convert.ToInt32(cMode[FlagIndex, 3]))
                                    {     // fits on page
                                        iPos[i] = iNewPos;
                                        iNewPage[i] = iNewPage2;
                                        // The running position moves past this row, ready for the
                                        // next one.
                                        iNewPos = iPos[i] + istep;
                                    }
                                    else
                                    {     // doesnt fit on same page
                                        iPos[i] = 0;
                                        // A row that does not fit opens the next page at position
                                        // 0.
                                        iNewPage2 += 1;
                                        iNewPage[i] = iNewPage2;
                                        iNewPos = istep;
                                    }
                                }
                                else
                                {     // no step information
                                    // A row without a step attribute adds a message but does not
                                    // stop the build. Its iPos and iNewPage entries keep the
                                    // default value 0.
                                    cRetBuild.Add(cMode[FlagIndex, 0] + " has no step attribute on line " + Convert.ToString(i + 1));
                                }
                            }
                            // The page count is the last row's page number plus one, since page
                            // numbers start at 0 and never decrease.
                            iRecord = iNewPage[objrowCount - 1] + 1;    // number of pages
                        }
                        else
                        {
                            iPageStep = 0;
                            // With no rows, one page is still built.
                            iRecord = 1;
                        }

                        // Same model template lookup as in the fixed-size layout, without counting
                        // objects.
                        xnObj = xdoc.GetElementsByTagName("Object");
                        String[] alObj = new String[xnObj.Count];

                        for (i = 0; i <= xnObj.Count - 1; i++)
                        {

                            XmlNode xnSObj = xnObj.Item(i);

                            if (xnSObj.Attributes["FileRoot"] != null)
                            {
                                if (xnSObj.Attributes["FileRoot"].Value == cMode[FlagIndex, 0] && xnSObj.Attributes.GetNamedItem("AltObjID") != null)
                                {     // make model objects with their altobjid's -
                                    String sAltObjId = xnSObj.Attributes.GetNamedItem("AltObjID").Value;
                                    if (xnSObj.InnerText.Contains("," + sAltObjId + ",**"))
                                    {      // avoid keeping all the objects
                                        alObj[i] = xnSObj.InnerText;
                                    }
                                    else
                                    {
                                        for (int icount = 0; icount < xnObj.Count; icount++)
                                        {
                                            if ((xnObj.Item(icount)).InnerText.Contains("," + sAltObjId + ",**"))
                                            {
                                                alObj[i] = xnObj.Item(icount).InnerText;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // One page per page number found by the packing pass, from 1 to iRecord.
                        for (i = 1; i <= iRecord; i++)
                        {
                            int rowcur = i;
                            int rowcurpage = rowcur + iCurPage - 1;
                            // The last and first pages point Next and Previous at themselves, as
                            // in the fixed-size layout.
                            int rownextpage = Convert.ToInt32(rowcur == iRecord ? rowcurpage : (rowcurpage + 1));
                            int rowprevpage = Convert.ToInt32(rowcur == 1 ? rowcurpage : rowcurpage - 1);
                            int isLastPage = Convert.ToInt32(rowcur == iRecord ? 1 : 0);
                            int notLastPage = Convert.ToInt32(rowcur == iRecord ? 0 : 1);
                            int isFirstPage = Convert.ToInt32(rowcur == 1 ? 1 : 0);
                            int notFirstPage = Convert.ToInt32(rowcur == 1 ? 0 : 1);

                            xeService = doc.CreateElement("Page");
                            xeService.SetAttribute("PageName", sSerName + Convert.ToString(rowcurpage));
                            xeService.SetAttribute("PageIndex", Convert.ToString(rowcurpage));
                            // Same proportional priority as the fixed-size layout, spread over
                            // iRecord pages.
                            xeService.SetAttribute("Priority", Convert.ToString(Math.Floor((double)((rowcur - 1) * 4) / (double)iRecord)));
                            xnService.AppendChild(xeService);                           // add

                            iObj = 0;

                            // Each template object is sorted as before: copied once, repeated per
                            // row, or left out.
                            for (id = 0; id <= xnObj.Count - 1; id++)
                            {
                                bool attribnoMatch = false;
                                bool attribsMatch = false;
                                XmlAttributeCollection attribs = xnObj.Item(id).Attributes;

                                if (attribs["FileRoot"] != null)
                                {
                                    if (attribs["FileRoot"].Value != cMode[FlagIndex, 0])
                                    {
                                        attribnoMatch = true;
                                    }
                                    else if (attribs["AltObjID"] != null)
                                    {
                                        attribsMatch = true;
                                    }
                                }
                                else
                                {
                                    attribnoMatch = true;
                                }

                                // Copied once per page. The Internal branch below has no
                                // transaction 998 test, so Internal values are filled for that
                                // transaction too.
                                if (attribnoMatch)
                                {
                                    string sObj = xnObj.Item(id).InnerText;      // read out the row
                                    string[] cFields = GetFieldTable(ref sObj);
                                    int iRootIndex = -1;                        // a file root in the row?
                                    int iUpdateIndex = -1;
                                    string sFileRoot = "";
                                    string sPageName = "";      // for when $ / #
                                    if (attribs["FileRoot"] != null)
                                    {
                                        sFileRoot = (attribs["FileRoot"]).Value;
                                        for (col = 0; col <= roots.Count - 1; col++)
                                        {
                                            if (roots[col].ToString() == sFileRoot)
                                            {
                                                iRootIndex = col;
                                                break;
                                            }
                                        }
                                        for (col = 0; col <= cMode.GetUpperBound(0); col++)
                                        {
                                            if (cMode[col, 0] == sFileRoot)
                                            {
                                                iUpdateIndex = col;
                                                break;
                                            }
                                        }
                                    }

                                    if (attribs["PageName"] != null)
                                    {
                                        sPageName = attribs["PageName"].Value;
                                    }

                                    string Identifier = Utilities.SubstringBefore(Utilities.SubstringAfter(sObj, "**"), "*");     // get the record identifier
                                    if (sPageName.StartsWith("$") && sObj.Contains("GOTO"))
                                    {    // set the action URL
                                        cFields[GetFieldPosition(Identifier, "PageName")] = Utilities.SubstringAfter(sPageName, "$");
                                    }

                                    string xrecordID = "";
                                    if (attribs.GetNamedItem("RecordID") != null)
                                    {
                                        xrecordID = attribs.GetNamedItem("RecordID").Value;
                                    }

                                    for (col = 0; col <= attribs.Count - 1; col++)
                                    {
                                        attr = (XmlAttribute)attribs.Item(col);
                                        string xn = attr.Name;
                                        string xv = attr.Value;

                                        if (xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID" && (!xv.StartsWith("$")) && (!xv.StartsWith("#")))   // the database value to be fetched
                                        {
                                            if ((sFileRoot != "Internal") && (sFileRoot.Length > 0))
                                            {
                                                objrow = xdocs[iRootIndex].GetElementsByTagName(xpath);              // find the row
                                                if (objrow.Count == 0)
                                                {
                                                    cFields[12] = "0";
                                                    break;
                                                }
                                                bool flagFound = false;
                                                for (irow = 0; irow <= objrow.Count - 1; irow++)
                                                {
                                                    if ((objrow.Item(irow).Attributes[cMode[iUpdateIndex, 2]]).Value == xrecordID && objrow.Item(irow).Attributes[xv] != null)
                                                    {
                                                        flagFound = true;
                                                        string sTest = objrow.Item(irow).Attributes[xv].Value;
                                                        if (xn == "Caption")
                                                        {
                                                            sTest = sTest.Replace("\n", " ");
                                                            if (sTest.Length > MAX_LENGTH)
                                                            {
                                                                sTest = sTest.Substring(0, MAX_LENGTH);
                                                            }
                                                        }
                                                        cFields[GetFieldPosition(Identifier, xn)] = sTest;
                                                        break;
                                                    }
                                                }
                                                if (!flagFound)
                                                {
                                                    cFields[12] = "0";
                                                }
                                            }
                                            else if ((sFileRoot == "Internal") && xv != null)
                                            {
                                                // Same Internal values as the fixed-size layout,
                                                // taken from this layout's counters.
                                                switch (xv)
                                                {
                                                    case "SenderPage":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(iSenderPage);
                                                        break;
                                                    case "PageNumber":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rowcur);
                                                        break;
                                                    case "IsLastPage":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(isLastPage);
                                                        break;
                                                    case "NbRecords":
                                                        // NbRecords reports all rows of the recordset; no
                                                        // Padding cap applies in this layout.
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(objrowCount);
                                                        break;
                                                    case "PageIndex":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rowcurpage);
                                                        break;
                                                    case "RecordIndex":
                                                        // iPageStep is updated by the model objects below,
                                                        // so objects before them on a page see the last row
                                                        // of the previous page, or 0 on the first page.
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(iPageStep);
                                                        break;
                                                    case "IsFirstPage":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(isFirstPage);
                                                        break;
                                                    case "NotLastPage":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(notLastPage);
                                                        break;
                                                    case "NbPages":
                                                        // NbPages is the page count from the packing pass.
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(iRecord);
                                                        break;
                                                    case "Next":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rownextpage);
                                                        break;
                                                    case "Previous":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rowprevpage);
                                                        break;
                                                    case "NotFirstPage":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(notFirstPage);
                                                        break;
                                                }
                                            }
                                        }
                                        else if ((xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID") && (xv.StartsWith("#")))
                                        {
                                            cFields[GetFieldPosition(Identifier, xn)] = GetConfigParams(ref xconfig, Utilities.SubstringAfter(xv, "#"), xn, ref cRetBuild);          // config paramters in the Configuration file
                                        }
                                    }

                                    if (Identifier == "PICTURE")                                // picture dimensions and grayscale
                                    {
                                        string sPath = cFields[17];
                                        if (sPath.Length > 0)
                                        {
                                            if (cFields[10] == "0" || cFields[11] == "0")
                                            {
                                                string[] dims = GetPictureParams(sFolder, sPath, ref cRetBuild).Split(' ');
                                                cFields[15] = dims[0];       // picture width
                                                cFields[14] = dims[1];       // picture height
                                                cFields[16] = dims[2];       // picture grayscale (0/1)
                                                if (cFields[10] == "0")        // image display width
                                                {
                                                    cFields[10] = dims[0];
                                                }
                                                if (cFields[11] == "0")        // image display height
                                                {
                                                    cFields[11] = dims[1];
                                                }
                                            }
                                            else
                                            {   // dont need dimensions or gray Scales - default to origional size and color
                                                cFields[15] = "1";
                                                cFields[14] = "1";
                                                cFields[16] = "1";
                                            }
                                        }
                                        else
                                        {
                                            cFields[15] = "0";
                                            cFields[14] = "0";
                                            cFields[16] = "0";
                                        }


                                    }

                                    if (Identifier == "PAGE" | Identifier == "TEXT_PAD" | Identifier == "LOAD" | iTransacID > 997 | cFields[12] == "1")       // row may have been flagged for deletion - but in this case some rows are objects anyway
                                    {
                                        sObj = "";  // reset so that we create a new row

                                        for (int iField = 1; iField <= cFields.GetUpperBound(0); iField++)
                                        {
                                            sObj = sObj + "*" + cFields[iField];
                                        }

                                        sObj = Convert.ToString(rowcurpage) + "," + Convert.ToString(iObj) + "," + sObj;

                                        xeObject = doc.CreateElement("Object");

                                        xeService.AppendChild(xeObject);              // add
                                        xeObject.InnerText = sObj;               // add to service element
                                        iObj += 1;
                                    }


                                }
                                else if (attribsMatch)
                                {
                                    // Model object, repeated for each row that the packing pass
                                    // put on this page.
                                    string sObj = xnObj.Item(id).InnerText;      // read out the row
                                    string sAltObjId = alObj[id];                           // the value to match on to the row to make model objects from
                                    objrow = xdocs[FlagRootIndex].GetElementsByTagName(xpath);              // find the row
                                    if (objrow.Count != 0)
                                    {
                                        // iNewPage never decreases from one row to the next, so
                                        // the first and last index of a page number enclose
                                        // exactly that page's rows.
                                        int icol = Array.IndexOf<int>(iNewPage, rowcur - 1);
                                        // Example: iNewPage 0, 0, 1, 1, 1 and rowcur 2 give icol 2
                                        // and icol_last 4, so rows 3 to 5 go on the page.
                                        int icol_last = Array.LastIndexOf<int>(iNewPage, rowcur - 1);
                                        for (irow = icol; irow <= icol_last; irow++)
                                        {
                                            // The 1-based row number, read by "RecordIndex" fields
                                            // of later objects.
                                            iPageStep = irow + 1;
                                            // In step mode the position comes from the packing
                                            // pass, not from a fixed Step multiple.
                                            int col_entry = iPos[irow];    // position on the page
                                            string sObj_new;
                                            // Templates alternate by row index in the recordset,
                                            // as in the fixed-size layout.
                                            if (irow % 2 == 0)
                                            {
                                                sObj_new = sObj;
                                            }
                                            else
                                            {
                                                sObj_new = sAltObjId;
                                            }
                                            string[] cFields = GetFieldTable(ref sObj_new);
                                            string[] cFieldsDef = GetFieldTable(ref sObj);      // 2 obj template
                                            // The base template's type, used for the field
                                            // positions of both templates.
                                            string Identifier = GetIdentifier(ref sObj);     // get the record identifier

                                            string sPageName = "";            // for when $ / #
                                            if (attribs["PageName"] != null)
                                            {
                                                sPageName = attribs["PageName"].Value;
                                            }
                                            if (sPageName.StartsWith("$") && sObj.Contains("GOTO"))
                                            {
                                                cFields[GetFieldPosition(Identifier, "PageName")] = Utilities.SubstringAfter(sPageName, "$");
                                            }

                                            int FieldAltObjIndex = Convert.ToInt32(cMode[FlagIndex, 1] == "1" ? 6 : 7) + 2;
                                            // Example: a base offset of 100 and packed positions 0
                                            // and 4 give offsets 100 and 104.
                                            cFields[FieldAltObjIndex] = Convert.ToString(col_entry + Convert.ToInt32(cFieldsDef[FieldAltObjIndex]));

                                            for (col = 0; col <= attribs.Count - 1; col++)
                                            {
                                                attr = (XmlAttribute)attribs.Item(col);
                                                string xn = attr.Name;
                                                string xv = attr.Value;

                                                // As in the fixed-size layout, attribute values name
                                                // row attributes, and absent ones leave the template
                                                // field unchanged.
                                                if ((xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID") && objrow.Item(irow).Attributes[xv] != null)
                                                {
                                                    string sTest = objrow.Item(irow).Attributes[xv].Value;
                                                    if (xn == "Caption")
                                                    {
                                                        sTest = sTest.Replace("\n", " ");
                                                        if (sTest.Length > MAX_LENGTH)
                                                        {
                                                            sTest = sTest.Substring(0, MAX_LENGTH);
                                                        }
                                                    }
                                                    cFields[GetFieldPosition(Identifier, xn)] = sTest;

                                                }
                                                else if ((xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID") && (xv.StartsWith("#")))
                                                {
                                                    cFields[GetFieldPosition(Identifier, xn)] = GetConfigParams(ref xconfig, Utilities.SubstringAfter(xv, "#"), xn, ref cRetBuild);          // config paramters in the Configuration file
                                                }
                                            }

                                            if (Identifier == "PICTURE")                                // picture dimensions and grayscale
                                            {
                                                string sPath = cFields[17];
                                                if (sPath.Length > 0)
                                                {
                                                    if (cFields[10] == "0" || cFields[11] == "0")
                                                    {
                                                        string[] dims = GetPictureParams(sFolder, sPath, ref cRetBuild).Split(' ');
                                                        cFields[15] = dims[0];       // picture width
                                                        cFields[14] = dims[1];       // picture height
                                                        cFields[16] = dims[2];       // picture grayscale (0/1)
                                                        if (cFields[10] == "0")        // image display width
                                                        {
                                                            cFields[10] = dims[0];
                                                        }
                                                        if (cFields[11] == "0")        // image display height
                                                        {
                                                            cFields[11] = dims[1];
                                                        }
                                                    }
                                                    else
                                                    {   // dont need dimensions or gray Scales - default to origional size and color
                                                        cFields[15] = "1";
                                                        cFields[14] = "1";
                                                        cFields[16] = "1";
                                                    }
                                                }
                                                else
                                                {
                                                    cFields[15] = "0";
                                                    cFields[14] = "0";
                                                    cFields[16] = "0";
                                                }


                                            }

                                            // Same keep test as the other layouts, applied to the
                                            // template's field 12.
                                            if (Identifier == "PAGE" | Identifier == "TEXT_PAD" | Identifier == "LOAD" | iTransacID > 997 | cFields[12] == "1")       // row may have been flagged for deletion - but in this case some rows are objects anyway
                                            {
                                                sObj_new = "";  // reset so that we create a new row

                                                for (int iField = 1; iField <= cFields.GetUpperBound(0); iField++)
                                                {
                                                    sObj_new = sObj_new + "*" + cFields[iField];
                                                }

                                                sObj_new = Convert.ToString(rowcurpage) + "," + Convert.ToString(iObj) + "," + sObj_new;

                                                xeObject = doc.CreateElement("Object");

                                                xeService.AppendChild(xeObject);              // add
                                                xeObject.InnerText = sObj_new;               // add to service element
                                                iObj += 1;
                                            }
                                        }
                                    }
                                }
                            }

                            attr = doc2.CreateAttribute("NumberOfObjects");
                            attr.Value = Convert.ToString(iObj);
                            xeService.Attributes.SetNamedItem(attr);
                            iPage += 1;
                        }
                    }
                    else if (FlagNormalUpdate == true && FlagNoServiceMatch == false && cMode[FlagIndex, 1] == "3")
                    {
                        // The 1-based number of the last row laid out by a model object;
                        // "RecordIndex" fields report it.
                        int iPageStep = 0;
                        // Rows of the paging recordset; column 2 of the update names the row
                        // attribute that holds each row's page number.
                        objrow = xdocs[FlagRootIndex].GetElementsByTagName(xpath);
                        int objrowCount = objrow.Count;
                        // col_step holds the page number read from the current row.
                        int col_step = 1;
                        // col_intial holds the largest page number seen so far, starting from 0.
                        int col_intial = 0;
                        // In mode 3 each row names its page through the RecordKey attribute. Any
                        // row without it ends the build.
                        for (i = 0; i <= objrow.Count - 1; i++)
                        {
                            // Each row must carry the page attribute; a row without it ends the
                            // build.
                            if (objrow.Item(i).Attributes[cMode[FlagIndex, 2]] != null)
                            {
                                // Example: rows naming pages 1, 3 and 2 give col_intial 3, and
                                // pages 1 to 3 are built.
                                col_step = Convert.ToInt32((objrow.Item(i).Attributes[cMode[FlagIndex, 2]]).Value);
                                // col_intial ends up as the largest page value found. It is the
                                // page count, and pages whose number never appears are still built
                                // empty.
                                col_intial = Convert.ToInt32(col_step > col_intial ? col_step : col_intial);
                            }
                            else
                            {
                                cRetBuild.Add(cMode[FlagIndex, 0] + " has no " + cMode[FlagIndex, 2] + " attribute on line " + Convert.ToString(i + 1));
                                goto lbl_exit;
                            }
                        }
                        // If every row names page 0, or there are no rows, a single page is built.
                        col_intial = col_intial == 0 ? 1 : col_intial;
                        xnObj = xdoc.GetElementsByTagName("Object");

                        // A row whose page value is 0 or negative matches no page of this loop and
                        // is not laid out.
                        for (i = 1; i <= col_intial; i++)
                        {
                            int rowcur = i;
                            int rowcurpage = rowcur + iCurPage - 1;
                            int rownextpage = Convert.ToInt32(rowcur == col_intial ? rowcurpage : (rowcurpage + 1));
                            int rowprevpage = Convert.ToInt32(rowcur == 1 ? rowcurpage : rowcurpage - 1);
                            int isLastPage = Convert.ToInt32(rowcur == col_intial ? 1 : 0);
                            int notLastPage = Convert.ToInt32(rowcur == col_intial ? 0 : 1);
                            int isFirstPage = Convert.ToInt32(rowcur == 1 ? 1 : 0);
                            int notFirstPage = Convert.ToInt32(rowcur == 1 ? 0 : 1);

                            xeService = doc.CreateElement("Page");
                            xeService.SetAttribute("PageName", sSerName + Convert.ToString(rowcurpage));
                            xeService.SetAttribute("PageIndex", Convert.ToString(rowcurpage));
                            // Same proportional priority, spread over col_intial pages.
                            xeService.SetAttribute("Priority", Convert.ToString(Math.Floor((double)((rowcur - 1) * 4) / (double)col_intial)));
                            xnService.AppendChild(xeService);                           // add

                            iObj = 0;
                            // Objects are examined again for each page; model objects then scan
                            // all rows for those naming this page.
                            for (id = 0; id <= xnObj.Count - 1; id++)
                            {
                                bool attribnoMatch = false;
                                bool attribsMatch = false;
                                XmlAttributeCollection attribs = xnObj.Item(id).Attributes;

                                if (attribs["FileRoot"] != null)
                                {
                                    if (attribs["FileRoot"].Value != cMode[FlagIndex, 0])
                                    {
                                        attribnoMatch = true;
                                    }
                                    else
                                    {
                                        // In mode 3, any object bound to the update root is a
                                        // model object, whether or not it has an AltObjID.
                                        attribsMatch = true;
                                    }
                                }
                                else
                                {
                                    attribnoMatch = true;
                                }

                                // Unbound objects are filled once per page as in the other
                                // layouts; their Internal branch has no transaction 998 test
                                // either.
                                if (attribnoMatch)
                                {
                                    string sObj = xnObj.Item(id).InnerText;      // read out the row
                                    string[] cFields = GetFieldTable(ref sObj);
                                    int iRootIndex = -1;                        // a file root in the row?
                                    int iUpdateIndex = -1;
                                    string sFileRoot = "";
                                    string sPageName = "";      // for when $ / #
                                    if (attribs["FileRoot"] != null)
                                    {
                                        sFileRoot = (attribs["FileRoot"]).Value;
                                        for (col = 0; col <= roots.Count - 1; col++)
                                        {
                                            if (roots[col].ToString() == sFileRoot)
                                            {
                                                iRootIndex = col;
                                                break;
                                            }
                                        }
                                        for (col = 0; col <= cMode.GetUpperBound(0); col++)
                                        {
                                            if (cMode[col, 0] == sFileRoot)
                                            {
                                                iUpdateIndex = col;
                                                break;
                                            }
                                        }
                                    }

                                    if (attribs["PageName"] != null)
                                    {
                                        sPageName = attribs["PageName"].Value;
                                    }

                                    string Identifier = GetIdentifier(ref sObj);     // get the record identifier
                                    if (sPageName.StartsWith("$") && sObj.Contains("GOTO"))
                                    {    // set the action URL
                                        cFields[GetFieldPosition(Identifier, "PageName")] = Utilities.SubstringAfter(sPageName, "$");
                                    }

                                    string xrecordID = "";
                                    if (attribs["RecordID"] != null)
                                    {
                                        xrecordID = attribs["RecordID"].Value;
                                    }

                                    for (col = 0; col <= attribs.Count - 1; col++)
                                    {
                                        attr = (XmlAttribute)attribs.Item(col);
                                        string xn = attr.Name;
                                        string xv = attr.Value;

                                        if (xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID" && (!xv.StartsWith("$")) && (!xv.StartsWith("#")))   // the database value to be fetched
                                        {
                                            if ((sFileRoot != "Internal") && (sFileRoot.Length > 0))
                                            {
                                                objrow = xdocs[iRootIndex].GetElementsByTagName(xpath);              // find the row
                                                if (objrow.Count == 0)
                                                {
                                                    cFields[12] = "0";
                                                    break;
                                                }
                                                bool flagFound = false;
                                                for (irow = 0; irow <= objrow.Count - 1; irow++)
                                                {
                                                    if ((objrow.Item(irow).Attributes[cMode[iUpdateIndex, 2]]).Value == xrecordID && objrow.Item(irow).Attributes[xv] != null)
                                                    {
                                                        flagFound = true;
                                                        string sTest = objrow.Item(irow).Attributes[xv].Value;
                                                        if (xn == "Caption")
                                                        {
                                                            sTest = sTest.Replace("\n", " ");
                                                            if (sTest.Length > MAX_LENGTH)
                                                            {
                                                                sTest = sTest.Substring(0, MAX_LENGTH);
                                                            }
                                                        }
                                                        cFields[GetFieldPosition(Identifier, xn)] = sTest;
                                                        break;
                                                    }
                                                }
                                                if (!flagFound)
                                                {
                                                    cFields[12] = "0";
                                                }
                                            }
                                            else if ((sFileRoot == "Internal") && xv != null)
                                            {
                                                // Internal values come from this layout's counters.
                                                switch (xv)
                                                {
                                                    case "SenderPage":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(iSenderPage);
                                                        break;
                                                    case "PageNumber":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rowcur);
                                                        break;
                                                    case "IsLastPage":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(isLastPage);
                                                        break;
                                                    case "NbRecords":
                                                        // NbRecords reports all rows of the recordset,
                                                        // whichever page they name.
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(objrowCount);
                                                        break;
                                                    case "PageIndex":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rowcurpage);
                                                        break;
                                                    case "RecordIndex":
                                                        // iPageStep is updated by model objects, so the
                                                        // value depends on object order, as in the other
                                                        // layouts.
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(iPageStep);
                                                        break;
                                                    case "IsFirstPage":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(isFirstPage);
                                                        break;
                                                    case "NotLastPage":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(notLastPage);
                                                        break;
                                                    case "NbPages":
                                                        // NbPages is the highest page number found in the
                                                        // rows.
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(col_intial);
                                                        break;
                                                    case "Next":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rownextpage);
                                                        break;
                                                    case "Previous":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rowprevpage);
                                                        break;
                                                    case "NotFirstPage":
                                                        cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(notFirstPage);
                                                        break;
                                                }
                                            }
                                        }
                                        else if ((xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID") && (xv.StartsWith("#")))
                                        {
                                            cFields[GetFieldPosition(Identifier, xn)] = GetConfigParams(ref xconfig, Utilities.SubstringAfter(xv, "#"), xn, ref cRetBuild);          // config paramters in the Configuration file
                                        }
                                    }
                                    if (Identifier == "PICTURE")                                // picture dimensions and grayscale
                                    {
                                        string sPath = cFields[17];
                                        if (sPath.Length > 0)
                                        {
                                            if (cFields[10] == "0" || cFields[11] == "0")
                                            {
                                                string[] dims = GetPictureParams(sFolder, sPath, ref cRetBuild).Split(' ');
                                                cFields[15] = dims[0];       // picture width
                                                cFields[14] = dims[1];       // picture height
                                                cFields[16] = dims[2];       // picture grayscale (0/1)
                                                if (cFields[10] == "0")        // image display width
                                                {
                                                    cFields[10] = dims[0];
                                                }
                                                if (cFields[11] == "0")        // image display height
                                                {
                                                    cFields[11] = dims[1];
                                                }
                                            }
                                            else
                                            {   // dont need dimensions or gray Scales - default to origional size and color
                                                cFields[15] = "1";
                                                cFields[14] = "1";
                                                cFields[16] = "1";
                                            }
                                        }
                                        else
                                        {
                                            cFields[15] = "0";
                                            cFields[14] = "0";
                                            cFields[16] = "0";
                                        }


                                    }

                                    if (Identifier == "PAGE" | Identifier == "TEXT_PAD" | Identifier == "LOAD" | iTransacID > 997 | cFields[12] == "1")       // row may have been flagged for deletion - but in this case some rows are objects anyway
                                    {
                                        // The object line starts with an empty first field;
                                        // cFields[1] is not written out.
                                        sObj = "*";  // reset so that we create a new row - first field left empty

                                        for (int iField = 2; iField <= cFields.GetUpperBound(0); iField++)
                                        {
                                            sObj = sObj + "*" + cFields[iField];
                                        }

                                        sObj = Convert.ToString(rowcurpage) + "," + Convert.ToString(iObj) + "," + sObj;

                                        xeObject = doc.CreateElement("Object");

                                        xeService.AppendChild(xeObject);              // add
                                        xeObject.InnerText = sObj;               // add to service element
                                        iObj += 1;
                                    }

                                }
                                else if (attribsMatch)
                                {
                                    // Model object: one copy per row naming this page.
                                    string sObj = xnObj.Item(id).InnerText;      // read out the row
                                    objrow = xdocs[FlagRootIndex].GetElementsByTagName(xpath);              // find the row
                                    if (objrow.Count != 0)
                                    {
                                        // All rows are scanned for each page and each model
                                        // object.
                                        for (irow = 0; irow < objrowCount; irow++)
                                        {
                                            // Only rows whose page value equals this page number i
                                            // are laid out here.
                                            if (Convert.ToInt32((objrow.Item(irow).Attributes[cMode[FlagIndex, 2]]).Value) == i)
                                            {       // row belongs to this page
                                                // The 1-based row number, reported by "RecordIndex"
                                                // fields of later objects.
                                                iPageStep = irow + 1;
                                                string sObjCopy = sObj;
                                                // Mode 3 does not shift a position field; each copy
                                                // keeps the template's position unless an attribute
                                                // maps a row value onto it.
                                                string[] cFields = GetFieldTable(ref sObjCopy);
                                                string Identifier = GetIdentifier(ref sObj);     // get the record identifier

                                                string sPageName = "";      // for when $ / #
                                                if (attribs.GetNamedItem("PageName") != null)
                                                {
                                                    sPageName = attribs.GetNamedItem("PageName").Value;
                                                }
                                                if (sPageName.StartsWith("$") && sObj.Contains("GOTO"))
                                                {    // set the action URL
                                                    cFields[GetFieldPosition(Identifier, "PageName")] = Utilities.SubstringAfter(sPageName, "$");
                                                }

                                                // Set by an "Index" attribute whose row value
                                                // differs from the template, so the row is not laid
                                                // out for this object.
                                                bool FlagSkipRow = false;
                                                for (col = 0; col <= attribs.Count - 1; col++)
                                                {
                                                    attr = (XmlAttribute)attribs.Item(col);
                                                    string xn = attr.Name;
                                                    string xv = attr.Value;
                                                    string sTest = "";

                                                    // The same mapping as the list layouts: attribute
                                                    // values name row attributes, and absent ones leave
                                                    // the template field unchanged.
                                                    if ((xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID") && (objrow.Item(irow).Attributes[xv] != null))
                                                    {
                                                        sTest = objrow.Item(irow).Attributes[xv].Value;
                                                        // An "Index" attribute acts as a filter: the row is
                                                        // dropped from this object if its value differs from
                                                        // field 4 of the template.
                                                        if (xn == "Index" && sTest != cFields[4])
                                                        {
                                                            // Example: template field 4 "2" and a row value "3"
                                                            // skip the row; fields already written for it are
                                                            // discarded with it.
                                                            FlagSkipRow = true;
                                                            break;
                                                        }
                                                        if (xn == "Caption")
                                                        {
                                                            sTest = sTest.Replace("\n", " ");
                                                            if (sTest.Length > MAX_LENGTH)
                                                            {
                                                                sTest = sTest.Substring(0, MAX_LENGTH);
                                                            }
                                                        }
                                                        cFields[GetFieldPosition(Identifier, xn)] = sTest;
                                                    }
                                                    else if ((xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID") && (xv.StartsWith("#")))
                                                    {
                                                        cFields[GetFieldPosition(Identifier, xn)] = GetConfigParams(ref xconfig, Utilities.SubstringAfter(xv, "#"), xn, ref cRetBuild);          // config paramters in the Configuration file
                                                    }
                                                }
                                                if (FlagSkipRow)
                                                {
                                                    // Skips picture sizing and writing for this row; the
                                                    // next row is tried.
                                                    continue;
                                                }

                                                if (Identifier == "PICTURE")                                // picture dimensions and grayscale
                                                {
                                                    string sPath = cFields[17];
                                                    if (sPath.Length > 0)
                                                    {
                                                        if (cFields[10] == "0" || cFields[11] == "0")
                                                        {
                                                            string[] dims = GetPictureParams(sFolder, sPath, ref cRetBuild).Split(' ');
                                                            cFields[15] = dims[0];       // picture width
                                                            cFields[14] = dims[1];       // picture height
                                                            cFields[16] = dims[2];       // picture grayscale (0/1)
                                                            if (cFields[10] == "0")        // image display width
                                                            {
                                                                cFields[10] = dims[0];
                                                            }
                                                            if (cFields[11] == "0")        // image display height
                                                            {
                                                                cFields[11] = dims[1];
                                                            }
                                                        }
                                                        else
                                                        {   // dont need dimensions or gray Scales - default to origional size and color
                                                            cFields[15] = "1";
                                                            cFields[14] = "1";
                                                            cFields[16] = "1";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        cFields[15] = "0";
                                                        cFields[14] = "0";
                                                        cFields[16] = "0";
                                                    }
                                                }

                                                // PAGE is left out of the keep list here, unlike in
                                                // the other modes.
                                                if (Identifier == "TEXT_PAD" | Identifier == "LOAD" | iTransacID > 997 | cFields[12] == "1")       // row may have been flagged for deletion - but in this case some rows are objects anyway
                                                {
                                                    sObj = "";  // reset so that we create a new row

                                                    for (int iField = 1; iField <= cFields.GetUpperBound(0); iField++)
                                                    {
                                                        sObj = sObj + "*" + cFields[iField];
                                                    }

                                                    // Rows written by one model object share the page
                                                    // index and get consecutive ordinals.
                                                    sObj = Convert.ToString(rowcurpage) + "," + Convert.ToString(iObj) + "," + sObj;

                                                    xeObject = doc.CreateElement("Object");

                                                    xeService.AppendChild(xeObject);              // add
                                                    xeObject.InnerText = sObj;               // add to service element
                                                    iObj += 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            attr = doc2.CreateAttribute("NumberOfObjects");
                            attr.Value = Convert.ToString(iObj);
                            xeService.Attributes.SetNamedItem(attr);
                            iPage += 1;
                        }
                    }
                    else if (FlagNoServiceMatch)
                    {
                        // Fixed values for the single page: one page, numbered 1.
                        int iNbPages = 1;
                        int iPageNumber = 1;
                        // If more than one update drives this service, all its objects go on a
                        // single page. Each bound object is filled separately according to its own
                        // update entry.
                        int rowcurpage = iCurPage;
                        xeService = doc.CreateElement("Page");
                        xeService.SetAttribute("PageName", sSerName + Convert.ToString(rowcurpage));
                        xeService.SetAttribute("PageIndex", Convert.ToString(rowcurpage));
                        // The single page is marked priority 0.
                        xeService.SetAttribute("Priority", "0");
                        xnService.AppendChild(xeService);

                        iObj = 0;

                        // All objects of the template go on this page, in template order.
                        xnObj = xdoc.GetElementsByTagName("Object");

                        for (id = 0; id <= xnObj.Count - 1; id++)
                        {
                            String sSettings = xnObj.Item(id).InnerText;      // read out the row
                            string[] cFields = GetFieldTable(ref sSettings);
                            string Identifier = GetIdentifier(ref sSettings);
                            // These default to 0 rather than -1, so a root or update name that is
                            // not found falls back to the first entry.
                            int iRootIndex = 0;                          // a file root in the row?
                            int iUpdateIndex = 0;
                            XmlAttributeCollection attribs = xnObj.Item(id).Attributes;

                            // An object element without attributes skips this block and is written
                            // from its template, after picture sizing.
                            if (attribs.Count != 0)
                            {
                                string xn = "";
                                string xv = "";

                                // Objects without FileRoot are filled only from "#" settings and
                                // "$" page names.
                                if (attribs["FileRoot"] == null)
                                {
                                    foreach (XmlAttribute attr2 in attribs)
                                    {
                                        xn = attr2.Name;
                                        xv = attr2.Value;
                                        if (xv.StartsWith("#"))
                                        {
                                            cFields[GetFieldPosition(Identifier, xn)] = GetConfigParams(ref xconfig, Utilities.SubstringAfter(xv, "#"), xn, ref cRetBuild);          // config paramters in the Configuration file
                                        }

                                        if (xn == "PageName" && xv.StartsWith("$") && sSettings.Contains("GOTO"))
                                        {
                                            cFields[GetFieldPosition(Identifier, "PageName")] = Utilities.SubstringAfter(xv, "$");
                                        }
                                    }

                                    // Jumps to the shared sizing and writing code at lbl_skip.
                                    goto lbl_skip;
                                }

                                string sFileRoot = attribs["FileRoot"].Value;
                                // "Internal" objects skip the lookups and go to the page values
                                // further down.
                                if (sFileRoot != "Internal")
                                {
                                    for (col = 0; col <= roots.Count - 1; col++)
                                    {
                                        if (roots[col].ToString() == sFileRoot)
                                        {
                                            iRootIndex = col;
                                            break;
                                        }
                                    }
                                    for (col = 0; col <= cMode.GetUpperBound(0); col++)
                                    {
                                        if (cMode[col, 0] == sFileRoot)
                                        {
                                            iUpdateIndex = col;
                                            break;
                                        }
                                    }

                                    // Mode "0" fills the object from the single row whose key
                                    // attribute equals the object's RecordID. If no row matches,
                                    // field 12 is set to "0".
                                    if (cMode[iUpdateIndex, 1] == "0")
                                    {     // single record looked up by its key
                                        // Column 2 of the object's own update row names the key
                                        // attribute.
                                        string sKey = cMode[iUpdateIndex, 2];
                                        string sRecordID = "";
                                        if (attribs["RecordID"] != null)
                                        {
                                            sRecordID = attribs["RecordID"].Value;
                                        }
                                        // The XPath is built from the key name and RecordID, e.g.
                                        // //row[@Id='7'].
                                        XmlNode xnRow = xdocs[iRootIndex].SelectSingleNode("//" + xpath + "[@" + sKey + "='" + sRecordID + "']");
                                        if (xnRow == null)
                                        {
                                            // The object is then written only if its type or the
                                            // transaction keeps it.
                                            cFields[12] = "0";
                                            goto lbl_skip;
                                        }
                                        foreach (XmlAttribute attr2 in attribs)
                                        {
                                            xn = attr2.Name;
                                            xv = attr2.Value;
                                            if (xv.StartsWith("#"))
                                            {
                                                cFields[GetFieldPosition(Identifier, xn)] = GetConfigParams(ref xconfig, Utilities.SubstringAfter(xv, "#"), xn, ref cRetBuild);          // config paramters in the Configuration file
                                            }
                                            else
                                            {
                                                // Only plain attribute values that the row carries
                                                // are copied; others keep the template field.
                                                if (xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID" && (!xv.StartsWith("$")) && (!xv.StartsWith("#")) && xnRow.Attributes.GetNamedItem(xv) != null)
                                                {
                                                    string sTest = xnRow.Attributes.GetNamedItem(xv).Value;
                                                    if (xn == "Caption")
                                                    {
                                                        sTest = sTest.Replace("\n", " ");
                                                        if (sTest.Length > MAX_LENGTH)
                                                        {
                                                            sTest = sTest.Substring(0, MAX_LENGTH);
                                                        }
                                                    }
                                                    cFields[GetFieldPosition(Identifier, xn)] = sTest;
                                                }
                                                if (xn == "PageName" && xv.StartsWith("$") && sSettings.Contains("GOTO"))
                                                {
                                                    cFields[GetFieldPosition(Identifier, "PageName")] = Utilities.SubstringAfter(xv, "$");
                                                }
                                            }
                                        }
                                        // Single-record objects are complete and pass through the
                                        // shared sizing and writing code.
                                        goto lbl_skip;
                                    }

                                    // Modes other than 0, 1 and 2 leave the object as its
                                    // template.
                                    if (cMode[iUpdateIndex, 1] != "1" && cMode[iUpdateIndex, 1] != "2")
                                    {
                                        goto lbl_skip;
                                    }

                                    // list of records laid out from the object template
                                    string sEntry = sSettings;
                                    // cFieldsDef is parsed once from the template and supplies the
                                    // base offset; cFields is parsed once per object and rewritten
                                    // row by row.
                                    string[] cFieldsDef = GetFieldTable(ref sSettings);
                                    int iOffset = 0;
                                    // RecordKey "step" makes each row advance the offset by its
                                    // own step attribute instead of by Step.
                                    bool FlagStep = cMode[iUpdateIndex, 2] == "step" ? true : false;
                                    objrow = xdocs[iRootIndex].GetElementsByTagName(xpath);
                                    if (objrow.Count == 0)
                                    {
                                        // With no rows, this object is skipped entirely, including
                                        // the picture and emit steps.
                                        continue;
                                    }
                                    // At most NbSteps rows are listed, because this mode has only
                                    // one page.
                                    int iNbRows = objrow.Count > Convert.ToInt32(cMode[iUpdateIndex, 4]) ? Convert.ToInt32(cMode[iUpdateIndex, 4]) : objrow.Count;
                                    // The offset field is chosen as in the list layouts: field 8
                                    // for mode 1 and field 9 for mode 2.
                                    int FieldAltObjIndex = Convert.ToInt32(cMode[iUpdateIndex, 1] == "1" ? 6 : 7) + 2;
                                    iOffset = Convert.ToInt32(cFieldsDef[FieldAltObjIndex]);
                                    for (i = 0; i < iNbRows; i++)
                                    {
                                        // Rows are taken from the start of the recordset, in
                                        // document order.
                                        XmlNode xnRow = objrow.Item(i);
                                        // Each listed row gets the running offset before it is
                                        // advanced. It advances by the row's step attribute in
                                        // step mode, or by a fixed Step otherwise. With Step 15,
                                        // the offsets are base, base + 15, base + 30.
                                        cFields[FieldAltObjIndex] = Convert.ToString(iOffset);
                                        if (FlagStep)
                                        {
                                            if (xnRow.Attributes.GetNamedItem("step") != null)
                                            {
                                                iOffset += Convert.ToInt32(xnRow.Attributes.GetNamedItem("step").Value);
                                            }
                                            else
                                            {
                                                cRetBuild.Add(cMode[iUpdateIndex, 0] + " has no step attribute on line " + Convert.ToString(i + 1));
                                                // A row without a step attribute ends the whole
                                                // build here, while the step-packed layout only
                                                // reports it.
                                                goto lbl_exit;
                                            }
                                        }
                                        else
                                        {
                                            iOffset += Convert.ToInt32(cMode[iUpdateIndex, 3]);
                                        }

                                        // Each row is filled from the object's attributes, in
                                        // attribute order.
                                        foreach (XmlAttribute attr2 in attribs)
                                        {
                                            xn = attr2.Name;
                                            xv = attr2.Value;
                                            if (xv.StartsWith("#"))
                                            {
                                                cFields[GetFieldPosition(Identifier, xn)] = GetConfigParams(ref xconfig, Utilities.SubstringAfter(xv, "#"), xn, ref cRetBuild);          // config paramters in the Configuration file
                                            }
                                            string sPageName = "";
                                            if (attribs["PageName"] != null)
                                            {
                                                sPageName = attribs["PageName"].Value;
                                            }
                                            if (sPageName.StartsWith("$") && sSettings.Contains("GOTO"))
                                            {
                                                cFields[GetFieldPosition(Identifier, "PageName")] = Utilities.SubstringAfter(sPageName, "$");
                                            }
                                            // The row attribute is read without a null test, so
                                            // each plain attribute value must name an attribute
                                            // present on every listed row.
                                            if (xn != "FileRoot" && xn != "RecordID" && xn != "AltObjID" && (!xv.StartsWith("$")) && (!xv.StartsWith("#")))
                                            {
                                                string sTest = xnRow.Attributes[xv].Value;
                                                if (xn == "Caption")
                                                {
                                                    sTest = sTest.Replace("\n", " ");
                                                    if (sTest.Length > MAX_LENGTH)
                                                    {
                                                        sTest = sTest.Substring(0, MAX_LENGTH);
                                                    }
                                                }
                                                cFields[GetFieldPosition(Identifier, xn)] = sTest;
                                            }
                                        }

                                        if (Identifier == "PICTURE")                                // picture dimensions and grayscale
                                        {
                                            string sPath = cFields[17];
                                            if (sPath.Length > 0)
                                            {
                                                if (cFields[10] == "0" || cFields[11] == "0")
                                                {
                                                    string[] dims = GetPictureParams(sFolder, sPath, ref cRetBuild).Split(' ');
                                                    cFields[15] = dims[0];       // picture width
                                                    cFields[14] = dims[1];       // picture height
                                                    cFields[16] = dims[2];       // picture grayscale (0/1)
                                                    if (cFields[10] == "0")        // image display width
                                                    {
                                                        cFields[10] = dims[0];
                                                    }
                                                    if (cFields[11] == "0")        // image display height
                                                    {
                                                        cFields[11] = dims[1];
                                                    }
                                                }
                                                else
                                                {   // dont need dimensions or gray Scales - default to original size and color
                                                    cFields[15] = "1";
                                                    cFields[14] = "1";
                                                    cFields[16] = "1";
                                                }
                                            }
                                            else
                                            {
                                                cFields[15] = "0";
                                                cFields[14] = "0";
                                                cFields[16] = "0";
                                            }
                                        }

                                        // PAGE is not in this keep test.
                                        if (Identifier == "TEXT_PAD" | Identifier == "LOAD" | iTransacID > 997 | cFields[12] == "1")
                                        {
                                            sEntry = "";
                                            for (int iField = 1; iField <= cFields.GetUpperBound(0); iField++)
                                            {
                                                sEntry = sEntry + "*" + cFields[iField];
                                            }
                                            // All listed rows go on the single page with
                                            // consecutive ordinals.
                                            sEntry = Convert.ToString(rowcurpage) + "," + Convert.ToString(iObj) + "," + sEntry;
                                            xeObject = doc.CreateElement("Object");

                                            xeService.AppendChild(xeObject);              // add
                                            xeObject.InnerText = sEntry;               // add to service element
                                            iObj += 1;
                                        }
                                    }
                                    // Each list row has already been emitted, so the shared emit
                                    // code after lbl_skip is skipped.
                                    continue;
                                }

                                // Only Internal objects reach this point. Transaction 998 skips
                                // the fill and falls through to the line below it.
                                if (iTransacID != 998)
                                {
                                    foreach (XmlAttribute attr2 in attribs)
                                    {
                                        xn = attr2.Name;
                                        xv = attr2.Value;
                                        switch (xv)
                                        {
                                            case "SenderPage":
                                                cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(iSenderPage);
                                                break;
                                            case "PageNumber":
                                                cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(iPageNumber);
                                                break;
                                            case "IsLastPage":
                                                cFields[GetFieldPosition(Identifier, xn)] = "1";
                                                break;
                                            case "NbRecords":
                                                // There is no record set behind these page values,
                                                // so the counts are reported as -1 and the
                                                // first/last flags describe a single page.
                                                cFields[GetFieldPosition(Identifier, xn)] = "-1";
                                                break;
                                            case "PageIndex":
                                                cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(rowcurpage);
                                                break;
                                            case "RecordIndex":
                                                cFields[GetFieldPosition(Identifier, xn)] = "-1";
                                                break;
                                            case "IsFirstPage":
                                                cFields[GetFieldPosition(Identifier, xn)] = "1";
                                                break;
                                            case "NotLastPage":
                                                cFields[GetFieldPosition(Identifier, xn)] = "0";
                                                break;
                                            case "NbPages":
                                                cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(iNbPages);
                                                break;
                                            case "Next":
                                                // Next and Previous are both set to iPageNumber, 1,
                                                // on this single page.
                                                cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(iPageNumber);
                                                break;
                                            case "Previous":
                                                cFields[GetFieldPosition(Identifier, xn)] = Convert.ToString(iPageNumber);
                                                break;
                                            case "NotFirstPage":
                                                cFields[GetFieldPosition(Identifier, xn)] = "0";
                                                break;
                                        }
                                    }
                                    goto lbl_skip;
                                }
                                // Transaction 998 reaches this point and blanks one field before
                                // the shared emit code.
                                cFields[GetFieldPosition(Identifier, xn)] = "";
                            }
                        // Shared tail for this page's objects: picture sizing, then the keep test
                        // and writing.
                        lbl_skip:

                            if (Identifier == "PICTURE")
                            {
                                string sPath = cFields[17];
                                if (sPath.Length > 0)
                                {
                                    if (cFields[10] == "0" || cFields[11] == "0")
                                    {
                                        string[] dims = GetPictureParams(sFolder, sPath, ref cRetBuild).Split(' ');
                                        cFields[15] = dims[0];       // picture width
                                        cFields[14] = dims[1];       // picture height
                                        cFields[16] = dims[2];       // picture grayscale (0/1)
                                        if (cFields[10] == "0")        // image display width
                                        {
                                            cFields[10] = dims[0];
                                        }
                                        if (cFields[11] == "0")        // image display height
                                        {
                                            cFields[11] = dims[1];
                                        }
                                    }
                                    else
                                    {   // dont need dimensions or gray Scales - default to origional size and color
                                        cFields[15] = "1";
                                        cFields[14] = "1";
                                        cFields[16] = "1";

                                    }
                                }
                                else
                                {
                                    cFields[15] = "0";
                                    cFields[14] = "0";
                                    cFields[16] = "0";
                                }

                            }

                            // This keep test includes PAGE, as in the page-for-page copy.
                            if (Identifier == "PAGE" | Identifier == "TEXT_PAD" | Identifier == "LOAD" | iTransacID > 997 | cFields[12] == "1")
                            {
                                sSettings = "";

                                for (int iField = 1; iField <= cFields.GetUpperBound(0); iField++)
                                {
                                    sSettings = sSettings + "*" + cFields[iField];
                                }

                                sSettings = Convert.ToString(rowcurpage) + "," + Convert.ToString(iObj) + "," + sSettings;

                                xeObject = doc.CreateElement("Object");

                                xeService.AppendChild(xeObject);              // add
                                xeObject.InnerText = sSettings;               // add to service element
                                iObj += 1;
                            }
                        }
                        attr = doc2.CreateAttribute("NumberOfObjects");
                        attr.Value = Convert.ToString(iObj);
                        xeService.Attributes.SetNamedItem(attr);
                        // The single page adds one to iPage.
                        iPage += 1;
                    }
                }
                // The next service starts right after all pages built so far, whatever mode built
                // them.
                iCurPage = iPageInit + iPage;
            }

            // The last index used is iPageInit + iPage - 1, so this test only triggers once that
            // index passes iPageMax. With iPageInit 30, 6 pages built and iPageMax 35, the sum is
            // 36 and the service is recycled or reported as overflowing.
            if (iPage + iPageInit > iPageMax && FlagRecycling && iPage + iRootNbPages <= iPageMax)
            {
                // This must be computed before iPageInit is overwritten on the next line, because
                // it needs the old start page.
                iGoToPage = iGoToPage - iPageInit + iRootNbPages;
                // The last part of the test above means the rebuilt range fits: with iRootNbPages
                // 5, 6 pages and iPageMax 35, 5 + 6 = 11 stays within range, and the second pass
                // builds the same number of pages, so it does not recycle again.
                iPageInit = iRootNbPages;
                // The request file for this transaction is removed before rebuilding at the
                // recycled page range.
                System.IO.File.Delete(Path.Combine(sFolder, "request" + iTransacID.ToString() + ".txt"));        // don not need to store this
                // Recycling restarts the whole build from lbl_Start with the page range moved down
                // to iRootNbPages. The pages built so far are discarded because lbl_Start loads a
                // fresh boot template. iGoToPage keeps the same offset from the new start: with
                // iGoToPage 40, iPageInit 30 and iRootNbPages 5, the target becomes 15 and
                // building restarts at page 5.
                goto lbl_Start;
            }
            else if (iPage + iPageInit > iPageMax)
            {
                // Reached when recycling is off, or when even a build starting at iRootNbPages
                // would pass iPageMax.
                cRetBuild.Add("Page overflow");
                goto lbl_exit;
            }
            else
            {
                 // The verbatim string is the three characters backslash, dash, backslash. The
                 // request file is rewritten only when the captured request contains them.
                 if (sCurRequest.Contains(@"\-\"))
                 {
                    // ResetRequestFile writes request<ID>.txt with the go-to page, first page and
                    // iPage. Example: iGoToPage 15, iPageInit 5 and 6 pages give "15\-\5\-\6\-\"
                    // followed by the request.
                    ResetRequestFile(sFolder, iTransacID, iGoToPage, iPageInit, iPage, sCurRequest);
                 } 
                (doc.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("NumberOfPages")).Value = Convert.ToString(iPage);
                // NumberOfPages is set before priorities and tabs are computed and before the file
                // is saved.
                PrioritySetup(ref doc, iPageInit, ref cCalled);                       // priority of pages
                // With Tabs false, TabSetUp leaves the pages unchanged.
                TabSetUp(ref doc, iTransacID, Tabs);
                // sOutputPath is combined with sFolder; Path.Combine returns sOutputPath itself
                // when it is rooted.
                doc.Save(Path.Combine(sFolder, sOutputPath));
                // This skips the fallback service so the built document is not overwritten.
                goto lbl_cleanup;
            }

        // Failed builds replace the output with a near-empty service that opens on the sender
        // page. Transactions 998 and 999 write nothing.
        lbl_exit:

            // build a null document on failed builds - but only the Windows WRTL
            if (iTransacID != 999 && iTransacID != 998)
            {
                // The fallback service comes from the NullService template and replaces any output
                // file of the same name.
                XmlDocument doc3 = new System.Xml.XmlDocument();
                doc3.LoadXml(XMLTemplates.NullService);
                (doc3.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("ServiceName")).Value = sSerName;
                (doc3.GetElementsByTagName("Identifier").Item(0).Attributes.GetNamedItem("LastUpdate")).Value = System.DateTime.Now.ToString("s");
                (doc3.GetElementsByTagName("Structure").Item(0).Attributes.GetNamedItem("PageInit")).Value = Convert.ToString(iSenderPage);
                // Saved to the same path as a successful build, so the caller finds a service file
                // in both cases.
                doc3.Save(Path.Combine(sFolder, sOutputPath));
            }

        // Reached after a successful save and by falling through from lbl_exit, so both paths
        // delete the recordset files.
        lbl_cleanup:
            if (!FlagDebug & !FlagPreserve && roots != null)
            {
                // Recordset file names are built again as root + transaction ID + ".xml", the same
                // names used when loading them.
                foreach (object cEntry in roots)
                {
                    sRoot = Path.Combine(sFolder, Convert.ToString(cEntry) + iTransacID.ToString() + ".xml");
                    // Files that do not exist, such as the one whose absence ended the build, are
                    // skipped.
                    if (File.Exists(sRoot))
                    {
                        File.Delete(sRoot);
                    }
                }
            }

            // m_ImProp is cleared once per call, after every path.
            this.m_ImProp.Clear(); // called once at the end here
            xnService = null;
            attr = null;
            xns = null;
            doc2 = null;
        } // BuildService End
      
    } // End Class
} // End Namespace
