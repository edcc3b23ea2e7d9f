/*
 * Describes ELAPTIME, a text-only AJCPPUB element whose only allowed parent is SUPLDATA and whose
 * content is #PCDATA. Screen and PDF rendering each run an initialisation step first and pass the
 * unchanged top, left and width to the AJCP_ELEMENT base only when that step succeeds.
 */
using System.Collections.Generic;
using TALLEDOR.WRTL;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class ELAPTIME : AJCP_ELEMENT
    {
        public override string ProcessedBy { get { return ""; } }
        public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown; } }
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
        public override List<string> AncestorLayouts { get { List<string> ll = new List<string>(); ll.Add("AJCPPUB"); return ll; } }
        public override List<string> ParentElements { get { List<string> ll = new List<string>(); ll.Add("SUPLDATA"); return ll; } }
        public override List<string> ChildsLists { get { List<string> ll = new List<string>(); ll.Add("#PCDATA"); return ll; } }
        /// <summary>
        /// The attribute list has one entry, an empty string, so it has a count of one rather than
        /// zero.
        /// </summary>
        public override List<string> AttributesList { get { List<string> ll = new List<string>(); ll.Add(""); return ll; } }

        public ELAPTIME(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            bool isValid = p_isValid;
        }

        //
        // Перегруженный метод Perform
        //
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // InitDisplay must run before base.Perform; when it returns false, i_Top is the result
            // and nothing further is rendered.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width);
        }

        //
        // Перегруженный метод PDFPerform
        //
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            // The PDF path mirrors Perform but uses PDFInitDisplay and base.PDFPerform.
            if (!PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
