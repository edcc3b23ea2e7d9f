/*
 * Builds the JOB_CARDS_REPORTS recordset for the current job card: one detail row per attachment,
 * then one signature row per crew member given by NbMen, then one supervisor signature row. A
 * trailer row with id 100 carrying the tasktitle flag closes the output. ROW_JobCardsReport holds
 * each row and writes its detail and signature attributes. Init only appends, so callers run Clean
 * first, as the constructor and Update do. ReportJobcard pushes the current card's airline,
 * company and worker into the rows and then into the given attachments.
 */
using System.Collections.Generic;
using TALLEDOR.WRTL;
using System;

namespace MRO.CORE
{
    /// <summary>
    /// A row can show attachment details (Visible), a worker signature block (SignVisible) or a
    /// supervisor block (SignSuperVisible); Init turns on at most one of these per row.
    /// </summary>
    class ROW_JobCardsReport
    {
        public string ID;
        public string Key;
        public string Title;
        public string FSN;
        public string MSN;
        public string ACN;
        public string DOC;
        public string TagID;
        public string Table;
        public string Base;
        public string StartDate;
        public string EndDate;
        public string EditDate;
        public string Statut;
        public string SubStatut;
        public string Duration;


        public string Airlines;
        public string Company;
        public string Worker;

        public bool Visible;
        public bool SignVisible;
        public bool SignSuperVisible;

        public ROW_JobCardsReport()
        {
            ID = "";
            Key = "";
            Title = "";
            FSN = "";
            MSN = "";
            ACN = "";
            DOC = "";
            TagID = "";
            Table = "";
            Base = "";
            StartDate = "";
            EndDate = "";
            EditDate = "";
            // Defaults to "Not Confirm"; attachment rows replace it with the attachment's own
            // Statut.
            Statut = "Not Confirm";
            SubStatut = "";
            Duration = "";

            Airlines = "";
            Company = "";
            Worker = "";
            
            Visible = false;
            SignVisible = false;
            SignSuperVisible = false;
        }

        public void XMLWrite(System.Xml.XmlWriter i_Writer)
        {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", ID);
            if (Visible == true)
            {

                i_Writer.WriteAttributeString("visible", "1");
                i_Writer.WriteAttributeString("TagID", this.TagID);
                i_Writer.WriteAttributeString("detailstitle", this.Title);
                i_Writer.WriteAttributeString("FSN", "FSN : " + this.FSN);
                i_Writer.WriteAttributeString("MSN", "MSN : " + this.MSN);
                i_Writer.WriteAttributeString("ACN", "ACN : " + this.ACN);
                i_Writer.WriteAttributeString("BASE", "BASE : " + this.Base);
                i_Writer.WriteAttributeString("Doc", "DOC : " + this.DOC);
                i_Writer.WriteAttributeString("Key", "Key : " + this.Key);
                i_Writer.WriteAttributeString("TaskStartDate", this.StartDate);
                i_Writer.WriteAttributeString("TaskEndDate", this.EndDate);
                i_Writer.WriteAttributeString("Duration", this.Duration);
                // Status and sub-status are joined by a literal backslash-n pair, as in
                // ROW_Attachment.
                i_Writer.WriteAttributeString("TaskValid", this.Statut + "\\n" + this.SubStatut);


            }
            else
            {
                i_Writer.WriteAttributeString("visible", "0");

            }

            // SignVisible is checked first, so a row with both flags shows only the worker block;
            // worker identity is written only in that branch.
            if (SignVisible == true )
            {
                i_Writer.WriteAttributeString("signSuper_visible", "0");
                i_Writer.WriteAttributeString("sign_visible", "1");
                i_Writer.WriteAttributeString("Airlines", Airlines);
                i_Writer.WriteAttributeString("Company", Company);
                i_Writer.WriteAttributeString("Worker", Worker);
                // Uses the current time at each XMLWrite, in yyyy/MM/dd HH:mm form, after a
                // literal backslash-n pair.
                i_Writer.WriteAttributeString("DateSign", "Date : \\n" + DateTime.Now.ToString("yyyy/MM/dd HH:mm"));

            }
            else if (SignSuperVisible == true)
            {
                i_Writer.WriteAttributeString("signSuper_visible", "1");
                i_Writer.WriteAttributeString("sign_visible", "0");
            }
            else
            {
                i_Writer.WriteAttributeString("sign_visible", "0");
                i_Writer.WriteAttributeString("signSuper_visible", "0");
            }
            i_Writer.WriteEndElement();
        }
    }

    public class RS_Jobcards_Report: TALLEDOR.WRTL.TalledorRecordset
    {
       List<ROW_JobCardsReport> m_Rows = new List<ROW_JobCardsReport>();
      /// <summary>
      /// Set by Init to true when the current card has attachments and false when it has none; left
      /// unchanged when there are no job cards. Written on the trailer row.
      /// </summary>
      public bool tasktitle;
        public override string Name { get { return "JOB_CARDS_REPORTS"; } }

        public RS_Jobcards_Report()
        {
            Clean();
            Init();
          
        }

        public override void Clean()
        {
            m_Rows.Clear();
        }

