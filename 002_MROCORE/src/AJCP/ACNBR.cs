/*
 * Models the ACNBR element, a text-only child of ACDATA in an AJCP publication, and captures its
 * text when it is constructed. The constructor lets the base class take the node first, then reads
 * the inner text into p_Text unless the node is marked empty. Perform and PDFPerform follow the
 * same guard-then-delegate path for screen and PDF output.
 */
using System.Collections.Generic;
using System.Xml;


namespace MRO.CORE.AJCP
{
    public class ACNBR : AJCP_ELEMENT
    {
        #region Actual Parts of the Element:
        //#PCDATA

        #endregion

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

        public ACNBR(XmlNode i_Node,AJCP_ELEMENT i_ParentElement):base(i_Node,i_ParentElement)
        {
            // For an invalid node, the inner-text read and empty check below are skipped, so
            // p_Text keeps whatever the base class left in it.
            if (!p_isValid) { return; }

            p_Text =  GetInnerText(p_SourceNode);

            // ChildNodes counts text nodes too, so <ACNBR>123</ACNBR> keeps "123". A self-closed
            // <ACNBR/>, which has no children, ends with an empty string, and so does a node
            // holding a child ISEMPTY element.
            if ((p_SourceNode.SelectSingleNode("ISEMPTY") != null) || (p_SourceNode.ChildNodes.Count == 0))
                p_Text = "";

        }

        #region Overrides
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
