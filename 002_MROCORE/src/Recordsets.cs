/*
 * Builds the XML recordsets behind a document reader and its job card screen. RS_Jobcards turns
 * the loaded job cards into three kinds of rows: one per card, one detail row for the selected
 * card, and one per attachment of that card. It rebuilds and rewrites the whole recordset after
 * each status change, selection or report, with Current_Jobcard indexing the card list and the
 * card rows alike. Recordsets holds one static instance of each recordset and the navigation jobs
 * that span them: the command line leads to a publication, then a manual, then a reference,
 * alongside search results, text paging, picture browsing and picture export. These jobs share
 * MRO_CONTEXT and the static reference list and picture index, so Initialize runs first,
 * ShowSearchResults before GetReference, and GetPicturesList before the picture moves.
 */
using Android.Widget;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using TALLEDOR.WRTL;
using PELTAFEN.CORE;

namespace MRO.CORE
{
    /// <summary>
    /// Search criteria: up to six field values and a mode, each defaulting to an empty string
    /// rather than null.
    /// </summary>
    public class SearchItem
    {
        public string Field1 = "";
        public string Field2 = "";
        public string Field3 = "";
        public string Field4 = "";
        public string Field5 = "";
        public string Field6 = "";

        public string Mode = "";

    }
    /// <summary>
    /// A search mode entry: its type, display name and whether it is shown, visible by default.
    /// </summary>
    public class SearchMode
    {
        public string Type = "";
        public string Name = "";
        public bool IsVisible = true;
    }

    /// <summary>
    /// Job card recordset. It mirrors JobCardList into card rows and attachment rows and writes
    /// them with a detail row for the card at Current_Jobcard. Each public action changes the list
    /// and then calls Update, which persists the cards, rebuilds the rows and rewrites the XML.
    /// </summary>
    public
    class RS_Jobcards : TalledorRecordset
    {

        /// <summary>
        /// Year/month/day and 24-hour time to the minute. GetJobCardDate applies it with the
        /// invariant culture, so the slashes stay slashes whatever the device's date separator.
        /// </summary>
        public const string FORMATDATEJOBCARD = "yyyy/MM/dd HH:mm";

        public override string Name
        {
            get { return "JOB_CARDS"; }
        }

        /// <summary>
        /// Returns the live list, so a caller's changes show up in the next XMLWrite without a
        /// copy.
        /// </summary>
        public List<ROW_JobCards> Rows
        {
            get { return m_rows; }
        }

        /// <summary>
        /// The job cards themselves. The rows are rebuilt from this list, and status, dates and
        /// people are changed here, not on the rows.
        /// </summary>
        public List<JobCard> JobCardList = new List<JobCard>();

        private List<ROW_JobCards> m_rows = new List<ROW_JobCards>();

        private List<ROW_Attachment> m_row_attach = new List<ROW_Attachment>();

        /// <summary>
        /// Index of the selected card in both JobCardList and m_rows. Only SelectJobCard and
        /// JobcardList_Update change it, and Init does not reset it.
        /// </summary>
        public int Current_Jobcard = 0;
        /// <summary>
        /// Index of the selected attachment in the current card's AttachList. SelectAttachment sets
        /// it without a range check.
        /// </summary>
        public int Current_Attachment = 0;

        /// <summary>
        /// False when the update manager fails to start or the user type is Supervisor or unknown;
        /// true for Leader and Mechanic.
        /// </summary>
        public bool jobcard_enabled = true;

        public bool  commentTextPad= true;
        public string commentCaption = "";


        /// <summary>
        /// Loads the cards through the update manager and builds the rows for a Leader or Mechanic.
        /// On failure, or for any other user type, it returns before writing anything, so the
        /// recordset keeps whatever was written last.
        /// </summary>
        public override void Init()
        {
            // Clears rows and the card list first, so the manager fills JobCardList from empty.
            Clean();
            if (!job_UpdateManager.Init(JobCardList, true, false))
            {
                jobcard_enabled = false;
                return;
            }
            
            switch (job_UpdateManager.JobUserType)
            {
                case enumJobUserType.Supervisor:
                    jobcard_enabled = false;
                    return;
                case enumJobUserType.Leader:
                    jobcard_enabled = true;
                    break;
                case enumJobUserType.Mechanic:
                    jobcard_enabled = true;
                    break;
                default:
                    jobcard_enabled = false;
                    return;
            }

            

                    // One row per card, its id being its list index: "0", "1" and so on.
                    // SelectJobCard receives this index back.
                    for (int i = 0; i < JobCardList.Count; i++)
                    {
                        ROW_JobCards row = new ROW_JobCards();
                        row.ID = i.ToString();
                        row.CardName = JobCardList[i].CardName;
                        row.Subject = JobCardList[i].Subject;
                        row.StartDate = JobCardList[i].StartDate;
                        row.Category = JobCardList[i].Category;
                        row.Workarea = JobCardList[i].Workarea;
                        row.Skill = JobCardList[i].Skill;
                        row.NbMen = JobCardList[i].NbMen;
                        row.Time = JobCardList[i].Time;
                        row.Statut = JobCardList[i].Statut;
                        row.Airlines = JobCardList[i].Airlines;
                        row.Company = JobCardList[i].Company;
                        row.Worker = JobCardList[i].Worker;


                        row.Visible = true;


                        m_rows.Add(row);

            }

            // A leader with no member export yet, or an input package without a card, has no card
            // to select: the list is written empty.
            if (m_rows.Count == 0)
            {
                this.XMLWrite();
                return;
            }
            // The colour string must match the selected value in SelectJobCard.
            m_rows[Current_Jobcard].BordVisble = true;
            m_rows[Current_Jobcard].ColorBord = "192100000";




            // Only the selected card's attachments get rows. Their ids start at 101 (the third
            // attachment is "103"), which keeps them apart from the card ids and the detail row
            // "100" while there are fewer than 100 cards.
            for (int j = 0; j < JobCardList[Current_Jobcard].AttachList.Count; j++)
            {
                ROW_Attachment row = new ROW_Attachment();
                row.ID = (j + 101).ToString();
                row.TagID = JobCardList[Current_Jobcard].AttachList[j].TagID;
                row.Title = JobCardList[Current_Jobcard].AttachList[j].Title;

                // An attachment whose Base is the literal placeholder takes its card's Base; any
                // other value is kept. BaseBC is copied in both branches.
                if (JobCardList[Current_Jobcard].AttachList[j].Base == "${AJCP_BASE}")
                {
                    row.Base = JobCardList[Current_Jobcard].Base;
                    row.BaseBC = JobCardList[Current_Jobcard].AttachList[j].BaseBC;   // Added to have an access to the key for barcode scanning
                }
                else
                {
                    row.Base = JobCardList[Current_Jobcard].AttachList[j].Base;
                    row.BaseBC = JobCardList[Current_Jobcard].AttachList[j].BaseBC; // Added to have an access to the key for barcode scanning
                }
                row.STdate = JobCardList[Current_Jobcard].AttachList[j].StartDate;
                row.ENDdate = JobCardList[Current_Jobcard].AttachList[j].EndDate;
                row.Duration = JobCardList[Current_Jobcard].AttachList[j].Duration;
                row.Doc = JobCardList[Current_Jobcard].AttachList[j].DOC;
                row.Key = JobCardList[Current_Jobcard].AttachList[j].Key;
                row.Status = JobCardList[Current_Jobcard].AttachList[j].Statut;
                row.SubStatus = JobCardList[Current_Jobcard].AttachList[j].SubStatut;
                row.CurrentStep = JobCardList[Current_Jobcard].AttachList[j].CurrentStep;


                row.visible = true;
                m_row_attach.Add(row);

            }

            this.XMLWrite();
        }

        /// <summary>
        /// The base clear also drops the loaded card list; Clean(false) keeps it for a rebuild.
        /// </summary>
        public override void Clean()
        {
            Clean(true);
        }

        /// <summary>
        /// Empties both row lists and, when joblist is true, the card list too. Current_Jobcard and
        /// Current_Attachment are left as they are.
        /// </summary>
        public void Clean(bool joblist)
        {
            m_rows.Clear();
            m_row_attach.Clear();
            if (joblist)
            {
                JobCardList.Clear();
            }
        }

