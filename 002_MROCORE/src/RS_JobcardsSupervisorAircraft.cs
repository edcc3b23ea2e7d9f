/*
 * Builds the supervisor's aircraft list from the subfolders of the "Supervisor" export folder,
 * tracks the selected aircraft and writes the list as recordset rows. Init empties the list,
 * rebuilds it and writes it out. Rebuilding selects the first aircraft when any folder exists, so
 * CurrentAircraft then names it. SelectAircraft highlights one row's border and resets the others.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Android.Net.Wifi;

using TALLEDOR.WRTL;

using MRO.CORE;

namespace MRO.CORE
{
    public class RS_JobcardsSupervisorAircraft : TalledorRecordset
    {
        public override String Name => "JOB_SUPER_LIST";
        public List<Aircraft> AircraftList = new List<Aircraft>();
        public string CurrentAircraft = "";

        public RS_JobcardsSupervisorAircraft() { }
        public override void Clean()
        {
            AircraftList.Clear();
        }
        public override void Init()
        {
            Clean();
            InitAircraftList();
            XMLWrite();
        }
        public bool SelectAircraft(int i_UserID)
        {
            // An index at or past the count changes nothing. A negative index passes this check
            // but matches no row, so every border is reset and CurrentAircraft keeps its value.
            bool Success = (i_UserID < AircraftList.Count);
            if (Success)
            {
                for (int i = 0; i < AircraftList.Count; i++)
                {
                    if (i_UserID == i)
                    {
                        AircraftList[i_UserID].Bord_Visible = true;
                        AircraftList[i_UserID].Bord_Color = "192100000";
                        CurrentAircraft = AircraftList[i_UserID].Name;

                    }
                    else
                    {
                        AircraftList[i].Bord_Visible = false;
                        AircraftList[i].Bord_Color = "045045045";
                    }
                }
            }
            // The rows are written even when the selection fails.
            XMLWrite();
            return Success;
        }
        private void InitAircraftList()
        {
            string Path = System.IO.Path.Combine(job_UpdateManager.ExportBaseFolder, "Supervisor");
            int ID = 0;
            foreach (string Dir in System.IO.Directory.GetDirectories(Path))
            {
                // For a folder path, FileInfo.Name is the last path segment, so the folder name
                // becomes the aircraft name.
                FileInfo Info = new System.IO.FileInfo(Dir);

                AircraftList.Add(new Aircraft(Info.Name, ID));
                // IDs start at 0 in GetDirectories order, so each ID equals the row's list index,
                // which SelectAircraft matches against.
                ID++;
            }
            if (AircraftList.Count > 0)
            {
                SelectAircraft(0);
            }
        }
        public override void XMLWrite()
        {
            BeginWrite();

            foreach (Aircraft aircraftRow in AircraftList)
            {
                p_RSWriter.WriteStartElement("row");
                p_RSWriter.WriteAttributeString("id", aircraftRow.ID.ToString());
                p_RSWriter.WriteAttributeString("visible", aircraftRow.Visible ? "1" : "0");
                // Only this attribute carries the "Aircraft : " prefix; senderid repeats the row
                // ID.
                p_RSWriter.WriteAttributeString("aircraft", "Aircraft : " +aircraftRow.Name);
                p_RSWriter.WriteAttributeString("bordList_Visible", aircraftRow.Bord_Visible ? "1" : "0");
                p_RSWriter.WriteAttributeString("bordList_color", aircraftRow.Bord_Color);
                p_RSWriter.WriteAttributeString("senderid", aircraftRow.ID.ToString());
                p_RSWriter.WriteEndElement();
            }

            EndWrite();
        }
    }
    public class Aircraft
    {
        public string Name = "";
        public bool Visible;
        public int ID;
        public bool Bord_Visible;
        public string Bord_Color = "";

        public Aircraft(string Name, int ID)
        {
            this.Name = Name;
            this.ID = ID;
            // Border fields stay false and empty until SelectAircraft sets them.
            this.Visible = true;
        }
    }
}
