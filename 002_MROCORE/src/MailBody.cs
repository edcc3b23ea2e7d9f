/*
 * A plain set of text fields for the body of a job card mail, covering JobCard's descriptive
 * fields and the message itself; no field is initialised, so each one starts null.
 */
using System;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class MailBody
    {
        #region Properties

        public string Title;
        public string Base;
        public string StartDate;
        public string EndDate;
        public string RevDate;
        public string Category;
        public string Type;
        public string Ata;
        public string WorkArea;
        public string Skill;
        public string Men;
        public string Hour;
        public string Frequency;
        public string MailMessage;

        #endregion Properties
    }
}