        /// <summary>
        /// Saves the cards and rebuilds the rows from JobCardList, then always rewrites the XML.
        /// Mechanic and unrecognised users also export. Every card action ends here, so a status
        /// set just before is saved and shown in one step.
        /// </summary>
        public void Update()
        {
                 
                // The status tested is the first card's, not the selected one's. When it is
                // closed, nothing is saved or rebuilt and the existing rows are written again.
                if (JobCardList[0].Statut != enumStatutJobcard.close )
                {
                    
                    // The cards are written out before the rows are cleared, so the saved file
                    // holds the change that triggered this call.
                    Job_XMLContoller.toFinalXML(JobCardList, "");
                    // False keeps JobCardList, which the rows are about to be rebuilt from.
                    Clean(false);

                    for (int i = 0; i < JobCardList.Count; i++)
                    {
                        ROW_JobCards row = new ROW_JobCards();
                        row.ID = i.ToString();
                        row.CardName = JobCardList[i].CardName;
                        row.Subject = JobCardList[i].Subject;
                        row.StartDate = JobCardList[i].StartDate;
                        row.Category = JobCardList[i].Category;
                        row.Workarea = JobCardList[i].Workarea;
                        row.Skill = JobCardList[i].Skill;
                        row.NbMen = JobCardList[i].NbMen;
                        row.Time = JobCardList[i].Time;
                        row.Statut = JobCardList[i].Statut;
                        row.Airlines = JobCardList[i].Airlines;
                        row.Company = JobCardList[i].Company;
                        row.Worker = JobCardList[i].Worker;


                        row.Visible = true;


                        m_rows.Add(row);

                    }
                    m_rows[Current_Jobcard].BordVisble = true;
                    m_rows[Current_Jobcard].ColorBord = "192100000";




                    // Same attachment mapping as in Init, here for whichever card Current_Jobcard
                    // now points to. This is how a selection change reaches the attachment rows.
                    for (int j = 0; j < JobCardList[Current_Jobcard].AttachList.Count; j++)
                    {
                        ROW_Attachment row = new ROW_Attachment();
                        row.ID = (j + 101).ToString();
                        row.TagID = JobCardList[Current_Jobcard].AttachList[j].TagID;
                        row.Title = JobCardList[Current_Jobcard].AttachList[j].Title;

                        if (JobCardList[Current_Jobcard].AttachList[j].Base == "${AJCP_BASE}")
                        {
                            row.Base = JobCardList[Current_Jobcard].Base;
                            row.BaseBC = JobCardList[Current_Jobcard].AttachList[j].BaseBC;   // Added to have an access to the key for barcode scanning
                        }
                        else
                        {
                            row.Base = JobCardList[Current_Jobcard].AttachList[j].Base;
                            row.BaseBC = JobCardList[Current_Jobcard].AttachList[j].BaseBC; // Added to have an access to the key for barcode scanning
                        }
                        row.Doc = JobCardList[Current_Jobcard].AttachList[j].DOC;
                        row.Key = JobCardList[Current_Jobcard].AttachList[j].Key;
                        row.STdate = JobCardList[Current_Jobcard].AttachList[j].StartDate;
                        row.ENDdate = JobCardList[Current_Jobcard].AttachList[j].EndDate;
                        row.Duration = JobCardList[Current_Jobcard].AttachList[j].Duration;
                        row.Status = JobCardList[Current_Jobcard].AttachList[j].Statut;
                        row.SubStatus = JobCardList[Current_Jobcard].AttachList[j].SubStatut;
                        row.CurrentStep = JobCardList[Current_Jobcard].AttachList[j].CurrentStep;

                        row.visible = true;
                        m_row_attach.Add(row);

                    }
                }
                this.XMLWrite();
                // Leader and Supervisor only save locally. Mechanic and any other user type also
                // export through the update manager after each update.
                switch (job_UpdateManager.JobUserType)
                {
                    case enumJobUserType.Leader:
                        break;
                    case enumJobUserType.Mechanic:
                            job_UpdateManager.Export();
                        break;
                    case enumJobUserType.Supervisor:
                        break;
                    default:
                        job_UpdateManager.Export();
                        break;
                }
                    
                     
        }

        /// <summary>
        /// Writes the recordset between BeginWrite and EndWrite in a fixed order: the card rows,
        /// one detail row with id 100 for the selected card, then the attachment rows.
        /// </summary>
        public override void XMLWrite()
        {
            this.BeginWrite();

            foreach (ROW_JobCards row in m_rows)
            {
               
                row.XMLWrite(p_RSWriter);
               
            }
            // When any step of the detail row throws, for example on an empty card list, the catch
            // closes the open row so the card and attachment rows that follow still nest
            // correctly. Attributes written before the failure stay, so an empty list yields a row
            // with only id 100.
            bool rowOpen = false;
            try
            {
                p_RSWriter.WriteStartElement("row");
                rowOpen = true;
                p_RSWriter.WriteAttributeString("id", "100");
                // The title joins card name and subject with a spaced dash separator, as the mail
                // body title does.
                p_RSWriter.WriteAttributeString("bigtitle", JobCardList[Current_Jobcard].CardName + "   ----   " + JobCardList[Current_Jobcard].Subject);
                p_RSWriter.WriteAttributeString("startdate", JobCardList[Current_Jobcard].StartDate);
                p_RSWriter.WriteAttributeString("enddate", JobCardList[Current_Jobcard].EndDate);
                p_RSWriter.WriteAttributeString("revdate", JobCardList[Current_Jobcard].RevDate);
                p_RSWriter.WriteAttributeString("category", JobCardList[Current_Jobcard].Category);
                p_RSWriter.WriteAttributeString("type", JobCardList[Current_Jobcard].Type);
                p_RSWriter.WriteAttributeString("ata", JobCardList[Current_Jobcard].ATA);
                p_RSWriter.WriteAttributeString("workarea", JobCardList[Current_Jobcard].Workarea);

                string jobnumber ="";
                string workorder ="";

                // A card name "WO1_J2" gives workorder "WO1" and jobnumber "J2". A name without an
                // underscore throws on str[1] before either is assigned, so both stay empty behind
                // their labels.
                try
                {
                    string[] str = JobCardList[Current_Jobcard].CardName.Split('_');
                     jobnumber = str[1];
                     workorder = str[0];
                }
                catch (Exception)
                {
                   
                }
                // The "_rep" style attributes carry a label plus value for display, alongside the
                // raw values written above.
                p_RSWriter.WriteAttributeString("jobnumber", "Job Number : " + jobnumber);
                p_RSWriter.WriteAttributeString("workorder", "Workorder : " + workorder);


                p_RSWriter.WriteAttributeString("Base", "Publication: " + JobCardList[Current_Jobcard].Base);
                p_RSWriter.WriteAttributeString("category_rep", "Category : " + JobCardList[Current_Jobcard].Category);
                p_RSWriter.WriteAttributeString("type_rep", "Type : " + JobCardList[Current_Jobcard].Type);
                p_RSWriter.WriteAttributeString("startdate_rep", "Start Date : " + JobCardList[Current_Jobcard].StartDate);
                p_RSWriter.WriteAttributeString("enddate_rep", "DeadLine : " + JobCardList[Current_Jobcard].EndDate);
                p_RSWriter.WriteAttributeString("revdate_rep", "Rev Date : " + JobCardList[Current_Jobcard].RevDate);
                p_RSWriter.WriteAttributeString("skill", JobCardList[Current_Jobcard].Skill);
                p_RSWriter.WriteAttributeString("nbmen", JobCardList[Current_Jobcard].NbMen);
                p_RSWriter.WriteAttributeString("hour", JobCardList[Current_Jobcard].Time);
                p_RSWriter.WriteAttributeString("frequency", JobCardList[Current_Jobcard].Frequency);
                p_RSWriter.WriteAttributeString("comments", JobCardList[Current_Jobcard].Comments);

                string sourceformat ="";

                // Each source line is followed by the two characters backslash and n (a verbatim
                // string, not a line feed), including after the last one. No source gives an empty
                // attribute.
                foreach(string source in JobCardList[Current_Jobcard].Source)
                {
                    sourceformat = sourceformat + source + @"\n";
                }
                
                


                p_RSWriter.WriteAttributeString("source",  sourceformat);

                // writeTabItem writes nothing itself; it only returns the grid text, which is
                // written as an attribute here.
                string zoneitem = this.writeTabItem(p_RSWriter, "zoneitem");
                p_RSWriter.WriteAttributeString("zoneitem",  zoneitem);

                string accesitem = this.writeTabItem(p_RSWriter, "accesitem");
                p_RSWriter.WriteAttributeString("accesitem",  accesitem);

                p_RSWriter.WriteEndElement();



            }
            catch (Exception)
            {
                if (rowOpen)
                {
                    p_RSWriter.WriteEndElement();
                }
             }


            foreach (ROW_Attachment row in m_row_attach)
            {

                row.XMLWrite(p_RSWriter);

            }
            this.EndWrite();

        }

