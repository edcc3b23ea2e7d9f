/*
 * Defines the ACPANOTE element of an AJCP publication. Unlike its text-only siblings it is a
 * container: it sits under ACDATA and holds block content such as paragraphs, tables, lists,
 * warnings, graphics and addresses. The properties report these structural rules to the
 * AJCP_ELEMENT base. The constructor and both render methods pass straight through to the base
 * after the usual display-setup check.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class ACPANOTE : AJCP_ELEMENT
    {
        #region required overriden properties
        public override string ProcessedBy {get{return "";}}
        public override DevStatusEnum DevStatus {get{return DevStatusEnum.Unknown;}} 
        /// <summary>
        /// Container mode matches ChildsLists, which names element children rather than #PCDATA.
        /// </summary>
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }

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
        /// <summary>
        /// Returns eleven permitted child element names, built afresh on each call.
        /// </summary>
        public override List<string> ChildsLists {
            get
            {
                List<string> list = new List<string>();

                list.Add("PARA");
                list.Add("TABDAT");
                list.Add("TABLE");
                list.Add("UNLIST");
                list.Add("NUMLIST");
                list.Add("WARNING");
                list.Add("CAUTION");
                list.Add("NOTE");
                list.Add("LIST1");
                list.Add("GRAPHIC");
                list.Add("ADDRESS");
                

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
    
        public ACPANOTE(XmlNode i_Node,AJCP_ELEMENT i_ParentElement):base(i_Node,i_ParentElement)
        {
            bool valid = p_isValid;
        }

        #region Overrides
        /// <summary>
        /// When InitDisplay fails, the base call is skipped and i_Top is returned, leaving the
        /// layout position unchanged.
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
