/*
 * Declares ASSODATA as a container under TASK in the AJCPPUB layout, with children ZONELST,
 * EINLST, TASKREQ, ELAPSTIM, MANHOUR and NBRPERS. The property overrides only describe the schema.
 * Rendering goes through Perform and PDFPerform, which each return the incoming top untouched when
 * their initialisation step fails. Otherwise they hand the layout over to the base class.
 */
using System;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class ASSODATA : AJCP_ELEMENT
    {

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
                ret.Add("TASK");
                return ret;
            }
        }

        /// <summary>
        /// Child names are rebuilt into a new list on each read, so callers cannot alter the schema
        /// by editing the result.
        /// </summary>
        public override System.Collections.Generic.List<String> ChildsLists
        {
            get
            {
                System.Collections.Generic.List<String> ret = new System.Collections.Generic.List<String>();
                ret.Add("ZONELST");
                ret.Add("EINLST");
                ret.Add("TASKREQ");
                ret.Add("ELAPSTIM");
                ret.Add("MANHOUR");
                ret.Add("NBRPERS");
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

        public ASSODATA(System.Xml.XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (p_isValid)
            { }
        }
        /// <summary>
        /// The returned value is the top for whatever is drawn next; i_Top is passed through when
        /// InitDisplay returns false.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.Perform(i_Top, i_Left, i_Width);
        }

        /// <summary>
        /// Same gate-then-delegate pattern for PDF output, using PDFInitDisplay.
        /// </summary>
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
