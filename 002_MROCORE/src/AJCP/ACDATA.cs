/*
 * Declares the ACDATA container element. It may appear under MAINHEAD, CCHEAD or ACSET in an
 * AJCPPUB layout and holds ACPAN, ACPANOTE, FSNBR, ACNBR and MSNBR children. Its screen Perform
 * adds no rows itself. PDFPerform hands off to the base PDF rendering once PDFInitDisplay
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class ACDATA : AJCP_ELEMENT
    {
        public override string ProcessedBy { get { return ""; } }
        public override DevStatusEnum DevStatus => DevStatusEnum.Unknown;
        public override ItemXmlModeEnum DtdXmlMode => ItemXmlModeEnum.Container;
        public override List<String> AncestorLayouts
        {
            get
            {
                List<String> list = new List<string>();
                list.Add("AJCPPUB");
                return list;
            }
        }
        public override List<String> ParentElements
        {
            get
            {
                List<String> list = new List<string>();
                list.Add("MAINHEAD");
                list.Add("CCHEAD");
                list.Add("ACSET");
                return list;
            }
        }
        public override List<String> ChildsLists
        {
            get
            {
                List<String> list = new List<string>();
                list.Add("ACPAN");
                list.Add("ACPANOTE");
                list.Add("FSNBR");
                list.Add("ACNBR");
                list.Add("MSNBR");
                return list;
            }
        }
        public override List<String> AttributesList
        {
            get
            {
                List<String> list = new List<string>();
                list.Add("");
                return list;
            }
        }
        public ACDATA(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (!p_isValid) return;
        }
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay fails the caller's top is returned. Otherwise p_Top is returned
            // with no rows added by this method.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            
            
            return p_Top;
        }

        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            // PDF output runs only when PDFInitDisplay succeeds. The base PDFPerform then receives
            // the original arguments.
            if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }

    }
}
