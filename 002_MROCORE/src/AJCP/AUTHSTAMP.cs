/*
 * Turns an AUTHSTAMP node under EO or SEWC into one row of a table that the caller supplies
 * through TableMandatory, rather than drawing anything itself. Perform collects four cells: the
 * AUTHORITY attribute, the NUMBER texts, a combined effective-date and threshold value, and the
 * AMENDEMENT texts. It appends them as one row with the MandatoryTable style. The table must be
 * assigned before Perform runs, or the row is built and dropped. PDF output follows the usual
 * pattern of gating on PDFInitDisplay and delegating to the base class.
 */
using System;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class AUTHSTAMP : AJCP_ELEMENT
    {
        /// <summary>
        /// Set by the caller; this class only appends rows to it and never performs it.
        /// </summary>
        private SimpleTable l_TableMandatory;

        public override string ProcessedBy
        {
            get { return ""; }
        }

        public override DevStatusEnum DevStatus
        {
            get { return DevStatusEnum.Unknown; }
        }

        public override ItemXmlModeEnum DtdXmlMode
        {
            get { return ItemXmlModeEnum.Container; }
        }


        public override List<String> AncestorLayouts
        {
            get
            {
                List<String> ret = new List<String>();
                ret.Add("AJCPPUB");
                return ret;
            }
        }

        public override List<String> ParentElements
        {
            get
            {
                List<String> ret = new List<String>();
                ret.Add("EO");
                ret.Add("SEWC");
                return ret;
            }
        }

        public override System.Collections.Generic.List<String> ChildsLists
        {
            get
            {
                System.Collections.Generic.List<String> ret = new System.Collections.Generic.List<String>();
                ret.Add("AMENDEMENT");
                return ret;
            }
        }

        public override List<String> AttributesList
        {
            get
            {
                List<String> ret = new List<String>();
                ret.Add("");
                return ret;
            }
        }

        public SimpleTable TableMandatory
        {
            get { return l_TableMandatory; }
            set { l_TableMandatory = value; }
        }

        public AUTHSTAMP(System.Xml.XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (p_isValid)
            { }
        }
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            string Ammendement = "";
            string Number = "";
            string EffDate_Threshold = "";
            System.DateTime _parseData;
            // Each AMENDEMENT and NUMBER text is followed by a newline, so several entries stack
            // within one cell.
            foreach (System.Xml.XmlNode v_SNode in this.p_SourceNode.SelectNodes("AMENDEMENT"))
            {
                AMENDEMENT l_AMENDEMENT = new AMENDEMENT(v_SNode, this);
                Ammendement += l_AMENDEMENT.Text + "\n";
            }
            foreach (System.Xml.XmlNode v_SNode in this.p_SourceNode.SelectNodes("NUMBER"))
            {
                NUMBER l_NUMBER = new NUMBER(v_SNode, this);
                Number += l_NUMBER.Text + "\n";
            }
            var EffectiveDate = this.GetAttributeValue("EFFECTIVEDATE");
            // An EFFECTIVEDATE in eight-digit year-month-day form, parsed with en-US culture, is
            // rewritten as day-month-year with dashes. Any other value is kept as given.
            if (System.DateTime.TryParseExact(this.GetAttributeValue("EFFECTIVEDATE"), "yyyyMMdd",
                                    new System.Globalization.CultureInfo("en-US"),
                                    System.Globalization.DateTimeStyles.None, out _parseData))
            { EffectiveDate = _parseData.ToString("dd-MM-yyyy"); }

            string Threshold = "";
            // Only the first THRESHOLD child is read.
            if (this.p_SourceNode.SelectSingleNode("THRESHOLD") != null)
            {
                THRESHOLD v_SNode1 = new THRESHOLD(this.p_SourceNode.SelectSingleNode("THRESHOLD"), this);
                Threshold = v_SNode1.Text;
            }

            // With both parts the cell reads date/threshold, with one part just that part, and
            // with neither it stays empty.
            if (EffectiveDate != "" && Threshold != "")
            { EffDate_Threshold = EffDate_Threshold + EffectiveDate + "/" + Threshold; }
            else if (EffectiveDate != "")
            { EffDate_Threshold = EffectiveDate; }
            else if (Threshold != "")
            { EffDate_Threshold = Threshold; }

            System.Collections.Generic.List<String> _dataRow = new System.Collections.Generic.List<String>();
            _dataRow.Add(this.GetAttributeValue("AUTHORITY"));
            _dataRow.Add(Number);
            _dataRow.Add(EffDate_Threshold);
            // The trailing newline is trimmed from the amendments cell only; the number cell keeps
            // its last newline.
            _dataRow.Add(Ammendement.TrimEnd('\n'));

            if (l_TableMandatory != null)
            { l_TableMandatory.AddRow(StyleEnum.MandatoryTable, _dataRow); }

            // Returns p_Top with no height added here, because the only output is the row appended
            // to the caller's table.
            return this.p_Top;
        }

        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
