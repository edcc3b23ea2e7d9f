/*
 * Represents a text-only element found inside SUBEFF, with no attributes of its own. Screen and
 * PDF layout each first run their own display initialisation. If that initialisation refuses the
 * element, the incoming top is returned unchanged. Otherwise the base layout handles the text at
 * the same top, left and width.
 */
using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class SN : AJCP_ELEMENT
    {
        #region ELEMENT CHARACTERIZATION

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
                List<string> strOutList = new List<string>();
                strOutList.Add("AJCPPUB");
                return strOutList;
            }
        }

        public override List<string> ParentElements
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("SUBEFF");
                return strOutList;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("#PCDATA");
                return strOutList;
            }
        }

        public override List<string> AttributesList
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("");
                return strOutList;
            }
        }

        #endregion ELEMENT CHARACTERIZATION

        // CONSTRUCTOR
        public SN(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            // Validity is checked, but the constructor has nothing to set up in either case.
            if (!p_isValid)
            {
                return;
            }

        }

        #region ELEMENT IN PRINTPAGE

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // Returning i_Top means a skipped element takes up no vertical space.
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // The base class lays out the element's text and returns the top for whatever follows.
            return base.Perform(i_Top, i_Left, i_Width);
        }

        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            // The same guard applies to PDF output, using the PDF-specific initialisation.
            if (!PDFInitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // The PDF layout is also left entirely to the base class.
            return base.PDFPerform(i_Top, i_Left, i_Width);
        }


        #endregion ELEMENT IN PRINTPAGE        
    }
}
