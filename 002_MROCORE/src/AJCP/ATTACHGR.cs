/*
 * Declares ATTACHGR as a text-only element under ATTACHMENT in the AJCPPUB layout that carries
 * only character data, and renders it. Its schema properties build new lists on each read. Both
 * render methods return the incoming top untouched when their initialisation step returns false.
 * Otherwise they pass the same top, left and width on to the base class.
 */
using System;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class ATTACHGR : AJCP_ELEMENT
    {

        public override string ProcessedBy
        {
            get { return ""; }
        }

        public override DevStatusEnum DevStatus
        {
            get { return DevStatusEnum.Unknown; }
        }

        /// <summary>
        /// TextOnly, unlike its sibling ATTACH which is a Container, matching the #PCDATA-only
        /// child list below.
        /// </summary>
        public override ItemXmlModeEnum DtdXmlMode
        {
            get { return ItemXmlModeEnum.TextOnly; }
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

        public override System.Collections.Generic.List<String> ChildsLists
        {
            get
            {
                System.Collections.Generic.List<String> ret = new System.Collections.Generic.List<String>();
                ret.Add("#PCDATA");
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

        public ATTACHGR(System.Xml.XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (p_isValid)
            {
            }
        }
        /// <summary>
        /// Returns the bottom reached by the base layout, or i_Top when InitDisplay declines.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.Perform(i_Top, i_Left, i_Width);
        }

        /// <summary>
        /// PDF counterpart, gated by PDFInitDisplay.
        /// </summary>
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