        /// <summary>
        /// IDs skip a number between blocks: with 2 attachments and NbMen "2", the detail rows get
        /// ids 0 and 1, the worker rows 3 and 4, and the supervisor row 6.
        /// </summary>
        public override void Init()
        {

            int i = 0 ;
            if (Recordsets.RecordsetJobcards.JobCardList.Count > 0)
            {
                try
                {


                    // Each detail row combines the attachment's fields with Base, Airlines,
                    // Company and Worker taken from the job card itself.
                    foreach (Job_Attachement  pLines in Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].AttachList)
                    {
                        var selrow = Recordsets.RecordsetJobcards;
                        ROW_JobCardsReport l_row = new ROW_JobCardsReport();
                        l_row.ID = i.ToString();
                        l_row.Key = pLines.Key;
                        l_row.Title = pLines.Title;
                        l_row.FSN = pLines.FSN;
                        l_row.MSN = pLines.MSN;
                        l_row.ACN = pLines.ACN;
                        l_row.DOC = pLines.DOC;
                        l_row.TagID = pLines.TagID;
                        l_row.Table = pLines.Table;
                        l_row.Base = selrow.JobCardList[selrow.Current_Jobcard].Base;
                        l_row.StartDate = Recordsets.GetJobCardDate(pLines.StartDate);
                        l_row.EndDate = Recordsets.GetJobCardDate(pLines.EndDate);
                        l_row.Duration = pLines.Duration;

                      
                        l_row.Airlines = selrow.JobCardList[selrow.Current_Jobcard].Airlines;
                        l_row.Company = selrow.JobCardList[selrow.Current_Jobcard].Company;
                        l_row.Worker = selrow.JobCardList[selrow.Current_Jobcard].Worker;

                        l_row.Visible = true;
                        l_row.Statut = pLines.Statut;
                        l_row.SubStatut = pLines.SubStatut;

                        m_Rows.Add(l_row);

                        i++;
                    }

                    // A card without attachments gets one hidden row with id 0, and tasktitle
                    // turns off.
                    if (m_Rows.Count == 0)
                    {
                        ROW_JobCardsReport l_row2 = new ROW_JobCardsReport();
                        l_row2.ID = i.ToString();
                        l_row2.Visible = false;
                        m_Rows.Add(l_row2);
                        tasktitle = false;
                    }
                    else
                    {
                        tasktitle = true;
                    }
                    i++;

                    // NbMen is converted again on every pass; each worker row hides the details
                    // but shows the signature block with the card's identity.
                    for (int x = 0; x < WConvert.ToInt(Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].NbMen); x++)
                    {

                        var l_rowemp = new ROW_JobCardsReport();
                        l_rowemp.ID = i.ToString();
                        l_rowemp.Visible = false;
                        l_rowemp.Airlines = Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].Airlines;
                        l_rowemp.Company = Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].Company;
                        l_rowemp.Worker = Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].Worker;
                        l_rowemp.SignVisible = true;
                        l_rowemp.SignSuperVisible = false;
                        m_Rows.Add(l_rowemp);

                        i++;
                    }
                    i++;
                    var l_rowsup = new ROW_JobCardsReport();
                    l_rowsup.ID = i.ToString();
                    l_rowsup.Visible = false;
                    l_rowsup.SignVisible = false;
                    l_rowsup.SignSuperVisible = true;
                    m_Rows.Add(l_rowsup);
                }
               
                catch
                {

                }
            }
            // Also reached after an exception in the loop above, which leaves the rows built so
            // far in place; with no job cards, only the trailer row is written.
            XMLWrite();
          
          
        }

        public void Update()
        {
            Clean();
            Init();
        }
        /// <summary>
        /// The trailer row with id 100 always comes after every row, however many rows there are.
        /// </summary>
        public override void XMLWrite()
        {
            BeginWrite();

            foreach (ROW_JobCardsReport l_Row in m_Rows)
            {
                l_Row.XMLWrite(p_RSWriter);
            }
           
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "100");
            p_RSWriter.WriteAttributeString("tasktitle", tasktitle == true ? "1" : "0");
            p_RSWriter.WriteEndElement();
            EndWrite();
        } 

        /// <summary>
        /// Copies the current card's Airlines, Company and Worker into every row, then into each
        /// attachment by position, so attachment i takes row i's values. The second loop is outside
        /// the try, so an attachment list longer than m_Rows throws ArgumentOutOfRangeException.
        /// </summary>
        public void ReportJobcard(List<Job_Attachement> i_attachlist)
        {
            
            try
            {
                for (int i = 0; i < m_Rows.Count; i++)
                {
                    m_Rows[i].Airlines = Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].Airlines;
                    m_Rows[i].Company = Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].Company;
                    m_Rows[i].Worker = Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].Worker;
                }
            }
            catch (Exception)
            {
  
            }
            for (int i = 0; i < i_attachlist.Count; i++)
            {
                i_attachlist[i].Airlines = m_Rows[i].Airlines;
                i_attachlist[i].Company = m_Rows[i].Company;
                i_attachlist[i].Worker = m_Rows[i].Worker;
            }
            // Rewriting also refreshes DateSign on the worker rows.
            XMLWrite();
        }
    }
}
