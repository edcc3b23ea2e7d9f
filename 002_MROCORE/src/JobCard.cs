/*
 * Holds one maintenance job card as plain public fields: its descriptive text, status, crew and
 * worker details, and the Job_Attachement items it owns. The constructor sets most strings to
 * empty and each list to a new empty list, so readers can test for "" and iterate without null
 * checks. The recordsets reach these cards through Recordsets.RecordsetJobcards.JobCardList and
 * read AttachList, NbMen, Base and the worker fields from the current one.
 */
using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class JobCard
    {
        #region Properties

        public string CardName;
        public string Subject;
        public string RevDate;
        public string StartDate;
        public string EndDate;
        public string Category;
        public string Type;
        public string ATA;
        public string Workarea;
        public string Base;
        public string AircraftREG;
        public string Skill;
        /// <summary>
        /// Kept as text; RS_Jobcards_Report converts it with WConvert.ToInt to decide how many
        /// worker signature rows to build.
        /// </summary>
        public string NbMen;
        public string Time;
        public string Frequency;
        public string Comments;

        public List<string> Source;
        public List<string> ZoneItem;
        public List<string> AccessItem;
        public List<Job_Attachement> AttachList;

        /// <summary>
        /// The constructor does not set Parts, so it stays null until assigned; ShowDetails
        /// likewise starts false.
        /// </summary>
        public string Parts;
        public string Geolocalisation;
        public string DateFinRealisation;

        public enumStatutJobcard Statut;

        public string Airlines;
        public string Company;
        public string Worker;
        public string WMail;
        public string WPhone;

        public bool ShowDetails;
        #endregion Properties

        #region Constructor
        /// <summary>
        /// The status is noStart when no argument is given.
        /// </summary>
        public JobCard(enumStatutJobcard i_statut = enumStatutJobcard.noStart)
        {

            CardName = "";
            Subject = "";
            RevDate = "";
            StartDate = "";
            EndDate = "";
            Category = "";
            Type = "";
            ATA = "";
            Workarea = "";
            Skill = "";
            NbMen = "";
            Time = "";
            Frequency = "";
            Comments = "";
            // AircraftREG is the only string that starts as "0" rather than empty.
            AircraftREG = "0";

            Source = new List<string>();
            ZoneItem = new List<string>();
            AccessItem = new List<string>();
            AttachList = new List<Job_Attachement>();

            Geolocalisation = "";
            DateFinRealisation = "";

            Statut = i_statut;
            Base = "";

            Airlines = "";
            Company = "";
            Worker = "";
            WMail = "";
            WPhone = "";

        }
        #endregion Constructor
    }
}