        /// <summary>
        /// Marks the selected card pending unless it is already finished, in which case it only
        /// refreshes. Update runs in both cases.
        /// </summary>
        public void StartJobcard()
        {
            if (JobCardList[Current_Jobcard].Statut == enumStatutJobcard.finish)
            {
                Update();
            }
            else
            {
                JobCardList[Current_Jobcard].Statut = enumStatutJobcard.pending;
                Update();
            }
        }

        /// <summary>
        /// Same as StartJobcard but with pause: a finished card is never moved back to pause.
        /// </summary>
        public void PauseJobcard()
        {
            if (JobCardList[Current_Jobcard].Statut == enumStatutJobcard.finish)
            {
                Update();
            }
            else
            {
                JobCardList[Current_Jobcard].Statut = enumStatutJobcard.pause;
                Update();
            }
        }

        /// <summary>
        /// Finishes the card unconditionally and stamps the finish time as text in
        /// FORMATDATEJOBCARD, then saves through Update.
        /// </summary>
        public void FinishJobcard()
        {
            JobCardList[Current_Jobcard].Statut = enumStatutJobcard.finish;
            JobCardList[Current_Jobcard].DateFinRealisation = Recordsets.GetJobCardDate(DateTime.Now);
            Update();
        }   

        /// <summary>
        /// Copies the three service field values onto the selected card, each only when non-empty,
        /// so a blank field keeps the card's current value. The report recordset then works on the
        /// card's attachments before the card is saved.
        /// </summary>
        public void ReportJobcard()
        {
            if (TalledorServiceBuilder.Fields(55) != "")
            {
                JobCardList[Current_Jobcard].Airlines = TalledorServiceBuilder.Fields(55);
            }
            if (TalledorServiceBuilder.Fields(56) != "")
            {
                JobCardList[Current_Jobcard].Company = TalledorServiceBuilder.Fields(56);
            }
            if (TalledorServiceBuilder.Fields(57) != "")
            {
                JobCardList[Current_Jobcard].Worker = TalledorServiceBuilder.Fields(57);
            }

            Recordsets.RecordsetJobcardsReport.ReportJobcard(JobCardList[Current_Jobcard].AttachList);
            Update();
        }

        /// <summary>
        /// Marks the chosen card row and unmarks all others, then refreshes the report and this
        /// recordset. An index past the last row leaves the selection and all marks unchanged, but
        /// both refreshes still run. When the first card is closed, Update does not rebuild, and
        /// these marks are the ones written.
        /// </summary>
        public void SelectJobCard(int i_jobcardID)
        {
            if (i_jobcardID < m_rows.Count)
            {
                for (int i = 0; i < m_rows.Count; i++)
                {
                    if (i_jobcardID == i)
                    {
                        m_rows[i_jobcardID].BordVisble = true;
                        m_rows[i_jobcardID].ColorBord = "192100000";

                        Current_Jobcard = i_jobcardID;
                    }
                    else
                    {
                        m_rows[i].BordVisble = false;
                        m_rows[i].ColorBord = "045045045";
                    }
                }
            }
            // The report is refreshed after Current_Jobcard changes, so it follows the newly
            // selected card.
            Recordsets.RecordsetJobcardsReport.Update();

            // Update rebuilds the attachment rows for the selected card before writing.
            this.Update();
        }

        /// <summary>
        /// Opens an attachment of the selected card: displays its text, keeps a copy of the text
        /// rows on the attachment, and for a Mechanic or unrecognised user stamps the start time on
        /// first opening.
        /// </summary>
        public void SelectAttachment(int i_attachmentID)
        {
            Current_Attachment = i_attachmentID;
            // The card's AJCPPRINT in the input package (one a card, in list order) is displayed
            // into the text recordset, whose rows the attachment then keeps.
            XmlNode l_Print = WConvert.ToUpperXmlLoad(job_UpdateManager.InputXMLpath).SelectNodes("//AJCPPRINT")[Current_Jobcard];
            // The attachment's title selects what part of the card's print node is displayed. The
            // text recordset is filled by this call before its rows are copied on the next line.
            MRO.CORE.AJCP.DuManager.DisplayDU_FromXmlDocument(l_Print, JobCardList[Current_Jobcard].AttachList[Current_Attachment].Title);
            // A new list is built from the current rows, so later cleaning of the text recordset
            // does not empty the attachment's list.
            JobCardList[Current_Jobcard].AttachList[Current_Attachment].AttachText = new List<ROW_Text>(Recordsets.RecordsetText.Rows);
            switch (job_UpdateManager.JobUserType)
            {
                case enumJobUserType.Leader:
                    break;
                case enumJobUserType.Mechanic:
                    // The start date is replaced by the current time only when its year equals the
                    // year of the constant date. A date already carrying any other year is kept,
                    // so reopening an attachment does not restart it.
                    if (JobCardList[Current_Jobcard].AttachList[Current_Attachment].StartDate.Year == new DateTime(42, 1, 1).Year)
                    {
                        JobCardList[Current_Jobcard].AttachList[Current_Attachment].StartDate= DateTime.Now;
                    }
                    break;
                case enumJobUserType.Supervisor:
                    break;
                default:
                    if (JobCardList[Current_Jobcard].AttachList[Current_Attachment].StartDate.Year == new DateTime(42, 1, 1).Year)
                    {
                        JobCardList[Current_Jobcard].AttachList[Current_Attachment].StartDate = DateTime.Now;
                    }
                    break;
            }
            
            // Update saves the new start date and the attachment text with the cards.
            this.Update();
        }

        /// <summary>
        /// Lays out the zone or access items of the selected card as a text grid of three lines for
        /// the zone or access attribute. Any other type gives an empty string.
        /// </summary>
        private string writeTabItem(XmlWriter i_writer, string i_typeItem)
        {
            List<string> ItemList;

            if (i_typeItem == "zoneitem")
            {
                ItemList = JobCardList[Current_Jobcard].ZoneItem;
            }
            else if (i_typeItem == "accesitem")
            {
                ItemList = JobCardList[Current_Jobcard].AccessItem;
            }
            else
            {
                return "";
            }

            // Slot 0 always takes the first item; the others go to slots computed by getIndex. The
            // array grows when a slot lies past its end, and untouched slots stay null.
            string[] strTest = new string[ItemList.Count + 1];
            int Nbligne = 3;


            // Column count for three lines: 4 items give ceil(4/3) = 2 columns; 7 give 3.
            int NbColumn = (int)Math.Ceiling(Convert.ToDouble(ItemList.Count) / Convert.ToDouble(Nbligne));

            Func<int, int> getColumn = (int i) =>
            {
                return (int)Math.Ceiling(Convert.ToDouble(i) / Convert.ToDouble(Nbligne));
            };

            Func<int, int> getLine = (int i) =>
            {
                return (i % Nbligne) + 1;
            };

            // For item i, the slot is ceil(i/3) + (i % 3) * NbColumn. With 4 items (2 columns):
            // i=1 goes to 1+1*2 = 3, i=2 to 1+2*2 = 5 (past the 5-slot array, so it grows to 6),
            // i=3 to 1+0 = 1.
            Func<int, int> getIndex = (int i) =>
            {
                return getColumn(i) + ((getLine(i) - 1) * NbColumn);
            };


            for (int i = 0; i < ItemList.Count; i++)
            {
                if (i == 0)
                {
                    strTest[0] = ItemList[0];
                }
                else
                {
                    // The result of this call is not used; the same index is computed again below.
                    getIndex(i);
                    if (getIndex(i) >= strTest.Length)
                    {
                        Array.Resize(ref strTest, getIndex(i) + 1);
                    }
                    strTest[getIndex(i)] = ItemList[i];
                }
            }

            string straccesitem;

            straccesitem = "";
            int n = 0;

            // Each slot is followed by six spaces until NbColumn slots have passed. The next slot
            // then ends the line with backslash and n, and the count restarts, so each printed
            // line holds NbColumn+1 slots. With 4 items the slots [a, d, null, b, null, c] give "a
            // d      \nb            c\n", null slots adding nothing.
            foreach (String buf in strTest)
            {

                if (n == NbColumn)
                {
                    n = 0;
                    straccesitem =straccesitem + buf + @"\n";
                    
                }
                else
                {
                    straccesitem += buf;
                    straccesitem += "      ";
                    n++;
                }
                
            }

            return straccesitem;            
        }

