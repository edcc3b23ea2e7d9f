/*
 * Describes an ACN element of an AJCP publication as a text-only node allowed only under EFFDATA,
 * with character data as its content. The overridden properties give the structural rules to the
 * AJCP_ELEMENT base. The constructor passes the XML node and parent element to the base. Both
 * render methods run a display-setup step before deferring to the base for screen or PDF output.
 */
using System.Collections.Generic;
using System.Xml;


namespace MRO.CORE.AJCP
{
    public class ACN : AJCP_ELEMENT
    {
        #region Actual Parts of the Element:
        //#PCDATA
        #endregion

        #region required overriden properties
        public override string ProcessedBy {get{return "";}}
        public override DevStatusEnum DevStatus {get{return DevStatusEnum.Unknown;}} 
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }

        /// <summary>
        /// Each list property builds a new list on every call, so a caller that edits the returned
        /// list changes no state kept by this element.
        /// </summary>
        public override List<string> AncestorLayouts {
            get
            {
                List<string> list = new List<string>();

                list.Add("AJCPPUB");

                return list;
            }
        }

        public override List<string> ParentElements {
            get
            {
                List<string> list = new List<string>();

                list.Add("EFFDATA");

                return list;
            }
        }
        public override List<string> ChildsLists {
            get
            {
                List<string> list = new List<string>();

                list.Add("#PCDATA");

                return list;
            }
        }
        public override List<string> AttributesList {
            get
            {
                List<string> list = new List<string>();

                list.Add("");

                return list;
            }
        }

        #endregion
    
        public ACN(XmlNode i_Node,AJCP_ELEMENT i_ParentElement):base(i_Node,i_ParentElement)
        {
            bool valid = p_isValid;
        }

        #region Overrides
        /// <summary>
        /// If InitDisplay reports false, the base rendering is skipped and the incoming top
        /// position is returned unchanged, so layout continues at the same vertical offset.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            return base.Perform(i_Top, i_Left, i_Width);
            
        }
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!PDFInitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
        #endregion

    }
}
