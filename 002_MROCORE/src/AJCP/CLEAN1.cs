/*
 * Describes a container element allowed only under SUBTASK. Its children are warnings, cautions,
 * level-1 items, a LIST2, nested CLEAN2 blocks, tables and notes. It has no fields of its own, and
 * both screen and PDF layout go to the base class once the matching init check passes.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class CLEAN1 : AJCP_ELEMENT
    {
        #region "Properties"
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
            get { return ItemXmlModeEnum.Container; }
        }

        public override List<string> AncestorLayouts
        {
            get
            {
                List<string> l_xAncestorLst = new List<string>();

                l_xAncestorLst.Add("AJCPPUB");

                return l_xAncestorLst;
            }
        }

        public override List<string> ParentElements
        {
            get
            {
                List<string> l_xParentLst = new List<string>();

                l_xParentLst.Add("SUBTASK");

                return l_xParentLst;
            }
        }

        /// <summary>
        /// Mirrors CLEAN2's child list one level up: the item kinds here are level 1, and CLEAN2 is
        /// the only nested clean block.
        /// </summary>
        public override List<string> ChildsLists
        {
            get
            {
                List<string> l_xChildsLst = new List<string>();

                l_xChildsLst.Add("WARNING");
                l_xChildsLst.Add("CAUTION");
                l_xChildsLst.Add("OP1ITEM");
                l_xChildsLst.Add("PRO1ITEM");
                l_xChildsLst.Add("REM1ITEM");
                l_xChildsLst.Add("REF1ITEM");
                l_xChildsLst.Add("L1ITEM");
                l_xChildsLst.Add("LIST2");
                l_xChildsLst.Add("CLEAN2");
                l_xChildsLst.Add("TABLE");
                l_xChildsLst.Add("NOTE");

                return l_xChildsLst;
            }
        }

        public override List<string> AttributesList
        {
            get
            {
                List<string> l_xAttrList = new List<string>();

                l_xAttrList.Add("");

                return l_xAttrList;
            }
        }
        #endregion

        #region "Constructors"
        public CLEAN1(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
            {
                return;
            }

            // Init
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// A false InitDisplay returns i_Top, so the element takes no vertical space. Otherwise the
        /// base class lays out the children and returns the position below them.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            return base.Perform(i_Top, i_Left, i_Width);
        }

        /// <summary>
        /// Serves as the PDF counterpart of Perform, with the same early exit when PDFInitDisplay
        /// reports false.
        /// </summary>
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!PDFInitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
        #endregion
    }
}