        /// <summary>
        /// Re-reads the cards from the input file, saves them, selects the first card and rewrites
        /// the recordset. These rows carry no airline, company or worker, and no attachment rows
        /// are built.
        /// </summary>
        public void JobcardList_Update()
        { 
            Clean(true);

            // Clean(true) has just emptied JobCardList, so this read fills it from the input file
            // alone.
            Job_XMLContoller.readInputBaseXML(JobCardList,"");

            Job_XMLContoller.toFinalXML(JobCardList,"");

            // The selection returns to the first card, whatever was selected before the reload.
            Current_Jobcard = 0;

            for (int i = 0; i < JobCardList.Count; i++)
            {
                ROW_JobCards row = new ROW_JobCards();
                row.ID = i.ToString();
                row.CardName = JobCardList[i].CardName;
                row.Subject = JobCardList[i].Subject;
                row.StartDate = JobCardList[i].StartDate;
                row.Category = JobCardList[i].Category;
                row.Workarea = JobCardList[i].Workarea;
                row.Skill = JobCardList[i].Skill;
                row.NbMen = JobCardList[i].NbMen;
                row.Time = JobCardList[i].Time;
                row.Statut = JobCardList[i].Statut;




                row.Visible = true;


                m_rows.Add(row);

            }

            m_rows[Current_Jobcard].BordVisble = true;
            m_rows[Current_Jobcard].ColorBord = "192100000";

            this.XMLWrite();
        }

