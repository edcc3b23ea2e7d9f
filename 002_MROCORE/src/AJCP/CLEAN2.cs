/*
 * Describes the second nesting level of the clean blocks. It may sit under SUBTASK, CLEAN1, LIST1
 * or L1ITEM, and it holds level-2 items, LIST3, CLEAN3, tables, notes, warnings and cautions. Like
 * CLEAN1 it stores nothing itself and passes both screen and PDF layout to the base class after
 * the init check.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class CLEAN2 : AJCP_ELEMENT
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

        /// <summary>
        /// CLEAN1 is listed as a parent here and names CLEAN2 as its child, so the two classes
        /// agree on nesting. A CLEAN2 may also sit directly under SUBTASK without a CLEAN1.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                List<string> l_xParentLst = new List<string>();

                l_xParentLst.Add("SUBTASK");
                l_xParentLst.Add("CLEAN1");
                l_xParentLst.Add("LIST1");
                l_xParentLst.Add("L1ITEM");

                return l_xParentLst;
            }
        }

        /// <summary>
        /// Every item kind here ends in 2, and the nested block is CLEAN3, one level deeper than
        /// CLEAN1's children.
        /// </summary>
        public override List<string> ChildsLists
        {
            get
            {
                List<string> l_xChildsLst = new List<string>();

                l_xChildsLst.Add("WARNING");
                l_xChildsLst.Add("CAUTION");
                l_xChildsLst.Add("OP2ITEM");
                l_xChildsLst.Add("PRO2ITEM");
                l_xChildsLst.Add("REM2ITEM");
                l_xChildsLst.Add("REF2ITEM");
                l_xChildsLst.Add("L2ITEM");
                l_xChildsLst.Add("LIST3");
                l_xChildsLst.Add("CLEAN3");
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
        public CLEAN2(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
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
        /// Returns i_Top untouched when InitDisplay fails, and otherwise the top returned by the
        /// base layout.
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
        /// Applies the same gate to PDF output through PDFInitDisplay, returning i_Top when it
        /// fails.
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
