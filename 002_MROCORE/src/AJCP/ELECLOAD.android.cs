/*
 * Describes ELECLOAD, an AJCPPUB element placed under WBLIST with COMMENT children and VALUE, UNIT
 * and COMMENT attributes. It captures the node's text when it is constructed, then renders on
 * screen or to PDF through the AJCP_ELEMENT base once the matching initialisation check passes.
 */
using System.Collections.Generic;
using TALLEDOR.WRTL;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class ELECLOAD : AJCP_ELEMENT
    {
        public override string ProcessedBy { get { return ""; } }
        public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown; } }
        /// <summary>
        /// Unlike the text-only elements, this one reports NotUsed as its XML mode.
        /// </summary>
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.NotUsed; } }
        public override List<string> AncestorLayouts { get { List<string> ll = new List<string>(); ll.Add("AJCPPUB"); return ll; } }
        public override List<string> ParentElements { get { List<string> ll = new List<string>(); ll.Add("WBLIST"); return ll; } }
        public override List<string> ChildsLists { get { List<string> ll = new List<string>(); ll.Add("COMMENT"); return ll; } }
        public override List<string> AttributesList { get { List<string> ll = new List<string>(); ll.Add("VALUE"); ll.Add("UNIT"); ll.Add("COMMENT"); return ll; } }

        public ELECLOAD(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            // p_isValid is already set at this point because the base constructor runs first; for
            // an invalid node p_Text is not assigned here.
            if (!p_isValid)
                return;
            // The text is read from p_SourceNode, the node held by the base, not from the i_Node
            // parameter directly.
            p_Text = GetInnerText(p_SourceNode);
        }

        //
        // Перегруженный метод Perform
        //
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // A failed initialisation returns i_Top unchanged and skips base rendering; PDFPerform
            // applies the same rule using PDFInitDisplay.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width);
        }

        //
        // Перегруженный метод PDFPerform
        //
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
