/*
 * Declares ART as a container element of the AJCPPUB layout that may appear only under L1ITEM, and
 * renders it on screen and in PDF. Its child list names the LTITLE, WARNING, CAUTION, NOTE and
 * ACTION elements, and its mode marks it as a container rather than a text leaf. Both render
 * methods stop and hand back the incoming top when their initialisation step returns false.
 * Otherwise they defer to the base class.
 */
using System;
using System.Collections.Generic;
using MRO.CORE.AJCP;

namespace MRO.CORE.AJCP
{
    public class ART : AJCP_ELEMENT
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
                ret.Add("L1ITEM");
                return ret;
            }
        }

        /// <summary>
        /// Lists the element names allowed as children; a new list is built on each read.
        /// </summary>
        public override System.Collections.Generic.List<String> ChildsLists
        {
            get
            {
                System.Collections.Generic.List<String> ret = new System.Collections.Generic.List<String>();
                ret.Add("LTITLE");
                ret.Add("WARNING");
                ret.Add("CAUTION");
                ret.Add("NOTE");
                ret.Add("ACTION");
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

        public ART(System.Xml.XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (p_isValid)
            { }
        }
        /// <summary>
        /// Returns i_Top unchanged when InitDisplay declines, otherwise whatever position the base
        /// Perform reaches.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.Perform(i_Top, i_Left, i_Width);
        }

        /// <summary>
        /// PDF counterpart of Perform, gated by PDFInitDisplay.
        /// </summary>
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
