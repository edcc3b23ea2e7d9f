/*
 * Holds the summary of one job card for a list display and writes it as one row element. Each text
 * field pairs a value attribute with a "_visible" flag. An empty field writes a placeholder with
 * flag "0", except the card name, which is always shown. The status picks an icon file name.
 * Visible and BordVisble drive the icon, background and border flags, and the border colour is
 * emitted only when the border is shown.
 */
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class ROW_JobCards
    {
        #region Properties

        public string CardName;
        public string Subject;
        public string StartDate;
        public string Category;
        public string Workarea;
        public string Skill;
        public string NbMen;
        public string Time;
        public enumStatutJobcard Statut;

        public string ID;
        public bool Visible;
        public bool BordVisble;
        public string ColorBord;


        public string Airlines;
        public string Company;
        public string Worker;

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Every field starts empty or false and the status starts as noStart, so XMLWrite on a
        /// fresh row shows only the "JobCard non-défini" placeholder name.
        /// </summary>
        public ROW_JobCards()
        {
            CardName = "";
            Subject = "";
            StartDate = "";
            Category = "";
            Workarea = "";
            Skill = "";
            NbMen = "";
            Time = "";
            Statut = enumStatutJobcard.noStart;

            ID = "";
            Visible = false;
            ColorBord = "";
            BordVisble = false;

            Airlines = "";
            Company = "";
            Worker = "";
        }
        #endregion Constructor

        #region XML

        public void XMLWrite(System.Xml.XmlWriter i_Writer)
        {
            i_Writer.WriteStartElement("row");
            i_Writer.WriteAttributeString("id", ID);
            // senderid is written with the same ID value as id, so changing ID changes both.
            i_Writer.WriteAttributeString("senderid", ID);
            // Unlike the fields below, an empty card name still shows: the placeholder is written
            // with flag "1".
            if (CardName == "")
            {
                i_Writer.WriteAttributeString("cardnameList", "JobCard non-défini");
                i_Writer.WriteAttributeString("cardnameList_visible", "1");
            }
            else
            {
                i_Writer.WriteAttributeString("cardnameList", CardName);
                i_Writer.WriteAttributeString("cardnameList_visible", "1");
            }
            // From here on, an empty field writes "non-défini" with flag "0", and a filled one
            // gets a label prefix: for example, Skill "B1" becomes "Skill :B1" with flag "1".
            if (Subject == "")
            {
                i_Writer.WriteAttributeString("subjectList", "non-défini");
                i_Writer.WriteAttributeString("subjectList_visible", "0");
            }
            else
            {
                i_Writer.WriteAttributeString("subjectList", Subject);
                i_Writer.WriteAttributeString("subjectList_visible", "1");
            }
            if (StartDate == "")
            {
                i_Writer.WriteAttributeString("startdateList", "non-défini");
                i_Writer.WriteAttributeString("startdateList_visible", "0");
            }
            else
            {
                i_Writer.WriteAttributeString("startdateList", "Start Date :" + StartDate);
                i_Writer.WriteAttributeString("startdateList_visible", "1");
            }
            if (Category == "")
            {
                i_Writer.WriteAttributeString("categoryList", "non-défini");
                i_Writer.WriteAttributeString("categoryList_visible", "0");
            }
            else
            {
                i_Writer.WriteAttributeString("categoryList", "category: " + Category);
                i_Writer.WriteAttributeString("categoryList_visible", "1");
            }
            if (Workarea == "")
            {
                i_Writer.WriteAttributeString("workareaList", "non-défini");
                i_Writer.WriteAttributeString("workareaList_visible", "0");
            }
            else
            {
                i_Writer.WriteAttributeString("workareaList", "workarea : " + Workarea);
                i_Writer.WriteAttributeString("workareaList_visible", "1");
            }
            if (Skill == "")
            {
                i_Writer.WriteAttributeString("skillList", "non-défini");
                i_Writer.WriteAttributeString("skillList_visible", "0");
            }
            else
            {
                i_Writer.WriteAttributeString("skillList", "Skill :" + Skill);
                i_Writer.WriteAttributeString("skillList_visible", "1");
            }
            if (NbMen == "")
            {
                i_Writer.WriteAttributeString("menList", "non-défini");
                i_Writer.WriteAttributeString("menList_visible", "0");
            }
            else
            {
                i_Writer.WriteAttributeString("menList", "Men :" + NbMen);
                i_Writer.WriteAttributeString("menList_visible", "1");
            }
            if (Time == "")
            {
                i_Writer.WriteAttributeString("hourList", "non-défini");
                i_Writer.WriteAttributeString("hourList_visible", "0");
            }
            else
            {
                i_Writer.WriteAttributeString("hourList", "Hour :" + Time);
                i_Writer.WriteAttributeString("hourList_visible", "1");
            }
            // noStart, pending, finish and pause each map to their own icon file, with finish
            // mapping to job_Validation.apx, and the icon shows only when Visible is true. Any
            // other value falls back to the pause icon and is always hidden.
            switch (Statut)
            {
                case enumStatutJobcard.noStart:
                    i_Writer.WriteAttributeString("statuticonList", "job_noStart.apx");
                    i_Writer.WriteAttributeString("statuticonList_visible", this.Visible ? "1" : "0");
                    break;
                case enumStatutJobcard.pending:
                    i_Writer.WriteAttributeString("statuticonList", "job_pending.apx");
                    i_Writer.WriteAttributeString("statuticonList_visible", this.Visible ? "1" : "0");
                    break;
                case enumStatutJobcard.finish:
                    i_Writer.WriteAttributeString("statuticonList", "job_Validation.apx");
                    i_Writer.WriteAttributeString("statuticonList_visible", this.Visible ? "1" : "0");
                    break;
                case enumStatutJobcard.pause:
                    i_Writer.WriteAttributeString("statuticonList", "job_pause.apx");
                    i_Writer.WriteAttributeString("statuticonList_visible", this.Visible ? "1" : "0");
                    break;
                default:
                    i_Writer.WriteAttributeString("statuticonList", "job_pause.apx");
                    i_Writer.WriteAttributeString("statuticonList_visible", "0");
                    break;
            }
            // The background flag depends on Visible alone, whatever the status.
            i_Writer.WriteAttributeString("fondList_visible", this.Visible ? "1" : "0");
            // ColorBord is never written for a hidden border; bordList_Visible below is written in
            // both cases.
            if (this.BordVisble == true)
            {
                i_Writer.WriteAttributeString("bordList_color", this.ColorBord);
            }
            i_Writer.WriteAttributeString("bordList_Visible", this.BordVisble ? "1" : "0");
            i_Writer.WriteEndElement();
        }
        #endregion XML
    }
}
