/*
 * Describes ELAPSTIM, a text-only AJCPPUB element with ASSODATA as its parent and #PCDATA content.
 * It renders the element on screen or to PDF through the AJCP_ELEMENT base, and each render path
 * is gated by its own initialisation check.
 */
using System.Collections.Generic;
using TALLEDOR.WRTL;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class ELAPSTIM : AJCP_ELEMENT
    {
        public override string ProcessedBy { get { return ""; } }
        public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown; } }
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
        /// <summary>
        /// Each getter builds a new list on every read, so changing a returned list affects no
        /// later read.
        /// </summary>
        public override List<string> AncestorLayouts { get { List<string> ll = new List<string>(); ll.Add("AJCPPUB"); return ll; } }
        public override List<string> ParentElements { get { List<string> ll = new List<string>(); ll.Add("ASSODATA"); return ll; } }
        public override List<string> ChildsLists { get { List<string> ll = new List<string>(); ll.Add("#PCDATA"); return ll; } }
        public override List<string> AttributesList { get { List<string> ll = new List<string>(); ll.Add(""); return ll; } }

        public ELAPSTIM(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            bool isValid = p_isValid;
        }

        //
        // Перегруженный метод Perform
        //
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // If initialisation fails, the base layout is skipped and i_Top is returned as given,
            // so the caller gets back the position it passed in.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width);
        }

        //
        // Перегруженный метод PDFPerform
        //
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            // PDF output is gated by its own check, PDFInitDisplay, before the base PDF renderer
            // is called with the same top, left and width.
            if (!PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
