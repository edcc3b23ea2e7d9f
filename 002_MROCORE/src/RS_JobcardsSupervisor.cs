/*
 * Gathers the job cards that users exported to the supervisor folder for the aircraft picked in
 * the aircraft recordset, and lays them out as positioned rows for the supervisor details area.
 * OpenSupervisorView fills Users with one entry per file and JobCardList with cards that are
 * unique by name. The two Process methods only toggle display state: a card's ShowDetails flag, or
 * the UsersShownFor index. Every XMLWrite rebuilds the layout from that state before writing, so
 * callers change the state and then write, and never build rows themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Recordset "JOB_SUPER_DETAILS" of the supervisor view: the job cards exported for the
    /// aircraft picked in the supervisor list, laid out as positioned labels (ROW_JobCardsSuper)
    /// in the supervisor details area, with a card's details or its users shown on demand.
    /// </summary>
    public class RS_JobcardsSupervisor : TalledorRecordset
    {
        public override String Name => "JOB_SUPER_DETAILS";
        public List<JobCard> JobCardList = new List<JobCard>();
        public List<Job_User> Users = new List<Job_User>();
        /// <summary>
        /// Index in JobCardList of the card whose users are listed, or -1 when none is; only one
        /// card at a time shows its users.
        /// </summary>
        public int UsersShownFor = -1;

        /// <summary>
        /// Rows built by Layout, which empties the list first; only XMLWrite reads them.
        /// </summary>
        private List<ROW_JobCardsSuper> m_Rows = new List<ROW_JobCardsSuper>();

        public override void Clean()
        {
            JobCardList.Clear();
            Users.Clear();
            UsersShownFor = -1;
        }

        public override void Init()
        {
            Clean();
            XMLWrite();
        }

        /// <summary>
        /// Reads the job cards of the aircraft picked in the supervisor list: one file a user,
        /// named &lt;REG&gt;_&lt;Login&gt;.xml as job_UpdateManager.ExportSuperviseur writes it. A card
        /// held by several users is listed once.
        /// </summary>
        public void OpenSupervisorView()
        {
            Clean();
            string l_Aircraft = Recordsets.RecordsetJobcardsAircraft.CurrentAircraft;
            string l_Folder = Path.Combine(job_UpdateManager.ExportBaseFolder, "Supervisor", l_Aircraft);
            // The empty-aircraft test comes first, so with no aircraft picked nothing is read and
            // an empty recordset is written.
            if (l_Aircraft != "" && Directory.Exists(l_Folder))
            {
                foreach (string l_File in Directory.GetFiles(l_Folder, l_Aircraft + "_*.xml"))
                {
                    string[] l_Login = Path.GetFileNameWithoutExtension(l_File).Substring(l_Aircraft.Length + 1).Split('@');
                    // ID is the user's position in Users.
                    Job_User l_User = new Job_User { ID = Users.Count, username = l_Login[0], devicename = l_Login.Length > 1 ? l_Login[1] : "" };
                    Job_XMLContoller.readSuperviseurXML(l_User.Joblist, l_File);
                    Users.Add(l_User);
                    foreach (JobCard l_Card in l_User.Joblist)
                    {
                        // The first user's copy of a card is the one listed, so the card line's
                        // status and ShowDetails flag belong to that copy. The other copies stay
                        // in their own user's Joblist and are used for the users lines.
                        if (!JobCardList.Exists(c => c.CardName == l_Card.CardName))
                            JobCardList.Add(l_Card);
                    }
                }
            }
            XMLWrite();
        }

        public void ProcessShowDetails(int i_Index)
        {
            // An index out of range changes nothing, but the recordset is still rewritten.
            if (i_Index >= 0 && i_Index < JobCardList.Count)
            {
                JobCardList[i_Index].ShowDetails = !JobCardList[i_Index].ShowDetails;
            }
            XMLWrite();
        }

        public void ProcessShowUsers(int i_Index)
        {
            // Pressing Users on the card that already shows its users hides them (-1); any other
            // index moves the users list to that card.
            UsersShownFor = (UsersShownFor == i_Index) ? -1 : i_Index;
            XMLWrite();
        }

        /// <summary>
        /// One line a card (its name, subject and status, then its Details and Users actions),
        /// followed by its details and its users when they are shown; lines go down the area.
        /// </summary>
        private void Layout()
        {
            m_Rows.Clear();
            Job_Area l_Area = new Job_Area(MRO_CONTEXT.AreaJobSupervisorDetails);
            int l_Top = l_Area.Top;
            // Each action button takes a sixth of the width and the caption takes the remaining
            // two thirds. With a width of 600, the caption is 400 wide at Left, Details starts at
            // Left+400 and Users at Left+500, each 100 wide.
            int l_Action = l_Area.Width / 6;
            for (int i = 0; i < JobCardList.Count; i++)
            {
                JobCard l_Card = JobCardList[i];
                AddRow(l_Card.CardName + " - " + l_Card.Subject + " (" + l_Card.Statut.ToString() + ")", l_Area.Left, l_Top, l_Area.Width - 2 * l_Action, 2, "", 0, l_Area);
                // Sender IDs are the enum base plus the card index, so the handler can recover
                // which card was pressed.
                AddRow("Details", l_Area.Left + l_Area.Width - 2 * l_Action, l_Top, l_Action, 5, "JOBCARD_SHOWDETAILS", (int)SendersIdEnum.JOBS_SUPERVISOR_SHOW_DETAILS + i, l_Area);
                AddRow("Users", l_Area.Left + l_Area.Width - l_Action, l_Top, l_Action, 5, "JOBCARD_SHOWUSERS", (int)SendersIdEnum.JOBS_SUPERVISOR_SHOW_USERS + i, l_Area);
                // Every line, whether card or detail, moves the next one down by the area's
                // Margin, which AddRow also uses as the row height.
                l_Top += l_Area.Margin;
                List<string> l_Lines = new List<string>();
                if (l_Card.ShowDetails)
                {
                    l_Lines.Add("Start Date : " + l_Card.StartDate + "    DeadLine : " + l_Card.EndDate + "    Rev Date : " + l_Card.RevDate);
                    l_Lines.Add("Hour : " + l_Card.Time + "    Frequency : " + l_Card.Frequency + "    Validation : " + l_Card.DateFinRealisation);
                    foreach (Job_Attachement l_Attach in l_Card.AttachList)
                    {
                        l_Lines.Add(l_Attach.TagID + " " + l_Attach.Title + " : " + l_Attach.Statut + " " + l_Attach.SubStatut + " " + l_Attach.Duration);
                    }
                }
                if (UsersShownFor == i)
                {
                    foreach (Job_User l_User in Users)
                    {
                        // Shows each holding user's own copy, so the status here can differ from
                        // the status on the card line.
                        JobCard l_Held = l_User.Joblist.Find(c => c.CardName == l_Card.CardName);
                        if (l_Held != null)
                            l_Lines.Add(l_User.username + "@" + l_User.devicename + " : " + l_Held.Statut.ToString() + " " + l_Held.WMail + " " + l_Held.WPhone);
                    }
                }
                foreach (string l_Line in l_Lines)
                {
                    AddRow(l_Line, l_Area.Left + l_Area.ElementSpacing, l_Top, l_Area.Width - l_Area.ElementSpacing, 1, "", 0, l_Area);
                    l_Top += l_Area.Margin;
                }
            }
        }

        /// <summary>
        /// A row with no process is a plain caption with alignment 2 and action NONE. A row with a
        /// process becomes a button that runs that script, with alignment 0.
        /// </summary>
        private void AddRow(string i_Caption, int i_Left, int i_Top, int i_Width, int i_FontStyle, string i_Process, int i_SenderID, Job_Area i_Area)
        {
            m_Rows.Add(new ROW_JobCardsSuper
            {
                Visible = true,
                Caption = i_Caption,
                TextAlign = (i_Process == "") ? 2 : 0,
                FontSize = i_Area.Fontsize,
                FontStyle = i_FontStyle,
                Left = i_Left,
                Top = i_Top,
                Width = i_Width,
                Height = i_Area.Margin,
                // Within the details load of the supervisor page (z-order 30, range 15).
                ZOrder = 31,
                Action = (i_Process == "") ? "NONE" : "SCRIPT",
                Process = i_Process,
                SenderID = i_SenderID
            });
        }

        public override void XMLWrite()
        {
            // Layout runs first so the written rows always match the current cards, users and
            // toggles.
            Layout();
            BeginWrite();
            foreach (ROW_JobCardsSuper l_Row in m_Rows)
            {
                l_Row.XMLWrite(p_RSWriter);
            }
            EndWrite();
        }
    }
}
