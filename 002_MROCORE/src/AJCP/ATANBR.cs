/*
 * Declares ATANBR as a text-only leaf in the AJCPPUB layout that holds character data and may sit
 * under EQUDATA or SFTDATA, and renders it. Both render methods check their initialisation step
 * first. When it fails they return the incoming top, so the caller's layout does not move.
 * Otherwise they let the base class produce the output.
 */
using System;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class ATANBR : AJCP_ELEMENT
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

        /// <summary>
        /// The two permitted parents; each read returns a newly built list.
        /// </summary>
        public override List<String> ParentElements
        {
            get
            {
                List<String> ret = new List<String>();
                ret.Add("EQUDATA");
                ret.Add("SFTDATA");
                return ret;
            }
        }

        /// <summary>
        /// #PCDATA means character data only, matching the TextOnly mode.
        /// </summary>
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

        public ATANBR(System.Xml.XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (p_isValid)
            {
            }
        }
        /// <summary>
        /// The result is the next free vertical position; an unchanged i_Top means nothing was laid
        /// out.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.Perform(i_Top, i_Left, i_Width);
        }

        /// <summary>
        /// PDF variant, gated by PDFInitDisplay rather than InitDisplay.
        /// </summary>
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
