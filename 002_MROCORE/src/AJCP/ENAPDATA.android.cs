/*
 * Describes ENAPDATA, a container of the AJCPPUB layout that may sit under MAINHEAD or CCHEAD and
 * holds ENGAPPL and EAPPNOTE children. Screen and PDF rendering are each gated by an
 * initialisation check and otherwise defer to the AJCP_ELEMENT base.
 */
using System.Collections.Generic;
using TALLEDOR.WRTL;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class ENAPDATA : AJCP_ELEMENT
    {
        public override string ProcessedBy { get { return ""; } }
        public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown; } }
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
        public override List<string> AncestorLayouts { get { List<string> ll = new List<string>(); ll.Add("AJCPPUB"); return ll; } }
        /// <summary>
        /// Two parents are accepted, listed in this order: MAINHEAD, then CCHEAD.
        /// </summary>
        public override List<string> ParentElements { get { List<string> ll = new List<string>(); ll.Add("MAINHEAD"); ll.Add("CCHEAD"); return ll; } }
        /// <summary>
        /// ENGAPPL, which names ENAPDATA as its own parent, is one of the two allowed children.
        /// </summary>
        public override List<string> ChildsLists { get { List<string> ll = new List<string>(); ll.Add("ENGAPPL"); ll.Add("EAPPNOTE"); return ll; } }
        public override List<string> AttributesList { get { List<string> ll = new List<string>(); ll.Add(""); return ll; } }

        public ENAPDATA(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            bool isValid = p_isValid;
        }

        //
        // Перегруженный метод Perform
        //
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // If InitDisplay fails, i_Top is returned unchanged and neither this element nor
            // anything the base would render is drawn.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width);
        }

        //
        // Перегруженный метод PDFPerform
        //
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            // PDF output follows the same gate, using PDFInitDisplay.
            if (!PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