        /// <summary>
        /// Builds an HTML mail body for the selected card: a details table, a requirements table,
        /// one boxed table per attachment, and the caller's message last.
        /// </summary>
        public string GetFormattedMessageHTML(string i_MailMessage)
        {
            MailBody Body = new MailBody();


            Body.Title = this.JobCardList[Current_Jobcard].CardName + " ---- " + this.JobCardList[Current_Jobcard].Subject;
            Body.StartDate = this.JobCardList[Current_Jobcard].StartDate;
            Body.EndDate = this.JobCardList[Current_Jobcard].EndDate;
            Body.RevDate = this.JobCardList[Current_Jobcard].RevDate;
            Body.Category = this.JobCardList[Current_Jobcard].Category;
            Body.Type = this.JobCardList[Current_Jobcard].Type;
            Body.Ata = this.JobCardList[Current_Jobcard].ATA;
            Body.WorkArea = this.JobCardList[Current_Jobcard].Workarea;
            Body.Base = this.JobCardList[Current_Jobcard].Base;
            Body.Skill = this.JobCardList[Current_Jobcard].Skill;
            Body.Men = this.JobCardList[Current_Jobcard].NbMen;
            Body.Hour = this.JobCardList[Current_Jobcard].Time;
            Body.Frequency = this.JobCardList[Current_Jobcard].Frequency;
            // The message is trimmed, and each literal backslash-n pair, the marker this class
            // writes between lines, becomes an HTML line break.
            Body.MailMessage = i_MailMessage.Trim();

            Body.MailMessage = Body.MailMessage.Replace(@"\n", @"<br />");

            List<string> ListRapport = new List<string>();

            //Filling the List
            if (this.JobCardList[Current_Jobcard].AttachList.Count != 0)
            {
                foreach (Job_Attachement Attach in this.JobCardList[Current_Jobcard].AttachList)
                {

                    string buf = "<p style=\"font-weight: bold;\">" + Attach.Title + "</p>" +
                        " Doc : " + Attach.DOC + " | BASE : " + Body.Base +
                        " <br/> TagID : " + Attach.TagID;
                    ListRapport.Add(buf);
                }
            }
            //End Filling the List

            //Creating Body
            string s = @"<center>" +
                "<h3><u>" + Body.Title + "</u></h3>" + @"<br /><br />" +
                 "<table style=\"width: 700px;\"><caption style=\"border: 1px solid black; background-color: #C0C0C0; \"><b>Jobcards Details</b></caption>" +
                "<tr>" +
                "<td style=\" width:33%; \">Base</td>" +
                "<td style=\"text-align: center; width:33% \"> : </td>" +
                "<td style=\"text-align: right; width:33% \">" + Body.Base + @"</td>" +
                @"</tr>" +
                "<tr>" +
                "<td style=\" width:33%; \">Start Date</td>" +
                "<td style=\"text-align: center; width:33% \"> : </td>" +
                "<td style=\"text-align: right; width:33% \">" + Body.StartDate + @"</td>" +
                @"</tr>" +
                "<tr>" +
                "<td style=\" width:33%; \">End Date</td>" +
                "<td style=\"text-align: center; width:33% \"> : </td>" +
                "<td style=\"text-align: right; width:33% \">" + Body.EndDate + @"</td>" +
                @"</tr>" +
                "<tr>" +
                "<td style=\" width:33%; \">Revision Date</td>" +
                "<td style=\"text-align: center; width:33% \"> : </td>" +
                "<td style=\"text-align: right; width:33% \">" + Body.RevDate + @"</td>" +
                @"</tr>" +
                "<tr>" +
                "<td style=\" width:33%; \">Category</td>" +
                "<td style=\"text-align: center; width:33% \"> : </td>" +
                "<td style=\"text-align: right; width:33% \">" + Body.Category + @"</td>" +
                @"</tr>" +
                "<tr>" +
                "<td style=\" width:33%; \">Type</td>" +
                "<td style=\"text-align: center; width:33% \"> : </td>" +
                "<td style=\"text-align: right; width:33% \">" + Body.Type + @"</td>" +
                @"</tr>" +
                "<tr>" +
                "<td style=\" width:33%; \">Ata</td>" +
                "<td style=\"text-align: center; width:33% \"> : </td>" +
                "<td style=\"text-align: right; width:33% \">" + Body.Ata + @"</td>" +
                @"</tr>" +
                "<tr>" +
                "<td style=\" width:33%; \">WorkArea</td>" +
                "<td style=\"text-align: center; width:33% \"> : </td>" +
                "<td style=\"text-align: right; width:33% \">" + Body.WorkArea + @"</td>" +
                @"</tr>" +
                @"</table>" +
                @"<br />" +
                "<table style=\"width: 700px;\"><caption style=\"border: 1px solid black; background-color: #C0C0C0; \"><b>Requirements</b></caption>" +
                "<tr>" +
                "<td style=\" width:33%; \">Skill</td>" +
                "<td style=\"text-align: center; width:33% \"> : </td>" +
                "<td style=\"text-align: right; width:33% \">" + Body.Skill + @"</td>" +
                @"</tr>" +
                "<tr>" +
                "<td style=\" width:33%; \">Men</td>" +
                "<td style=\"text-align: center; width:33% \"> : </td>" +
                "<td style=\"text-align: right; width:33% \">" + Body.Men + @"</td>" +
                @"</tr>" +
                "<tr>" +
                "<td style=\" width:33%; \">Hour</td>" +
                "<td style=\"text-align: center; width:33% \"> : </td>" +
                "<td style=\"text-align: right; width:33% \">" + Body.Hour + @"</td>" +
                @"</tr>" +
                "<tr>" +
                "<td style=\" width:33%; \">Frequency</td>" +
                "<td style=\"text-align: center; width:33% \"> : </td>" +
                "<td style=\"text-align: right; width:33% \">" + Body.Frequency + @"</td>" +
                @"</tr>" +
                @"</table>" +
                @"<br />" + @"<br />" +
                @"<table>";

            // An outer table is opened before the loop and closed after it, and each attachment
            // gets its own table inside. With no attachments the outer table stays empty.
            List<Job_Attachement> List = this.JobCardList[Current_Jobcard].AttachList;

            for (int i = 0; i < ListRapport.Count; i++)
            {
                s += "<table style=\"width: 1000px;\">" +
                            "<tr >" +
                                "<td style=\" width:40%; border:1px solid black; border-collapse:collapse\">" +
                                    ListRapport[i] +
                                @"</td>" +
                                "<td style=\" width:20%; border:1px solid black; text-align: center; border-collapse:collapse\">" +
                                    "Started : " + Recordsets.GetJobCardDate(List[i].StartDate) + "<br/>" +
                                    "Ended : " + Recordsets.GetJobCardDate(List[i].EndDate) + "<br/>" +
                                    "Duration : " + List[i].Duration +
                                @"</td>" +
                                "<td style=\" width:30%; border:1px solid black; text-align: center; border-collapse:collapse\">" +
                                    "Status : <br/>" + List[i].Statut + "<br/>" + List[i].SubStatut +
                                @"</td>" +
                            "<td style=\" width:10%; border:1px solid black; text-align: center; border-collapse:collapse\">" +
                                @"<a href=""mrogen://?BASE=" + this.JobCardList[Current_Jobcard].Base + "%DOC=" + List[i].DOC + "%KEY=" + List[i].Key + @""">" + "Lien MRO" + @"</a>" +
                            @"</td>" +
                            @"</tr>" +
                        @"</table><br />";
            }

            s += @"</table>" +
                "<br />" +
                "<table style=\"width: 700px;\"><caption style=\"border: 1px solid black; background-color: #C0C0C0; \"><b>Additional message</b></caption>" +
                "<tr>" +
                "<td style=\"border:1px solid black\"> " + Body.MailMessage + @"</td>" +
                @"</tr>" +
                @"</table>" +
                @"</center>";

            return s;
        }

        /// <summary>
        /// Returns end minus start as days and unpadded hours, minutes and seconds. A span of 1
        /// day, 2 h, 5 min, 9 s reads "1 Days, 2:5:9". An end before the start gives negative
        /// parts.
        /// </summary>
        public string JobCardDuration(DateTime i_date_deb, DateTime i_date_fin)
        {
            TimeSpan Duration = i_date_fin.Subtract(i_date_deb);

            return Duration.Days.ToString() + " Days, " + Duration.Hours.ToString() + ":" + Duration.Minutes.ToString() + ":" + Duration.Seconds.ToString();
        }
    }

    /// <summary>
    /// The recordsets of the reader, one of each, and the jobs that work on several of them:
    /// opening a publication or a manual, following a command line or a reference, paging the
    /// text and the pictures.
    /// </summary>
    public static class Recordsets
    {
        /// <summary>
        /// One shared instance per recordset. Initialize replaces most of them, so callers must not
        /// keep references across a new connection.
        /// </summary>
        public static RS_Text RecordsetText = new RS_Text();
        public static RS_TextItem RecordsetTextItem = new RS_TextItem();
        public static RS_Documents RecordsetDocuments = new RS_Documents();
        public static RS_Page RecordsetPage = new RS_Page();
        public static RS_Others RecordsetOtherItems = new RS_Others();
        public static RS_PdfGenSettings RecordsetPdfGenSettings = new RS_PdfGenSettings();
        public static RS_PictureList RecordsetPictureList = new RS_PictureList();
        public static RS_PicList RecordsetTextPiclist = new RS_PicList();
        public static RS_SearchMessage RecordsetSearchMessage = new RS_SearchMessage();
        public static RS_SimpleCaption RecordsetSearchHeader = new RS_SimpleCaption("SEARCH_HEADER", "SearchHeader");
        public static RS_SimpleCaption RecordsetSubHeader = new RS_SimpleCaption("SUB_HEADER", "SubHeader");
        public static RS_Loads RecordsetLoads = new RS_Loads();
        public static RS_InlinePictures RecordsetInlinePictures = new RS_InlinePictures();
        public static RS_Interactive RecordsetInteractive = new RS_Interactive();
        public static RS_Jobcards RecordsetJobcards = new RS_Jobcards();
        public static RS_JobcardsSupervisorAircraft RecordsetJobcardsAircraft = new RS_JobcardsSupervisorAircraft();
        public static RS_JobcardsLeader RecordsetJobcardsLeader = new RS_JobcardsLeader();
        public static RS_JobcardsTaskComment RecordsetJobcardsComment = new RS_JobcardsTaskComment();
        public static RS_Jobcards_Report RecordsetJobcardsReport = new RS_Jobcards_Report();
        public static RS_JobcardsSupervisor RecordsetJobcardsSupervisor = new RS_JobcardsSupervisor();
        public static RS_MasterPage RecordsetMasterPage = new RS_MasterPage();
        public static RS_EffectTitle RecordsetEffectTitle = new RS_EffectTitle();
        public static RS_PdfViewer RecordsetPdfViewer = new RS_PdfViewer();
        public static RS_Picture RecordsetPicture = new RS_Picture();
        public static RS_Error RecordSetError = new RS_Error();
        public static RS_IHM RecordsetIHM = new RS_IHM();
        public static RS_SearchPage RecordsetSearchPage = new RS_SearchPage();
        public static RS_Effectivities RecordsetEffectivities = new RS_Effectivities();
        public static RS_ActionBar RecordsetActionBar = new RS_ActionBar();
        public static RS_DatabasesParams RecordsetDatabasesParams = new RS_DatabasesParams();
        public static RS_PdfPrint RecordsetPdfPrint = new RS_PdfPrint();

        /// <summary>
        /// Sheets of the graphics met in the documents, by document key then sheet key.
        /// </summary>
        public static Dictionary<string, Dictionary<string, SHEET>> GraphicsList = new Dictionary<string, Dictionary<string, SHEET>>();

        /// <summary>
        /// Starts every recordset afresh for a new connection and lists the publications.
        /// </summary>
        public static void Initialize(string i_AppVersionIdent)
        {
            // Sheets gathered for the previous connection must not leak into the new picture list.
            GraphicsList.Clear();
            RecordsetText = new RS_Text();
            RecordsetTextItem = new RS_TextItem();
            RecordsetDocuments = new RS_Documents();
            RecordsetPage = new RS_Page();
            RecordsetOtherItems = new RS_Others();
            RecordsetPdfGenSettings = new RS_PdfGenSettings();
            RecordsetPictureList = new RS_PictureList();
            RecordsetTextPiclist = new RS_PicList();
            RecordsetSearchMessage = new RS_SearchMessage();
            RecordsetSearchHeader = new RS_SimpleCaption("SEARCH_HEADER", "SearchHeader");
            RecordsetSubHeader = new RS_SimpleCaption("SUB_HEADER", "SubHeader");
            RecordsetInlinePictures = new RS_InlinePictures();
            RecordsetInteractive = new RS_Interactive();
            RecordsetMasterPage = new RS_MasterPage();
            // The version identifier is set right after the master page is created, before
            // anything writes it.
            RecordsetMasterPage.AppVersionIdent = i_AppVersionIdent;
            RecordsetEffectTitle = new RS_EffectTitle();
            RecordsetPdfViewer = new RS_PdfViewer();
            RecordsetPicture = new RS_Picture();
            RecordSetError = new RS_Error();
            RecordsetIHM = new RS_IHM();
            RecordsetSearchPage = new RS_SearchPage();
            // The search page and data base parameters are filled as they are created. Their Init
            // runs after the earlier recordsets exist, since the code may read them.
            RecordsetSearchPage.Init();
            RecordsetEffectivities = new RS_Effectivities();
            RecordsetActionBar = new RS_ActionBar();
            RecordsetPdfPrint = new RS_PdfPrint();
            RecordsetDatabasesParams = new RS_DatabasesParams();
            RecordsetDatabasesParams.Init();
            // RecordsetLoads and the job card recordsets other than the leader one keep their
            // instances. RecordsetJobcards is reinitialised in place, and its Init clears its rows
            // and card list first.
            RecordsetJobcardsLeader = new RS_JobcardsLeader();
            RecordsetJobcards.Init();
        }

        /// <summary>
        /// Follows a command line "-cmd=/BASE:type/DOC:manual/KEY:reference" (and MSN, FSN, ACN
        /// or REG for the aircraft): opens the publication, then the manual, then the reference.
        /// Without a command, the publication list is shown.
        /// </summary>
        public static DisplayTypesEnum AnalyseCmd(string i_CommandLine)
        {
            // "-cmd=/BASE:x/DOC:y" splits on '/' into "BASE:x" and "DOC:y". Each part splits at
            // its first colon, the name upper-cased and both sides trimmed: " doc : AMM " becomes
            // DOC = "AMM". Parts without a colon, or starting with one, are dropped, and a
            // repeated name keeps its last value.
            Dictionary<string, string> l_Params = new Dictionary<string, string>();
            string l_Cmd = (i_CommandLine ?? "").Trim();
            if (l_Cmd.StartsWith("-cmd="))
            {
                foreach (string l_Part in l_Cmd.Substring(5).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int l_Sep = l_Part.IndexOf(':');
                    if (l_Sep > 0)
                        l_Params[l_Part.Substring(0, l_Sep).Trim().ToUpperInvariant()] = l_Part.Substring(l_Sep + 1).Trim();
                }
            }
            // An aircraft given by MSN, FSN, ACN or REG is preselected when the publication opens.
            foreach (string l_Mode in new[] { "MSN", "FSN", "ACN", "REG" })
            {
                if (l_Params.ContainsKey(l_Mode))
                {
                    MRO_CONTEXT.SID_EffectMode = l_Mode;
                    MRO_CONTEXT.SID_Effect = l_Params[l_Mode];
                }
            }
            if (!l_Params.ContainsKey("BASE"))
            {
                // A line with no parameters at all opens the reader silently; one that has
                // parameters but no BASE shows an error first.
                if (l_Params.Count > 0)
                {
                    RecordSetError.ShowError(GeneralErrorEnum.CmdLinePublicationNotSpecified);
                }
                return DisplayTypesEnum.READER;
            }

            int l_PubId = -1;
            // BASE matches a publication's type or name regardless of case. The first match in the
            // dictionary's order is used.
            foreach (DATABASE l_Base in MRO_CONTEXT.Publications.Values)
            {
                if (l_Base.Type.ToUpperInvariant() == l_Params["BASE"].ToUpperInvariant() || l_Base.Name.ToUpperInvariant() == l_Params["BASE"].ToUpperInvariant())
                {
                    l_PubId = l_Base.ID;
                    break;
                }
            }
            // A known publication that holds no manual is treated like an unknown one.
            if (l_PubId < 0 || !GetAllDocuments(l_PubId))
            {
                RecordSetError.ShowError(GeneralErrorEnum.CmdLinePublicationNotSpecified);
                return DisplayTypesEnum.READER;
            }
            if (!l_Params.ContainsKey("DOC"))
            {
                return DisplayTypesEnum.DOC_SELECT;
            }

            // DOC is the manual's type. A negative id means the publication has no such manual,
            // and the user stays on the document list with an error.
            int l_ManualId = MRO_CONTEXT.CurrentPublication.GetManualIdFromType(l_Params["DOC"]);
            if (l_ManualId < 0)
            {
                RecordSetError.ShowError(GeneralErrorEnum.CmdLineInvalidManual);
                return DisplayTypesEnum.DOC_SELECT;
            }
            // Without a KEY, the manual is opened and its document list is shown.
            OpenManual(l_ManualId);
            if (!l_Params.ContainsKey("KEY"))
            {
                return DisplayTypesEnum.DOC_SELECT;
            }

            REFITEM l_Item = REFITEM.GetInternalReferenceByKey(l_Params["KEY"]);
            if (l_Item == null)
            {
                RecordSetError.ShowError(GeneralErrorEnum.CmdLineUnknownReference);
                return DisplayTypesEnum.DOC_SELECT;
            }
            // OpenReference returns the text view, or an error when the reference's file is
            // missing or its text cannot be laid out.
            return OpenReference(l_Item);
        }

        /// <summary>
        /// Makes the publication current, resets the manual and the effectivity selection when
        /// it changes, and lists its manuals and effectivities. False when there is no such
        /// publication or it holds no manual.
        /// </summary>
        public static bool GetAllDocuments(int i_PublicationId)
        {
            // Every publication must be known to the context; an unknown id leaves the current one
            // unchanged.
            if (!MRO_CONTEXT.Publications.ContainsKey(i_PublicationId))
            {
                RecordSetError.ShowError(GeneralErrorEnum.DataBasesInit);
                return false;
            }
            // Selecting the publication already current keeps its open manual, document path and
            // chosen effectivities.
            if (MRO_CONTEXT.CurrentPubicationID != i_PublicationId)
            {
                MRO_CONTEXT.CurrentPubicationID = i_PublicationId;
                MRO_CONTEXT.CurrentManualIndex = -1;
                MRO_CONTEXT.CurrentDocumentPath = "";
                MRO_CONTEXT.CurrentEffectivities.Clear();
            }
            RecordsetDatabasesParams.SelectedBase(i_PublicationId);
            RecordsetDocuments.Init();
            RecordsetEffectivities.Init();
            // The lists are still refreshed when this returns false.
            return MRO_CONTEXT.CurrentPublication.MANUALS.Count > 0;
        }

        /// <summary>
        /// Makes the manual of the documents list row current and connects its data base.
        /// </summary>
        public static void SetDocumentationType(int i_ManualId)
        {
            // ATA V6 and S1000D rows carry the manual's key; the other rows their place in the
            // list (from 1), which gives the manual by its type.
            if (MRO_CONTEXT.CurrentPublication != null && MRO_CONTEXT.CurrentPublication.Category != DataBaseCategories.ATA_V6
                && MRO_CONTEXT.CurrentPublication.Category != DataBaseCategories.S1000D
                && i_ManualId >= 1 && i_ManualId <= RecordsetDocuments.Rows.Count)
            {
                // Row 2 maps to Rows[1].Type and then to that manual's id. Ids outside 1 to the
                // row count pass through unchanged.
                i_ManualId = MRO_CONTEXT.CurrentPublication.GetManualIdFromType(RecordsetDocuments.Rows[i_ManualId - 1].Type);
            }
            OpenManual(i_ManualId);
        }

        /// <summary>
        /// Makes the manual current and connects its publication. The document path becomes
        /// repository root / publication type / manual type.
        /// </summary>
        private static void OpenManual(int i_ManualId)
        {
            MRO_CONTEXT.CurrentManualIndex = i_ManualId;
            // The index is stored even when it names no manual, in which case the path, connection
            // and other items are left as they were.
            if (MRO_CONTEXT.CurrentManual == null)
            {
                return;
            }
            MRO_CONTEXT.CurrentDocumentPath = Path.Combine(MRO_CONTEXT.CurrentPublication.PublicationRepositoryRoot, MRO_CONTEXT.CurrentPublication.Type, MRO_CONTEXT.CurrentManual.Type);
            MRO_CONTEXT.CurrentDocumentType = DocumentTypeEnum.PUBLICATION;
            GeneralErrorEnum l_Error = MRO_CONTEXT.CurrentPublication.Connect();
            if (l_Error != GeneralErrorEnum.NoError)
            {
                // A connection error is shown, but the other items are still initialised.
                RecordSetError.ShowError(l_Error);
            }
            RecordsetOtherItems.Init();
        }

        /// <summary>
        /// Opens the reference of the last search result at the given position (sender ids count
        /// from 1).
        /// </summary>
        public static DisplayTypesEnum GetReference(int i_SenderId)
        {
            // Sender ids come from ShowSearchResults, where row n gets id n. Id 3 opens
            // m_References[2], and 0 or a number past the list shows an error.
            if (i_SenderId < 1 || i_SenderId > m_References.Count)
            {
                RecordSetError.ShowError(GeneralErrorEnum.UnknownReference);
                return DisplayTypesEnum.ERROR;
            }
            return OpenReference(m_References[i_SenderId - 1]);
        }

        /// <summary>
        /// Opens the reference whose key the interactive field holds.
        /// </summary>
        public static DisplayTypesEnum GetInteractiveReference(string i_Key)
        {
            // The key is trimmed first, so surrounding spaces from the field do not prevent the
            // lookup.
            REFITEM l_Item = REFITEM.GetInternalReferenceByKey(i_Key.Trim());
            if (l_Item == null)
            {
                RecordSetError.ShowError(GeneralErrorEnum.UnknownReference);
                return DisplayTypesEnum.ERROR;
            }
            return OpenReference(l_Item);
        }

        /// <summary>
        /// References of the last search, in display order. OpenReference finds the current one's
        /// position here to page through them.
        /// </summary>
        private static List<REFITEM> m_References = new List<REFITEM>();

        /// <summary>
        /// Lists the rows of a request that ran (one row a reference: key and title) in the text,
        /// each row opening its reference.
        /// </summary>
        public static void ShowSearchResults(MRO_DB_REQUEST i_Request)
        {
            // Clearing the list drops the previous results, so ids from an earlier list no longer
            // map to what they showed.
            m_References.Clear();
            RecordsetText.Clean();
            HightLigth.Init(MRO_CONTEXT.WordsToHighlight);
            int l_Top = MRO_CONTEXT.TextArea.Top;
            // Rows are twice the reference font size high and stacked from the top of the text
            // area. A font size of 12 gives rows 24 high, at Top, Top+24, Top+48 and so on.
            int l_Height = MRO_CONTEXT.ReferenceFontSize * 2;
            foreach (Dictionary<string, string> l_Result in i_Request.Results)
            {
                REFITEM l_Item = new REFITEM();
                l_Item.KEY = l_Result.ContainsKey("KEY") ? l_Result["KEY"] : "";
                l_Item.ATAKEY = l_Result.ContainsKey("ATAKEY") ? l_Result["ATAKEY"] : "";
                l_Item.FORMATTEDKEY = l_Result.ContainsKey("FORMATTEDKEY") ? l_Result["FORMATTEDKEY"] : "";
                // Without a formatted key, the ATA key is shown; without that either, the raw key.
                if (l_Item.FORMATTEDKEY == "")
                    l_Item.FORMATTEDKEY = (l_Item.ATAKEY != "") ? l_Item.ATAKEY : l_Item.KEY;
                l_Item.TITLE = l_Result.ContainsKey("TITLE") ? l_Result["TITLE"] : "";
                m_References.Add(l_Item);
                RecordsetText.Rows.Add(new ROW_Text
                {
                    Caption = HightLigth.Perform(l_Item.FORMATTEDKEY + " " + l_Item.TITLE),
                    Top = l_Top,
                    Left = MRO_CONTEXT.TextArea.Left,
                    Width = MRO_CONTEXT.TextArea.Width,
                    Height = l_Height,
                    FontSize = MRO_CONTEXT.ReferenceFontSize,
                    Visible = true,
                    Action = (TalledorContext.ExecutionMode == ExecutionModes.eWEBAPP) ? "SEND" : "SCRIPT",
                    Process = "PROCESS",
                    SenderID = m_References.Count
                });
                l_Top += l_Height;
            }
            RecordsetText.XMLWrite();
        }

        private static int m_CurrentReference = -1;
        private static int m_CurrentPicture = 0;

        /// <summary>
        /// Shows the reference: its text (the XML file named by its key in the manual's folder)
        /// is laid out into the text recordset.
        /// </summary>
        private static DisplayTypesEnum OpenReference(REFITEM i_Item)
        {
            // -1 when the reference did not come from the search list, as with command line,
            // interactive or link openings. Previous and next are then both off.
            m_CurrentReference = m_References.IndexOf(i_Item);
            RecordsetTextItem.Key = i_Item.KEY;
            RecordsetTextItem.Reference = i_Item.FORMATTEDKEY;
            RecordsetTextItem.Title = i_Item.TITLE;
            RecordsetTextItem.Visible = true;
            // The header is written before the file check, so a missing file still leaves the
            // reference's key and title shown.
            RecordsetTextItem.XMLWrite();

            string l_File = Path.Combine(MRO_CONTEXT.CurrentDocumentPath, i_Item.KEY + ".xml");
            if (!File.Exists(l_File))
            {
                RecordSetError.ShowError(GeneralErrorEnum.UnknownReference);
                return DisplayTypesEnum.ERROR;
            }
            XmlDocument l_Doc = new XmlDocument();
            l_Doc.Load(l_File);
            // At position 0 of 5 references, previous is off and next on. At position 4, next is
            // off.
            MRO_CONTEXT.HasPreviousTextPart = m_CurrentReference > 0;
            MRO_CONTEXT.HasNextTextPart = m_CurrentReference >= 0 && m_CurrentReference < m_References.Count - 1;
            // The text is laid out into the text recordset; a failed layout returns ERROR without
            // clearing the header written above.
            if (!TextManager.PerformDocument(l_Doc.DocumentElement))
            {
                return DisplayTypesEnum.ERROR;
            }
            return DisplayTypesEnum.ATA_DU;
        }

        /// <summary>
        /// Opens the previous or next reference of the list the current one was opened from. An
        /// ATA V6 or FOPS data unit is drawn whole: its pages are the heights of the text area, and
        /// the text load moves to the previous or next one.
        /// </summary>
        public static void GotoTextPage(GotoModeEnum i_Mode)
        {
            if (MRO_CONTEXT.CurrentPublication != null && (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_V6 || MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.FOPS))
            {
                // The mode's integer value is used as a signed count of text area heights. With
                // height 500, position 400 and a step of 1, the target is 900. If the last page is
                // 700, the load stops at 700.
                int l_Position = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.TextLoad) + (int)i_Mode * MRO_CONTEXT.TextArea.Height;
                // Max is applied last, so a text shorter than the area, whose last page is
                // negative, always lands at 0.
                RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.TextLoad, Math.Max(0, Math.Min(l_Position, LastTextPage())));
                return;
            }
            int l_Index = m_CurrentReference + (int)i_Mode;
            // At either end of the list, or when the reference did not come from it, nothing
            // happens.
            if (m_CurrentReference >= 0 && l_Index >= 0 && l_Index < m_References.Count)
            {
                OpenReference(m_References[l_Index]);
            }
        }

        /// <summary>
        /// The previous and next pages of a data unit drawn whole, from the place of the text load.
        /// </summary>
        public static void UpdateTextPages()
        {
            // For a data unit drawn whole, the paging buttons follow the text load's position
            // rather than the reference list.
            int l_Position = RecordsetLoads.GetVerticalPosition(TextPadIndexEnum.TextLoad);
            MRO_CONTEXT.HasPreviousTextPart = l_Position > 0;
            MRO_CONTEXT.HasNextTextPart = l_Position < LastTextPage();
        }

        /// <summary>
        /// The place of the text load that shows the end of the text at the bottom of the text area.
        /// </summary>
        private static int LastTextPage()
        {
            int l_Bottom = 0;
            foreach (ROW_Text l_Row in RecordsetText.Rows)
            {
                // With rows reaching down to 1200 and an area 500 high, the last page is at 700.
                // An empty text gives minus the area height.
                l_Bottom = Math.Max(l_Bottom, l_Row.Bottom);
            }
            return l_Bottom - MRO_CONTEXT.TextArea.Height;
        }

        /// <summary>
        /// Shows the previous or next picture of the picture list.
        /// </summary>
        public static void GotoSheet(GotoModeEnum i_Mode)
        {
            // ShowPicture ignores an index outside the list, so stepping past either end leaves
            // the current picture shown.
            ShowPicture(m_CurrentPicture + (int)i_Mode);
        }

        /// <summary>
        /// Shows the first picture of the previous or next graphic (pictures with another key).
        /// </summary>
        public static void GotoGraphic(GotoModeEnum i_Mode)
        {
            if (RecordsetPictureList.Rows.Count == 0 || i_Mode == GotoModeEnum.SAME)
            {
                ShowPicture(m_CurrentPicture);
                return;
            }
            // With keys [A, A, B, B, B, C] and the current picture at 3 (B): next skips the Bs and
            // lands on 5 (C). Previous steps back to 1 (the last A), then the loop below moves to
            // 0, the first A.
            int l_Index = m_CurrentPicture;
            // Min keeps the key lookup inside the list when the current index is past its end.
            string l_Key = RecordsetPictureList.Rows[Math.Min(l_Index, RecordsetPictureList.Rows.Count - 1)].Key;
            while (l_Index >= 0 && l_Index < RecordsetPictureList.Rows.Count && RecordsetPictureList.Rows[l_Index].Key == l_Key)
            {
                l_Index += (int)i_Mode;
            }
            if (i_Mode == GotoModeEnum.PREVIOUS)
            {
                // When the backward walk ran off the start (index -1), this loop does not run, and
                // ShowPicture ignores the index.
                while (l_Index > 0 && RecordsetPictureList.Rows[l_Index - 1].Key == RecordsetPictureList.Rows[Math.Max(l_Index, 0)].Key)
                {
                    l_Index--;
                }
            }
            ShowPicture(l_Index);
        }

        /// <summary>
        /// Makes the picture at the index current and writes it. Out-of-range indexes change
        /// nothing, the current index included.
        /// </summary>
        private static void ShowPicture(int i_Index)
        {
            if (i_Index < 0 || i_Index >= RecordsetPictureList.Rows.Count)
            {
                return;
            }
            m_CurrentPicture = i_Index;
            RecordsetPicture.Visible = true;
            RecordsetPicture.FileName = RecordsetPictureList.Rows[i_Index].Picture;
            RecordsetPicture.Title = RecordsetPictureList.Rows[i_Index].Title;
            // Only a file name ending in ".vrmx" is shown in VRML mode.
            RecordsetPicture.VRML = RecordsetPicture.FileName.EndsWith(".vrmx");
            RecordsetPicture.XMLWrite();
        }

        public static void OpenFirstPicture()
        {
            ShowPicture(0);
        }

        /// <summary>
        /// Hides the picture but keeps m_CurrentPicture, so ShowPicture or GotoGraphic with SAME
        /// brings the same picture back.
        /// </summary>
        public static void CollapsePicture()
        {
            RecordsetPicture.Visible = false;
            RecordsetPicture.XMLWrite();
        }

        /// <summary>
        /// Lists the pictures met in the current text.
        /// </summary>
        public static void GetPicturesList()
        {
            // Row ids run from 0 in the order the dictionaries enumerate documents and sheets,
            // which is also the order GotoSheet and GotoGraphic step through.
            RecordsetPictureList.Clean();
            foreach (string l_DocumentKey in GraphicsList.Keys)
            {
                foreach (string l_SheetKey in GraphicsList[l_DocumentKey].Keys)
                {
                    ROW_PictureListItem l_Row = new ROW_PictureListItem();
                    l_Row.ID = RecordsetPictureList.Rows.Count;
                    l_Row.Visible = true;
                    l_Row.Key = l_DocumentKey;
                    l_Row.Picture = l_SheetKey;
                    l_Row.Title = GraphicsList[l_DocumentKey][l_SheetKey].TITLE;
                    RecordsetPictureList.Rows.Add(l_Row);
                }
            }
            // The index is reset but no picture is shown; OpenFirstPicture or a move does that.
            m_CurrentPicture = 0;
            RecordsetPictureList.XMLWrite();
        }

        public static DisplayTypesEnum GetSeeInfo()
        {
            // The context flag decides: when set, the caller shows the data unit view; when not,
            // the same not-available error is shown.
            return ShowNotAvailable(MRO_CONTEXT.HasSeeAmm || MRO_CONTEXT.HasSeeIpc);
        }

        public static DisplayTypesEnum GetSupportingData()
        {
            return ShowNotAvailable(MRO_CONTEXT.HasTaskSupportingData);
        }

        public static DisplayTypesEnum GetPossibleCausesForCurrentItem()
        {
            return ShowNotAvailable(MRO_CONTEXT.HasPossibleCauses);
        }

        public static DisplayTypesEnum GetFaultSymptomsForCurrentItem()
        {
            return ShowNotAvailable(MRO_CONTEXT.HasFaultSymptoms);
        }

        public static DisplayTypesEnum GetHilightsForCurrentItem()
        {
            // Only ATA V6 publications build a highlights view. Others with highlights just return
            // the data unit view.
            if (MRO_CONTEXT.HasHilights && MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_V6)
            {
                return ATA_V6.TocManager.ShowCurrentHighlights();
            }
            return ShowNotAvailable(MRO_CONTEXT.HasHilights);
        }

        /// <summary>
        /// Every unavailable feature raises the same error code, whichever one was asked for.
        /// </summary>
        private static DisplayTypesEnum ShowNotAvailable(bool i_Available)
        {
            if (!i_Available)
            {
                RecordSetError.ShowError(GeneralErrorEnum.NoPossibleCausesAvailable);
                return DisplayTypesEnum.ERROR;
            }
            return DisplayTypesEnum.ATA_DU;
        }

        /// <summary>
        /// SQL condition of an ATA reference search: the references whose ATA key starts with the
        /// reference the caller puts in Criteria2 ("21-51" or "2151" find 21-51-00), dashes ignored.
        /// </summary>
        public static string GetCriteriaFromAtaRef(string i_AtaRef)
        {
            // A blank reference gives a condition that matches every row.
            if (i_AtaRef.Trim() == "")
                return "1=1";
            // The reference is not placed in the SQL text; the caller binds it as Criteria2. The
            // condition strips dashes from both sides and uses SQLite's || to append the wildcard.
            return "replace(ATAKEY, '-', '') LIKE replace(@Criteria2, '-', '') || '%'";
        }

        /// <summary>
        /// Opens the link of the given type (e.g. "ZONE") whose caption is the value. False when
        /// there is none.
        /// </summary>
        public static bool SelectLink(string i_Value, string i_LinkType)
        {
            // The lookup key is the link type, a dash and the value: "ZONE" and "211" give
            // "ZONE-211".
            REFITEM l_Item = REFITEM.GetInternalReferenceByKey(i_LinkType + "-" + i_Value);
            if (l_Item == null)
            {
                return false;
            }
            // The result of OpenReference is not checked, so true is returned even when the
            // reference's file is missing.
            OpenReference(l_Item);
            return true;
        }

        /// <summary>
        /// Writes the pictures of the document shown (the sheets of an ATA V6 data unit, the
        /// figures of an S1000D data module, the illustrations of a FOPS data unit; else every
        /// sheet met in the current text) into the working folder (the folder given, for the
        /// sheets met in the text) and returns the title of each picture, by its file.
        /// </summary>
        public static Dictionary<string, string> GenerateAllPdfPicture(string i_Folder)
        {
            Dictionary<string, string> l_Result = new Dictionary<string, string>();
            // An empty folder means the working folder. The three categories handled first ignore
            // the folder given.
            string l_Folder = (i_Folder == "") ? MRO_CONTEXT.WorkingDir : i_Folder;
            switch (MRO_CONTEXT.CurrentPublication.Category)
            {
                case DataBaseCategories.ATA_100_S1000D_AIRBUS:
                    // Airbus sheets already have image files, so they are mapped by file name to
                    // their sheet ident. Sheets without a file are left out.
                    foreach (List<ATA_V6.SHEET> l_Graphic in MRO_CONTEXT.CurrentATA_DU.GraphicList)
                        foreach (ATA_V6.SHEET l_Sheet in l_Graphic)
                            if (l_Sheet.ImageFile != "")
                                l_Result[l_Sheet.ImageFile] = l_Sheet.SheetIdent;
                    return l_Result;
                case DataBaseCategories.ATA_iSpec2200_S1000D_BOEING:
                    foreach (List<S1000D_ICN> l_Illustration in MRO_CONTEXT.CurrentDataModule.Illustrations)
                        foreach (S1000D_ICN l_ICN in l_Illustration)
                            if (l_ICN != null && l_ICN.BinaryContent != null)
                                l_Result[Path.Combine(MRO_CONTEXT.WorkingDir, S1000D_DM.WriteICN(l_ICN))] = l_ICN.Title;
                    return l_Result;
                case DataBaseCategories.MECHANICAL_TASK_CARD_EMBRAER:
                    foreach (FOPS_illustration l_Illustration in MRO_CONTEXT.CurrentDU.IllustrationList)
                        foreach (FOPS_sheet l_Sheet in l_Illustration.SheetList)
                            if (l_Sheet.ImageFile != "")
                                l_Result[l_Sheet.ImageFile] = l_Sheet.Title;
                    return l_Result;
            }
            // Without the picture request or an open connection, an empty map is returned rather
            // than an error.
            if (!MRO_CONTEXT.DB_Requests.ContainsKey("PICTURE_APX_BY_ID") || MRO_CONTEXT.CurrentDataConnection == null)
            {
                return l_Result;
            }
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["PICTURE_APX_BY_ID"];
            foreach (Dictionary<string, SHEET> l_Sheets in GraphicsList.Values)
            {
                foreach (string l_Key in l_Sheets.Keys)
                {
                    // A sheet key found under several documents is written once, and the first
                    // document's title is kept.
                    if (l_Result.ContainsKey(Path.Combine(l_Folder, TalledorServiceBuilder.TransacID + "_" + l_Key + ".apx")))
                        continue;
                    l_Request.ResetCriteria();
                    l_Request.Criteria1 = l_Key;
                    // The reader is disposed after each key, so one request object can be reset
                    // and reused in the loop.
                    using (Mono.Data.Sqlite.SqliteDataReader l_Reader = l_Request.GetReader())
                    {
                        // Only an existing row with non-null bytes yields a file; other keys are
                        // left out of the result.
                        if (l_Reader.Read() && !(l_Reader["BYTES"] is DBNull))
                        {
                            // The transaction id prefix gives each transaction its own file for
                            // the same sheet key.
                            string l_File = Path.Combine(l_Folder, TalledorServiceBuilder.TransacID + "_" + l_Key + ".apx");
                            File.WriteAllBytes(l_File, (byte[])l_Reader["BYTES"]);
                            l_Result.Add(l_File, l_Sheets[l_Key].TITLE);
                        }
                    }
                }
            }
            return l_Result;
        }

        /// <summary>
        /// Formats with the invariant culture, so '/' and ':' are written as they are and the text
        /// is the same on every device.
        /// </summary>
        public static string GetJobCardDate(DateTime i_Date)
        {
            return i_Date.ToString(RS_Jobcards.FORMATDATEJOBCARD, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
