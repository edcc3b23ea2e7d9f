/*
 * Declares the ACPAN element of an AJCP publication as text-only character data that may appear
 * only under ACDATA. It adds nothing to the base beyond the structural property overrides. The
 * constructor passes the node and parent through, and both render methods run their display setup
 * before deferring to the base implementation.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class ACPAN : AJCP_ELEMENT
    {
        #region required overriden properties
        public override string ProcessedBy {get{return "";}}
        public override DevStatusEnum DevStatus {get{return DevStatusEnum.Unknown;}} 
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }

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

                list.Add("ACDATA");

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
    
        public ACPAN(XmlNode i_Node,AJCP_ELEMENT i_ParentElement):base(i_Node,i_ParentElement)
        {
            bool valid = p_isValid;

        }

        #region Overrides
        /// <summary>
        /// A failed InitDisplay returns i_Top, so the caller's next element starts at the same
        /// vertical position; otherwise the base result is returned.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            return base.Perform(i_Top, i_Left, i_Width);
            
        }
        /// <summary>
        /// Mirrors Perform for PDF output, gated by PDFInitDisplay instead.
        /// </summary>
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!PDFInitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
        #endregion


    }
}
