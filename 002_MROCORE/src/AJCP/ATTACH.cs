/*
 * Declares ATTACH as a container that appears under ATTACHMENT in the AJCPPUB layout and holds
 * AJCPCONTEXT and AJCPINDEX children, and renders it. Display follows the same two-step pattern
 * for screen and PDF. The element's initialisation step decides whether anything is drawn. When it
 * returns false, the incoming top is returned so following content starts at the same place;
 * otherwise the base class does the layout.
 */
using System;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class ATTACH : AJCP_ELEMENT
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
                ret.Add("ATTACHMENT");
                return ret;
            }
        }

        /// <summary>
        /// Allowed children; a fresh list is produced per read.
        /// </summary>
        public override System.Collections.Generic.List<String> ChildsLists
        {
            get
            {
                System.Collections.Generic.List<String> ret = new System.Collections.Generic.List<String>();
                ret.Add("AJCPCONTEXT");
                ret.Add("AJCPINDEX");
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

        public ATTACH(System.Xml.XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (p_isValid)
            {
            }
        }
        /// <summary>
        /// Delegates to base.Perform only after InitDisplay succeeds.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.Perform(i_Top, i_Left, i_Width);
        }

        /// <summary>
        /// PDF path: PDFInitDisplay gates base.PDFPerform, and i_Top is returned unchanged when it
        /// returns false.
        /// </summary>
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
