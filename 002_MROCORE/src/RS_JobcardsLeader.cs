using System;
using System.IO;
using System.Collections.Generic;

using Android.Net.Wifi;

using TALLEDOR.WRTL;

using MRO.CORE;

namespace MRO.CORE
{
    /// <summary>
    /// Recordset listing team members from the team leader export folder of the current group;
    /// selecting one loads that member's job cards.
    /// </summary>
    public class RS_JobcardsLeader : TalledorRecordset
    {
        public override String Name => "JOB_LEADER";

        private List<ROW_TeamUsers> m_rowsUsers = new List<ROW_TeamUsers>();
        public List<ROW_TeamUsers> RowsUsers => m_rowsUsers;


        public RS_JobcardsLeader() { }
        public override void Clean()
        {
            m_rowsUsers.Clear();
        }
        public override void Init()
        {
            // The list is emptied first, so each call to Init lists the team members once.
            Clean();
            InitUserList();
            XMLWrite();
        }
        public void SelectUser(int i_UserID)
        {
            if (i_UserID < m_rowsUsers.Count)
            {
                for (int i = 0; i < m_rowsUsers.Count; i++)
                {
                    if (i_UserID == i)
                    {
                        m_rowsUsers[i_UserID].BordVisible = true;
                        m_rowsUsers[i_UserID].BordColor = "192100000";

                    }
                    else
                    {
                        m_rowsUsers[i].BordVisible = false;
                        m_rowsUsers[i].BordColor = "045045045";
                    }
                }
            }
            // The job-card list and its cursors are reset before loading, so a failed read never
            // leaves another member's cards on screen.
            try {
                Recordsets.RecordsetJobcards.JobCardList.Clear();
                Recordsets.RecordsetJobcards.Current_Jobcard = 0;
                Recordsets.RecordsetJobcards.Current_Attachment = 0;

                string l_File = GetFilePath(i_UserID);
                try
                {
                    Job_XMLContoller.readFinalXML(Recordsets.RecordsetJobcards.JobCardList, l_File);
                }
                catch (Exception)
                {
                    // A member's file that is an input package is read as job_UpdateManager.Init
                    // reads a mechanic's input.
                    Job_XMLContoller.readInputBaseXML(Recordsets.RecordsetJobcards.JobCardList, l_File);
                }
                Recordsets.RecordsetJobcards.Update();
                XMLWrite();
            }
            catch(Exception e)
            {
                Recordsets.RecordsetJobcards.Clean();
                Recordsets.RecordsetJobcards.Current_Jobcard = 0;
                Recordsets.RecordsetJobcards.Current_Attachment = 0;
                Recordsets.RecordsetJobcards.XMLWrite();
                XMLWrite();
                // The error log is appended to a file named by joining ExportBaseFolder and
                // "debugtest" as plain text, with no separator between them.
                using (StreamWriter w = new StreamWriter(Path.Combine(job_UpdateManager.ExportBaseFolder + "debugtest"), true))
                {
                    w.WriteLine("\n");
                    w.WriteLine("************* GetFilePath *************");
                    w.WriteLine(e.ToString());
                    w.WriteLine("\n");
                }
            }
            

        }
        private void InitUserList()
        {
            string leaderPath = System.IO.Path.Combine(job_UpdateManager.ExportBaseFolder, "Team Leader", job_UpdateManager.Group);
            int Index = 0;
            foreach (string aircraftDir in System.IO.Directory.GetDirectories(leaderPath))
            {
                string[] userDataList = System.IO.Directory.GetFiles(aircraftDir);
                // A folder with no file yet (the leader's own, which job_UpdateManager makes) has
                // no user to list.
                if (userDataList.Length == 0)
                    continue;
                // Only the first file in each folder is read, and its name is split on '_' and
                // '@'; fields 1, 2 and 3 give aircraft, user and device. A name with fewer than
                // four fields throws here.
                string[] user_Result = Path.GetFileNameWithoutExtension(userDataList[0]).Split('_', '@');

                ROW_TeamUsers userRow = new ROW_TeamUsers();
                userRow.ID = Index;
                userRow.UserName = user_Result[2];
                userRow.DeviceName = user_Result[3];
                userRow.Aircraft = user_Result[1];
                userRow.Group = job_UpdateManager.GroupNumber;
                userRow.Visible = true;
                userRow.File_Path = userDataList[0];
                m_rowsUsers.Add(userRow);
                Index++;
            }
        }
        /// <summary>
        /// The folder is listed again on each selection, so a file replaced since the list was
        /// built is still found; the stored path is updated to match. A user that isn't listed,
        /// or whose folder is gone, throws into the caller's catch block.
        /// </summary>
        private string GetFilePath(int i_UserID)
        {
            string Folder = Directory.GetParent(m_rowsUsers[i_UserID].File_Path).FullName;
            string[] allPath = System.IO.Directory.GetFiles(Folder);
            m_rowsUsers[i_UserID].File_Path = allPath[0];
            return allPath[0];
        }
        public override void XMLWrite()
        {
            BeginWrite();

            foreach (ROW_TeamUsers userRow in m_rowsUsers)
            {
                userRow.XMLWrite(p_RSWriter);
            }

            EndWrite();
        }
    }
}
