/*
 * Represents a document unit value that may appear under many procedure, task, graphic and sheet
 * elements. It holds text only. Perform and PDFPerform each run their own setup check, return the
 * incoming top if that check fails, and otherwise defer to the base class rendering for that
 * output path.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class DOCUNIT : AJCP_ELEMENT
    {
        public override string ProcessedBy
        {
            get
            {
                return "";
            }
        }

        public override DevStatusEnum DevStatus
        {
            get
            {
                return DevStatusEnum.Unknown;
            }
        }

        public override ItemXmlModeEnum DtdXmlMode
        {
            get
            {
                return ItemXmlModeEnum.TextOnly;
            }
        }

        public override List<string> AncestorLayouts
        {
            get
            {
                List<string> _return = new List<string>();
                _return.Add("AJCPPUB");
                return _return;
            }
        }

        public override List<string> ParentElements
        {
            get
            {
                List<string> _return = new List<string>();
                // Unlike the other elements here, this one is allowed under many parents,
                // including structural ones such as PGBLK, TASK and SHEET.
                _return.Add("PGBLK");
                _return.Add("PRCITEM1");
                _return.Add("PRCITEM2");
                _return.Add("PRCITEM3");
                _return.Add("TASK");
                _return.Add("SUBTASK");
                _return.Add("GRAPHIC");
                _return.Add("SHEET");
                _return.Add("AJCPCONTEXT");
                return _return;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> _return = new List<string>();
                _return.Add("#PCDATA");
                return _return;
            }
        }

        public override List<string> AttributesList
        {
            get
            {
                List<string> _return = new List<string>();
                _return.Add("");
                return _return;
            }
        }

        public DOCUNIT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            
                bool _isValid = p_isValid;

        }

        /// <summary>
        /// This is the on-screen layout path. The gate keeps a failed setup from taking any space.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // Rendering is left to the base class implementation, which receives the original
            // arguments.
            return base.Perform(i_Top, i_Left, i_Width);
        }
        /// <summary>
        /// This is the PDF layout path, with its own setup call. A failed PDF setup returns the
        /// given top so the next element starts at the same place.
        /// </summary>
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!PDFInitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
