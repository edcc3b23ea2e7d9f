using System;
using System.Collections.Generic;
using System.IO;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Recordset "JOB_SUPER_DETAILS" of the supervisor view: the job cards exported for the
    /// aircraft picked in the supervisor list, one row per card, with its details or its users
    /// shown on demand.
    /// </summary>
    public class RS_JobcardsSupervisor : TalledorRecordset
    {
        public override String Name => "JOB_SUPER_DETAILS";
        public List<JobCard> JobCardList = new List<JobCard>();
        public int UsersShownFor = -1;

        public override void Clean()
        {
            JobCardList.Clear();
            UsersShownFor = -1;
        }

        public override void Init()
        {
            Clean();
            XMLWrite();
        }

        /// <summary>
        /// Reads the job cards (JCS_*.xml) of the aircraft picked in the supervisor list.
        /// </summary>
        public void OpenSupervisorView()
        {
            Clean();
            string l_Folder = Path.Combine(job_UpdateManager.ExportBaseFolder, "Supervisor", Recordsets.RecordsetJobcardsAircraft.CurrentAircraft);
            if (Recordsets.RecordsetJobcardsAircraft.CurrentAircraft != "" && Directory.Exists(l_Folder))
            {
                foreach (string l_File in Directory.GetFiles(l_Folder, "JCS_*.xml"))
                {
                    Job_XMLContoller.readSuperviseurXML(JobCardList, l_File);
                }
            }
            XMLWrite();
        }

        public void ProcessShowDetails(int i_Index)
        {
            if (i_Index >= 0 && i_Index < JobCardList.Count)
            {
                JobCardList[i_Index].ShowDetails = !JobCardList[i_Index].ShowDetails;
            }
            XMLWrite();
        }

        public void ProcessShowUsers(int i_Index)
        {
            UsersShownFor = (UsersShownFor == i_Index) ? -1 : i_Index;
            XMLWrite();
        }

        public override void XMLWrite()
        {
            BeginWrite();
            for (int i = 0; i < JobCardList.Count; i++)
            {
                JobCard l_Card = JobCardList[i];
                string l_Caption = l_Card.CardName + " - " + l_Card.Subject + " (" + l_Card.Statut.ToString() + ")";
                if (l_Card.ShowDetails)
                {
                    l_Caption += "<br/>ATA " + l_Card.ATA + " - " + l_Card.Workarea + "<br/>Started : " + l_Card.StartDate + "<br/>Ended : " + l_Card.EndDate;
                }
                if (UsersShownFor == i)
                {
                    l_Caption += "<br/>" + l_Card.Worker + " " + l_Card.WMail + " " + l_Card.WPhone;
                }
                p_RSWriter.WriteStartElement("row");
                p_RSWriter.WriteAttributeString("id", i.ToString());
                p_RSWriter.WriteAttributeString("index", i.ToString());
                p_RSWriter.WriteAttributeString("transition", l_Caption);
                p_RSWriter.WriteEndElement();
            }
            EndWrite();
        }
    }
}
