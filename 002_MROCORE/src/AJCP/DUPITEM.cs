/*
 * Represents a text-only item that sits inside a DUPROW. The constructor lets the base class parse
 * the XML node and, when the base reports it valid, keeps the node's inner text as the element's
 * text. DUPLICATE builds one of these per row and puts its Text in the first cell. The display
 * methods only add an initialisation guard before delegating to the base.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class DUPITEM : AJCP_ELEMENT
    {
        //  Declaration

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

        public override List<string> AncestorLayouts
        {
            get
            {
                List<string> Ancestors = new List<string>();
                Ancestors.Add("AJCPPUB");
                return Ancestors;
            }
        }

        public override List<string> ParentElements
        {
            get
            {
                List<string> Parents = new List<string>();
                Parents.Add("DUPROW");
                return Parents;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> Childs = new List<string>();
                Childs.Add("#PCDATA");
                return Childs;
            }
        }

        public override List<string> AttributesList
        {
            get
            {
                List<string> Attributes = new List<string>();
                Attributes.Add("");
                return Attributes;
            }
        }

        //  Initialisation

        public DUPITEM(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            // When the base constructor marks the node invalid, p_Text is never read from the
            // source node.
            if (!p_isValid) return;

            p_Text = GetInnerText(p_SourceNode);
        }

        //  Public API
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // A failed display initialisation returns the incoming top unchanged, so nothing is
            // laid out and the caller's vertical position does not move.
            if(!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.Perform(i_Top, i_Left, i_Width);
        }

        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
