/*
 * Describes one task attached to a job card: identifiers, document references, base colour, times,
 * status and step fields, attached text rows, the signing worker and a free-text report.
 * RS_Jobcards_Report copies these fields into report rows, and RS_JobcardsTaskComment reads
 * MessageReport and appends to it.
 */
using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class Job_Attachement
    {
        #region Properties
        public string Key;
        public string Title;
        public string FSN;
        public string MSN;
        public string ACN;
        public string DOC;
        public string TagID;
        public string Table;
        public string Base;
        public string BaseBC;
        /// <summary>
        /// Both dates start at 1 January of year 42 rather than DateTime.MinValue;
        /// RS_Jobcards_Report formats them with Recordsets.GetJobCardDate.
        /// </summary>
        public DateTime StartDate = new DateTime(42, 1, 1);
        public DateTime EndDate = new DateTime(42, 1, 1);
        public string Criteria;
        public string Duration;
        public string EditDate;
        public string Statut;
        public string SubStatut;
        public string CurrentStep;
        public string MaxStep;
        public List<ROW_Text> AttachText = new List<ROW_Text>();

        public string Airlines;
        public string Company;
        public string Worker;

        /// <summary>
        /// Starts empty, so TextpadToComment can append to it without a null check.
        /// </summary>
        public string MessageReport = "";
        #endregion Properties

    }
}
