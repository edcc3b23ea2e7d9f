/*
 * Converts lists of JobCard objects to and from three XML layouts. The input layout, with AJCPPUB
 * and AJCPPRINT elements, is only read. The full working layout is written by toFinalXML and read
 * back by readFinalXML under the same tag names. The reduced supervisor layout with worker contact
 * details has its own writer and reader. Every reader loads the whole file through LoadDocument
 * and appends new cards to the caller's list without clearing it. Attachment dates are written
 * through Recordsets.GetJobCardDate and parsed back with Convert.ToDateTime, falling back to a
 * fixed date when parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using XPathDocument = System.Xml.XPath.XPathDocument;
using XPathNavigator = System.Xml.XPath.XPathNavigator;
using XPathNodeIterator = System.Xml.XPath.XPathNodeIterator;
using XmlNode = System.Xml.XmlNode;

namespace MRO.CORE
{
    /// <summary>
    /// Holds no fields: each call works on the list and path passed in, using job_UpdateManager
    /// only for default paths and the base lookup.
    /// </summary>
    public static class Job_XMLContoller
    {

        /// <summary>
        /// Opens i_path and loads it completely into a read-only XPathDocument. The reader can be
        /// disposed on return because the XPathDocument constructor has already loaded the whole
        /// tree into memory.
        /// </summary>
        private static XPathDocument LoadDocument(string i_path)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs in the file are parsed, so entity declarations inside the file are expanded,
            // while a null XmlResolver means no external DTD or entity file is fetched.
            settings.DtdProcessing = DtdProcessing.Parse;
            settings.XmlResolver = null;

            using (XmlReader reader = XmlReader.Create(i_path, settings))
            {
                return new XPathDocument(reader);
            }
        }

        #region To
        /// <summary>
        /// Writes the whole list to the target path, replacing any existing file, in the layout
        /// readFinalXML reads back. An empty i_path selects job_UpdateManager.workingUserXmlpath.
        /// </summary>
        public static void toFinalXML(List<JobCard> i_JobList, string i_path = "")
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // Newline characters in text are written as character entities where needed, so a
            // reader that normalizes line breaks still gets the original characters, such as the "
            // \n " separators inside Parts.
            settings.NewLineHandling = NewLineHandling.Entitize;

            string path = "";
            if (i_path == "")
            {
                path = job_UpdateManager.workingUserXmlpath;
            }
            else
            {
                path = i_path;
            }
            
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("JOBCARDS");

                // Numbers the Jobcard ID attributes 0, 1, 2… in list order. readFinalXML ignores
                // this attribute and rebuilds the list from document order instead.
                int i = 0;
                foreach (JobCard current in i_JobList)
                {
                    writer.WriteStartElement("Jobcard");
                    writer.WriteAttributeString("ID", i.ToString());

                    #region ElementString info
                    // The enum is written by name, for example pending becomes "pending", which is
                    // exactly the text the switch in readFinalXML and readSuperviseurXML matches.
                    writer.WriteElementString("Statut", current.Statut.ToString());
                    // Each tag name here must match a SelectSingleNode lookup in readFinalXML.
                    // Localisation maps to Geolocalisation and ValidationDate to
                    // DateFinRealisation, so a rename has to change both sides together.
                    writer.WriteElementString("Base", current.Base);
                    writer.WriteElementString("AircraftREG", current.AircraftREG);
                    writer.WriteElementString("Localisation", current.Geolocalisation);
                    writer.WriteElementString("ValidationDate", current.DateFinRealisation);
                    writer.WriteElementString("CardName", current.CardName);
                    writer.WriteElementString("Subject", current.Subject);
                    writer.WriteElementString("RevDate", current.RevDate);
                    writer.WriteElementString("StartDate", current.StartDate);
                    writer.WriteElementString("EndDate", current.EndDate);
                    writer.WriteElementString("Category", current.Category);
                    writer.WriteElementString("Type", current.Type);
                    writer.WriteElementString("ATA", current.ATA);
                    writer.WriteElementString("Workarea", current.Workarea);
                    writer.WriteElementString("Skill", current.Skill);
                    writer.WriteElementString("NbMen", current.NbMen);
                    writer.WriteElementString("Time", current.Time);
                    writer.WriteElementString("Frequency", current.Frequency);
                    writer.WriteElementString("Comments", current.Comments);
                    writer.WriteElementString("Airlines", current.Airlines);
                    writer.WriteElementString("Company", current.Company);
                    writer.WriteElementString("Worker", current.Worker);
                    writer.WriteElementString("Parts", current.Parts);
                    
                    #endregion
                    #region Source
                    // Each string list becomes a container with one child per entry, whose ID is
                    // the index j. The readers take the children in document order and trim each
                    // value.
                    writer.WriteStartElement("Sources");
                    for (int j = 0; j < current.Source.Count; j++)
                    {
                        writer.WriteStartElement("Source");
                        writer.WriteAttributeString("ID", j.ToString());
                        writer.WriteString(current.Source[j]);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    #endregion
                    #region ZoneItem
                    writer.WriteStartElement("ZoneItems");
                    for (int j = 0; j < current.ZoneItem.Count; j++)
                    {
                        writer.WriteStartElement("Item");
                        writer.WriteAttributeString("ID", j.ToString());
                        writer.WriteString(current.ZoneItem[j]);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    #endregion
                    #region AccessItem
                    // The container is named AccessItem, matching the AccessItem/Item path that
                    // readFinalXML selects.
                    writer.WriteStartElement("AccessItem");
                    for (int j = 0; j < current.AccessItem.Count; j++)
                    {
                        writer.WriteStartElement("Item");
                        writer.WriteAttributeString("ID", j.ToString());
                        writer.WriteString(current.AccessItem[j]);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    #endregion
                    #region AttachList
                    // The spelling Attachements is the one both readers select, so it must stay in
                    // step with them.
                    writer.WriteStartElement("Attachements");
                    for (int j = 0; j < current.AttachList.Count; j++)
                    {
                        writer.WriteStartElement("Attach");
                        writer.WriteAttributeString("ID", j.ToString());
                        writer.WriteElementString("Key",current.AttachList[j].Key);
                        writer.WriteElementString("Title",current.AttachList[j].Title);
                        writer.WriteElementString("FSN",current.AttachList[j].FSN);
                        writer.WriteElementString("MSN",current.AttachList[j].MSN);
                        writer.WriteElementString("ACN",current.AttachList[j].ACN);
                        writer.WriteElementString("DOC",current.AttachList[j].DOC);
                        writer.WriteElementString("TagID",current.AttachList[j].TagID);
                        writer.WriteElementString("Table", current.AttachList[j].Table);
                        writer.WriteElementString("Base", current.AttachList[j].Base);
                        writer.WriteElementString("Criteria", current.AttachList[j].Criteria);

                        // Dates go out through Recordsets.GetJobCardDate and come back through
                        // Convert.ToDateTime. A string that parser rejects is read back as the
                        // fixed fallback date, not the original value.
                        writer.WriteElementString("StartDate", Recordsets.GetJobCardDate(current.AttachList[j].StartDate));

                        writer.WriteElementString("EndDate", Recordsets.GetJobCardDate(current.AttachList[j].EndDate));

                        // EdittDate, spelled this way, is the tag both readers look up and the
                        // attribute name readInputBaseXML reads.
                        writer.WriteElementString("EdittDate", current.AttachList[j].EditDate);
                        writer.WriteElementString("Duration", current.AttachList[j].Duration);
                        writer.WriteElementString("MessageReport", current.AttachList[j].MessageReport);


                        writer.WriteElementString("Statut", current.AttachList[j].Statut);
                        writer.WriteElementString("SubStatut", current.AttachList[j].SubStatut);
                        writer.WriteElementString("CurrentStep", current.AttachList[j].CurrentStep);
                        writer.WriteElementString("MaxStep", current.AttachList[j].MaxStep);

                        // Groups this attachment's text rows, each ROW_Text writing its own markup
                        // on the same writer. AttachID repeats the attachment index j.
                        writer.WriteStartElement("RS_Text");
                        writer.WriteAttributeString("AttachID", j.ToString());
                        foreach (ROW_Text text in current.AttachList[j].AttachText)
	                    {
                            text.XMLWrite(writer);
	                    }
                        writer.WriteEndElement();

                        // Each WriteEndElement closes the innermost open element: RS_Text, then
                        // Attach, then Attachements, then Jobcard. Dropping one of these calls
                        // would nest the next card inside the previous one.
                        writer.WriteEndElement(); // "Attach";
                    }
                    writer.WriteEndElement(); // "Attachements";
                    #endregion

                    writer.WriteEndElement(); // "Jobcard";
                    i++;
                }


                writer.WriteEndElement(); // "JOBCARDS";
                // WriteEndDocument closes any element still open and finishes the document before
                // the file is released.
                writer.WriteEndDocument();

                writer.Close();
            }
        }

        #endregion



        #region Read
        /// <summary>
        /// Parses an input file and appends one new noStart JobCard per AJCPPRINT element to
        /// i_JobCardList. An empty i_path selects job_UpdateManager.InputXMLpath.
        /// </summary>
        public static void readInputBaseXML(List<JobCard> i_JobCardList, string i_path = "")
        {
            string path = "";
            if (i_path == "")
            {
                path = job_UpdateManager.InputXMLpath;
            }
            else
            {
                path = i_path;
            }
            
            XPathDocument document = LoadDocument(path);
            XPathNavigator nav = document.CreateNavigator();
            XPathNodeIterator iterator;

            // Takes the first AJCPPUB anywhere in the document. Its AIRCRAFTREG attribute supplies
            // the registration and base for every card in the file. Without that element, elem is
            // null and the first attribute read throws.
            XPathNavigator elem = nav.SelectSingleNode("//AJCPPUB");



            // CurrentPosition is 0 before the first MoveNext and equals the 1-based position after
            // it, so the loop body runs exactly Count times. For example, with three AJCPPRINT
            // nodes the positions go 1, 2, 3, and the test fails at 3.
            iterator = nav.Select("//AJCPPRINT");

            //Infos
            while (iterator.CurrentPosition < iterator.Count)
            {
                JobCard newCard = new JobCard(enumStatutJobcard.noStart);

                newCard.Base = job_UpdateManager.GetJobcardBase(elem.GetAttribute("AIRCRAFTREG", ""));
                newCard.AircraftREG = elem.GetAttribute("AIRCRAFTREG", "");
                // After this move, iterator.Current is this card's AJCPPRINT. The aircraft fields
                // set above do not depend on the iterator.
                iterator.MoveNext();
                newCard.CardName = iterator.Current.GetAttribute("CARDNAME", "");

                #region COVER TABLE
                // Moves the navigator from Current to the first child of AJCPPRINT. The cover
                // attributes and every COVERTABLE path below are read relative to that child.
                iterator.Current.MoveToFirstChild();

                //Carte table
                newCard.Subject = iterator.Current.GetAttribute("subject", "");
                newCard.RevDate = iterator.Current.GetAttribute("revdate", "");
                newCard.Category = iterator.Current.GetAttribute("category", "");
                newCard.Type = iterator.Current.GetAttribute("type", "");
                newCard.Workarea = iterator.Current.GetAttribute("workarea", "");
                newCard.ATA = iterator.Current.GetAttribute("ata", "");
                // EVENTDETAIL must exist: SelectSingleNode returns null otherwise, and the
                // attribute read then throws, ending the parse with only the earlier cards in the
                // list.
                XPathNavigator elem1 = iterator.Current.SelectSingleNode("COVERTABLE/EVENTDETAIL");
                newCard.StartDate = elem1.GetAttribute("startdate", "");
                newCard.EndDate = elem1.GetAttribute("enddate", "");



                // The first FREQUENCY with a non-empty interval wins, so intervals "", "A", "B"
                // give "A". If none has one, Frequency keeps its constructor value.
                XPathNodeIterator frequency = iterator.Current.Select("COVERTABLE/FREQUENCY");
                for (int i = 0; i < frequency.Count; i++)
                {
                    frequency.MoveNext();

                    if (frequency.Current.GetAttribute("interval","") != "")
                    {
                        newCard.Frequency = frequency.Current.GetAttribute("interval","");
                        break;
                    }
                }



                // Each SOURCE_ITEM becomes one line; type "T", reference "R" and title "X" give
                // "Type : T --- Ref : R --- Title : X". Trim only strips the ends, so empty
                // attributes still leave the labels in place.
                XPathNodeIterator source = iterator.Current.Select("COVERTABLE/SOURCES/SOURCE_ITEM");
                for (int i = 0; i < source.Count; i++)
                {
                    source.MoveNext();
                    string s = "Type : " + source.Current.GetAttribute("type","") + " --- Ref : " + source.Current.GetAttribute("reference","") + " --- Title : " + source.Current.GetAttribute("title","");
                    newCard.Source.Add(s.Trim());
                }




                elem1 = iterator.Current.SelectSingleNode("COVERTABLE/COMMENTS");
                // Value is the concatenated text of COMMENTS and all of its descendants, left
                // untrimmed. A missing COMMENTS element makes elem1 null and throws here.
                newCard.Comments = elem1.Value;




                // Zone and access items keep each element's full text with surrounding whitespace
                // trimmed.
                XPathNodeIterator zone = iterator.Current.Select("COVERTABLE/ZONES/ZONE_ITEM");
                for (int i = 0; i < zone.Count; i++)
                {
                    zone.MoveNext();
                    newCard.ZoneItem.Add(zone.Current.Value.Trim());
                }



                XPathNodeIterator access = iterator.Current.Select("COVERTABLE/ACCESS/ACCESSITEM");
                for (int i = 0; i < access.Count; i++)
                {
                    access.MoveNext();
                    newCard.AccessItem.Add(access.Current.Value.Trim());
                }



                // WORKDESC is required in the same way as EVENTDETAIL. Attribute names are
                // case-sensitive, which is why SKILL is upper case while men and hour are lower
                // case.
                elem1 = iterator.Current.SelectSingleNode("COVERTABLE/TASKMANHOUR/WORKDESC");
                newCard.Skill = elem1.GetAttribute("SKILL","");
                newCard.NbMen = elem1.GetAttribute("men","");
                newCard.Time = elem1.GetAttribute("hour","");


                // Parts are concatenated onto whatever Parts holds from the constructor. With two
                // or more parts, " \n " follows every part, including the last; a single part gets
                // no separator.
                XPathNodeIterator parts = iterator.Current.Select("COVERTABLE/PARTS/PART");
                for (int i = 0; i < parts.Count; i++)
                {
                    parts.MoveNext();
                    newCard.Parts += "pn : \"" + parts.Current.GetAttribute("pn","") + "\" qty : \"" + parts.Current.GetAttribute("qty","") + "\" design : \"" + parts.Current.GetAttribute("design","") + "\" category : \"" + parts.Current.GetAttribute("category","") + "\" type : \"" + parts.Current.GetAttribute("type","") + "\"";
                    if (parts.Count > 1)
                    {
                        newCard.Parts += " \n ";
                    }
                }

                #endregion


                // Moves from the first child to its next sibling, which is where the
                // ATTACH/AJCPINDEX path is resolved. If there is no next sibling, MoveToNext
                // returns false and the navigator stays on the first child.
                iterator.Current.MoveToNext();

                XPathNodeIterator attach = iterator.Current.Select("ATTACH/AJCPINDEX");
                for (int i = 0; i < attach.Count; i++)
                {
                    attach.MoveNext();

                    Job_Attachement newAttachment = new Job_Attachement();

                    newAttachment.Key = attach.Current.GetAttribute("key", "");
                    newAttachment.Title = attach.Current.GetAttribute("title", "");
                    newAttachment.FSN = attach.Current.GetAttribute("fsn", "");
                    newAttachment.MSN = attach.Current.GetAttribute("msn", "");
                    newAttachment.ACN = attach.Current.GetAttribute("acn", "");
                    newAttachment.DOC = attach.Current.GetAttribute("doc", "");
                    newAttachment.TagID = attach.Current.GetAttribute("TAGID", "");
                    newAttachment.Table = attach.Current.GetAttribute("TABLE", "");
                    newAttachment.Base = attach.Current.GetAttribute("BASE", "");
                    newAttachment.Criteria = attach.Current.GetAttribute("CRITERIA", "");
                    // A missing StartDate attribute yields "", which DateTime.Parse rejects under
                    // the current culture. Absent and unparseable dates therefore both become 1
                    // January of year 42.
                    try
                    {
                        newAttachment.StartDate = DateTime.Parse(attach.Current.GetAttribute("StartDate", ""));
                    }
                    catch (Exception)
                    {
                        newAttachment.StartDate = new DateTime(42, 1, 1);
                    }

                    try
                    {
                        newAttachment.EndDate = DateTime.Parse(attach.Current.GetAttribute("EndDate", ""));
                    }
                    catch (Exception)
                    {
                        newAttachment.EndDate = new DateTime(42, 1, 1);
                    }
                    // Only the attributes read above are copied. SubStatut, CurrentStep, MaxStep
                    // and MessageReport keep their Job_Attachement defaults.
                    newAttachment.EditDate = attach.Current.GetAttribute("EdittDate", "");
                    newAttachment.Statut = attach.Current.GetAttribute("Statut", "");
                    newAttachment.Duration = attach.Current.GetAttribute("Duration", "");
                    

                    newCard.AttachList.Add(newAttachment);
                }


                // The card is added only after all of its fields have been read. An exception
                // part-way through a card leaves the earlier cards in the list but not this one.
                i_JobCardList.Add(newCard);
            }
        }

        #region Final
        /// <summary>
        /// Reads a file written by toFinalXML and appends one new card per Jobcard element to the
        /// caller's list. An empty i_path selects job_UpdateManager.workingUserXmlpath.
        /// </summary>
        public static void readFinalXML(List<JobCard> i_JobCardList, string i_path = "")
        {
            if (i_path == "")
            {
                i_path = job_UpdateManager.workingUserXmlpath;
            }
            

            XPathDocument document = LoadDocument(i_path);
            XPathNavigator nav = document.CreateNavigator();
            XPathNodeIterator iterator;

            iterator = nav.Select("//Jobcard");

            // An input-layout file has no Jobcard elements, so passing the wrong file type fails
            // here before any card is added.
            if (iterator.Count == 0)
            {
                throw new Exception("Format XML incorrect -- XMLInput au lieux du XML final");
            }


            // Uses the same counting as readInputBaseXML: MoveNext is the first step, and the loop
            // runs Count times.
            while (iterator.CurrentPosition < iterator.Count)
            {
                JobCard newJob = new JobCard(enumStatutJobcard.noStart);

                iterator.MoveNext();
                // nav is reused for every lookup. Each element from Airlines through Comments must
                // exist, or Value on the null result throws; Parts is the only optional element.
                nav = iterator.Current.SelectSingleNode("Airlines");
                newJob.Airlines = nav.Value;
                nav = iterator.Current.SelectSingleNode("Company");
                newJob.Company = nav.Value;
                nav = iterator.Current.SelectSingleNode("Worker");
                newJob.Worker = nav.Value;
                nav = iterator.Current.SelectSingleNode("Localisation");
                newJob.Geolocalisation = nav.Value;
                nav = iterator.Current.SelectSingleNode("ValidationDate");
                newJob.DateFinRealisation = nav.Value;
                nav = iterator.Current.SelectSingleNode("Base");
                newJob.Base = nav.Value;
                nav = iterator.Current.SelectSingleNode("AircraftREG");
                newJob.AircraftREG = nav.Value;
                nav = iterator.Current.SelectSingleNode("Statut");
                // Matches the enum names written by toFinalXML. Any other text leaves the noStart
                // status set by the constructor.
                switch (nav.Value)
                {
                    case "noStart":
                        newJob.Statut = enumStatutJobcard.noStart; break;
                    case "pause":
                        newJob.Statut = enumStatutJobcard.pause; break;
                    case "pending":
                        newJob.Statut = enumStatutJobcard.pending; break;
                    case "finish":
                        newJob.Statut = enumStatutJobcard.finish; break;
                    default:
                        break;
                }
                nav = iterator.Current.SelectSingleNode("CardName");
                newJob.CardName = nav.Value;
                nav = iterator.Current.SelectSingleNode("Subject");
                newJob.Subject = nav.Value;
                nav = iterator.Current.SelectSingleNode("RevDate");
                newJob.RevDate = nav.Value;
                nav = iterator.Current.SelectSingleNode("StartDate");
                newJob.StartDate = nav.Value;
                nav = iterator.Current.SelectSingleNode("EndDate");
                newJob.EndDate = nav.Value;
                nav = iterator.Current.SelectSingleNode("Category");
                newJob.Category = nav.Value;
                nav = iterator.Current.SelectSingleNode("Type");
                newJob.Type = nav.Value;
                nav = iterator.Current.SelectSingleNode("ATA");
                newJob.ATA = nav.Value;
                nav = iterator.Current.SelectSingleNode("Workarea");
                newJob.Workarea = nav.Value;
                nav = iterator.Current.SelectSingleNode("Skill");
                newJob.Skill = nav.Value;
                nav = iterator.Current.SelectSingleNode("NbMen");
                newJob.NbMen = nav.Value;
                nav = iterator.Current.SelectSingleNode("Time");
                newJob.Time = nav.Value;
                nav = iterator.Current.SelectSingleNode("Frequency");
                newJob.Frequency = nav.Value;
                nav = iterator.Current.SelectSingleNode("Comments");
                newJob.Comments = nav.Value;
                // Files saved without a Parts element keep the JobCard default.
                nav = iterator.Current.SelectSingleNode("Parts");
                if (nav != null)
                {
                    newJob.Parts = nav.Value;
                }

                // Children are taken in document order and trimmed, so whitespace around the
                // values in the file is dropped.
                XPathNodeIterator source = iterator.Current.Select("Sources/Source");
                for (int j = 0; j < source.Count; j++)
                {
                    source.MoveNext();
                    newJob.Source.Add(source.Current.Value.Trim());
                }

                XPathNodeIterator zone = iterator.Current.Select("ZoneItems/Item");
                for (int j = 0; j < zone.Count; j++)
                {
                    zone.MoveNext();
                    newJob.ZoneItem.Add(zone.Current.Value.Trim());

                }

                XPathNodeIterator access = iterator.Current.Select("AccessItem/Item");
                for (int j = 0; j < access.Count; j++)
                {
                    access.MoveNext();
                    newJob.AccessItem.Add(access.Current.Value.Trim());

                }

                // Attach children are looked up by tag name, so their order inside Attach does not
                // matter.
                XPathNodeIterator attach = iterator.Current.Select("Attachements/Attach");
                for (int j = 0; j < attach.Count; j++)
                {
                    attach.MoveNext();

                    Job_Attachement newAttachment = new Job_Attachement();

                    nav = attach.Current.SelectSingleNode("Key");
                    newAttachment.Key = nav.Value;

                    nav = attach.Current.SelectSingleNode("Title");
                    newAttachment.Title = nav.Value;

                    nav = attach.Current.SelectSingleNode("FSN");
                    newAttachment.FSN = nav.Value;

                    nav = attach.Current.SelectSingleNode("MSN");
                    newAttachment.MSN = nav.Value;

                    nav = attach.Current.SelectSingleNode("ACN");
                    newAttachment.ACN = nav.Value;

                    nav = attach.Current.SelectSingleNode("DOC");
                    newAttachment.DOC = nav.Value;

                    nav = attach.Current.SelectSingleNode("TagID");
                    newAttachment.TagID = nav.Value;

                    nav = attach.Current.SelectSingleNode("Table");
                    newAttachment.Table = nav.Value;

                    nav = attach.Current.SelectSingleNode("Base");
                    newAttachment.Base = nav.Value;

                    nav = attach.Current.SelectSingleNode("Criteria");
                    newAttachment.Criteria = nav.Value;

                    nav = attach.Current.SelectSingleNode("StartDate");

                    try
                    {
                        // Convert.ToDateTime parses with the current culture. A rejected value, or
                        // a missing element whose null nav throws inside the try, gives the fixed
                        // date of year 42.
                        newAttachment.StartDate = Convert.ToDateTime(nav.Value);
                    }
                    catch
                    {
                        newAttachment.StartDate = new DateTime(42, 1, 1);
                    }

                    nav = attach.Current.SelectSingleNode("EndDate");
                    try
                    {
                        newAttachment.EndDate = Convert.ToDateTime(nav.Value);
                    }
                    catch
                    {
                        newAttachment.EndDate = new DateTime(42, 1, 1);
                    }


                    // Unlike the dates, these lookups sit outside any try, so each of these
                    // elements must be present.
                    nav = attach.Current.SelectSingleNode("Duration");
                    newAttachment.Duration = nav.Value;

                    nav = attach.Current.SelectSingleNode("EdittDate");
                    newAttachment.EditDate = nav.Value;

                    nav = attach.Current.SelectSingleNode("Statut");
                    newAttachment.Statut = nav.Value;

                    nav = attach.Current.SelectSingleNode("SubStatut");
                    newAttachment.SubStatut = nav.Value;

                    nav = attach.Current.SelectSingleNode("CurrentStep");
                    newAttachment.CurrentStep = nav.Value;

                    nav = attach.Current.SelectSingleNode("MaxStep");
                    newAttachment.MaxStep = nav.Value;

                    nav = attach.Current.SelectSingleNode("MessageReport");
                    newAttachment.MessageReport = nav.Value;

                    newJob.AttachList.Add(newAttachment);
                }

                // Cards are appended in document order, which matches the list order that
                // toFinalXML wrote.
                i_JobCardList.Add(newJob);
            }

        }

        #endregion
        #endregion

        #region superviseur

        /// <summary>
        /// Writes a reduced layout: per card the status, identification, dates, time, frequency and
        /// worker contact, and per attachment its progress fields. i_path has no default, and
        /// readSuperviseurXML reads this layout back.
        /// </summary>
        public static void toSuperviseurXML(List<JobCard> i_JobList, string i_path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineHandling = NewLineHandling.Entitize;

            using (XmlWriter writer = XmlWriter.Create(i_path, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("JOBCARDS");

                int i = 0;
                foreach (JobCard current in i_JobList)
                {
                    writer.WriteStartElement("Jobcard");
                    writer.WriteAttributeString("ID", i.ToString());

                    #region ElementString info
                    writer.WriteElementString("Statut", current.Statut.ToString());
                    writer.WriteElementString("AircraftREG", current.AircraftREG);
                    writer.WriteElementString("Localisation", current.Geolocalisation);
                    writer.WriteElementString("ValidationDate", current.DateFinRealisation);
                    writer.WriteElementString("CardName", current.CardName);
                    writer.WriteElementString("Subject", current.Subject);
                    writer.WriteElementString("RevDate", current.RevDate);
                    writer.WriteElementString("StartDate", current.StartDate);
                    writer.WriteElementString("EndDate", current.EndDate);
                    writer.WriteElementString("Time", current.Time);
                    writer.WriteElementString("Frequency", current.Frequency);
                    // Here Worker is a container with Mail and Phone children, unlike the plain
                    // Worker text of the full layout.
                    writer.WriteStartElement("Worker");
                    writer.WriteElementString("Mail", current.WMail);
                    writer.WriteElementString("Phone", current.WPhone);
                    writer.WriteEndElement();
                    #endregion

                    #region AttachList
                    writer.WriteStartElement("Attachements");
                    for (int j = 0; j < current.AttachList.Count; j++)
                    {
                        writer.WriteStartElement("Attach");
                        writer.WriteAttributeString("ID", j.ToString());
                        writer.WriteElementString("Key", current.AttachList[j].Key);
                        writer.WriteElementString("Title", current.AttachList[j].Title);
                        writer.WriteElementString("TagID", current.AttachList[j].TagID);
                        // Uses the same date conversion as the full layout; readSuperviseurXML
                        // parses these values back with Convert.ToDateTime and the same fallback.
                        writer.WriteElementString("StartDate", Recordsets.GetJobCardDate(current.AttachList[j].StartDate));
                        writer.WriteElementString("EndDate", Recordsets.GetJobCardDate(current.AttachList[j].EndDate));
                        writer.WriteElementString("EdittDate", current.AttachList[j].EditDate);
                        writer.WriteElementString("Duration", current.AttachList[j].Duration);
                        writer.WriteElementString("Statut", current.AttachList[j].Statut);
                        writer.WriteElementString("SubStatut", current.AttachList[j].SubStatut);
                        writer.WriteElementString("CurrentStep", current.AttachList[j].CurrentStep);
                        writer.WriteElementString("MaxStep", current.AttachList[j].MaxStep);
                        writer.WriteEndElement(); // "Attach";
                    }
                    writer.WriteEndElement(); // "Attachements";
                    #endregion

                    writer.WriteEndElement(); // "Jobcard";
                    i++;
                }


                writer.WriteEndElement(); // "JOBCARDS";
                writer.WriteEndDocument();

                writer.Close();
            }
        }

        /// <summary>
        /// Reads a supervisor file and appends one new card per Jobcard element to the list. Unlike
        /// the other readers, an empty i_path is passed straight to LoadDocument with no default
        /// location.
        /// </summary>
        public static void readSuperviseurXML(List<JobCard> i_JobCardList, string i_path = "")
        {

            XPathDocument document = LoadDocument(i_path);
            XPathNavigator nav = document.CreateNavigator();
            XPathNodeIterator iterator;

            iterator = nav.Select("//Jobcard");

            // Any file without Jobcard elements is rejected before a card is added.
            if (iterator.Count == 0)
            {
                throw new Exception("Format XML incorrect");
            }


            while (iterator.CurrentPosition < iterator.Count)
            {
                JobCard newJob = new JobCard(enumStatutJobcard.noStart);

                iterator.MoveNext();

                // Only the elements written by toSuperviseurXML are read; fields such as Base,
                // Airlines or Parts stay at their constructor values.
                nav = iterator.Current.SelectSingleNode("Localisation");
                newJob.Geolocalisation = nav.Value;
                nav = iterator.Current.SelectSingleNode("ValidationDate");
                newJob.DateFinRealisation = nav.Value;
                nav = iterator.Current.SelectSingleNode("AircraftREG");
                newJob.AircraftREG = nav.Value;
                nav = iterator.Current.SelectSingleNode("Statut");
                switch (nav.Value)
                {
                    case "noStart":
                        newJob.Statut = enumStatutJobcard.noStart; break;
                    case "pause":
                        newJob.Statut = enumStatutJobcard.pause; break;
                    case "pending":
                        newJob.Statut = enumStatutJobcard.pending; break;
                    case "finish":
                        newJob.Statut = enumStatutJobcard.finish; break;
                    default:
                        break;
                }
                nav = iterator.Current.SelectSingleNode("CardName");
                newJob.CardName = nav.Value;
                nav = iterator.Current.SelectSingleNode("Subject");
                newJob.Subject = nav.Value;
                nav = iterator.Current.SelectSingleNode("RevDate");
                newJob.RevDate = nav.Value;
                nav = iterator.Current.SelectSingleNode("StartDate");
                newJob.StartDate = nav.Value;
                nav = iterator.Current.SelectSingleNode("EndDate");
                newJob.EndDate = nav.Value;
                nav = iterator.Current.SelectSingleNode("Time");
                newJob.Time = nav.Value;
                nav = iterator.Current.SelectSingleNode("Frequency");
                newJob.Frequency = nav.Value;

                // A missing Worker/Mail makes SelectSingleNode return null and Value throw. The
                // catch turns that into an empty string, so files without contact details still
                // load.
                try
                {
                    nav = iterator.Current.SelectSingleNode("Worker/Mail");
                    newJob.WMail = nav.Value;
                }
                catch (Exception)
                {
                    newJob.WMail = "";
                }

                try
                {
                    nav = iterator.Current.SelectSingleNode("Worker/Phone");
                    newJob.WPhone = nav.Value;
                }
                catch (Exception)
                {
                    newJob.WPhone = "";
                }

                // Reads the same attachment fields that toSuperviseurXML writes, looked up by tag
                // name. Each one except the dates must be present.
                XPathNodeIterator attach = iterator.Current.Select("Attachements/Attach");
                for (int j = 0; j < attach.Count; j++)
                {
                    attach.MoveNext();

                    Job_Attachement newAttachment = new Job_Attachement();

                    nav = attach.Current.SelectSingleNode("Key");
                    newAttachment.Key = nav.Value;

                    nav = attach.Current.SelectSingleNode("Title");
                    newAttachment.Title = nav.Value;

                    nav = attach.Current.SelectSingleNode("TagID");
                    newAttachment.TagID = nav.Value;

                    nav = attach.Current.SelectSingleNode("StartDate");

                    // A missing or unparseable date falls back to 1 January of year 42, as in
                    // readFinalXML.
                    try
                    {
                        newAttachment.StartDate = Convert.ToDateTime(nav.Value);
                    }
                    catch
                    {
                        newAttachment.StartDate = new DateTime(42, 1, 1);
                    }

                    nav = attach.Current.SelectSingleNode("EndDate");
                    try
                    {
                        newAttachment.EndDate = Convert.ToDateTime(nav.Value);
                    }
                    catch
                    {
                        newAttachment.EndDate = new DateTime(42, 1, 1);
                    }


                    nav = attach.Current.SelectSingleNode("Duration");
                    newAttachment.Duration = nav.Value;

                    nav = attach.Current.SelectSingleNode("EdittDate");
                    newAttachment.EditDate = nav.Value;

                    nav = attach.Current.SelectSingleNode("Statut");
                    newAttachment.Statut = nav.Value;

                    nav = attach.Current.SelectSingleNode("SubStatut");
                    newAttachment.SubStatut = nav.Value;

                    nav = attach.Current.SelectSingleNode("CurrentStep");
                    newAttachment.CurrentStep = nav.Value;

                    nav = attach.Current.SelectSingleNode("MaxStep");
                    newAttachment.MaxStep = nav.Value;

                    newJob.AttachList.Add(newAttachment);
                }

                i_JobCardList.Add(newJob);
            }

        }
        #endregion

    }
}
