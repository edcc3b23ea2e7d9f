/*
 * Describes an element with mixed content, text plus EFFECT children, that may sit under a long
 * set of parents, from TASKCARD and TASK down to the list items and appendices. It keeps no state
 * of its own. The constructor only runs the base parsing, and both layout methods either stop at
 * their init check or hand drawing to the base class.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class CHGDESC : AJCP_ELEMENT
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
            get { return ItemXmlModeEnum.ComplexText; }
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
        /// Lists 33 allowed parents, each added once, and a new list is built on every read.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                List<string> l_xParentLst = new List<string>();

                l_xParentLst.Add("TASKCARD");
                l_xParentLst.Add("MANHOURS");
                l_xParentLst.Add("PGBLK");
                l_xParentLst.Add("TASK");
                l_xParentLst.Add("SUBTASK");
                l_xParentLst.Add("L1ITEM");
                l_xParentLst.Add("L2ITEM");
                l_xParentLst.Add("L3ITEM");
                l_xParentLst.Add("L4ITEM");
                l_xParentLst.Add("L5ITEM");
                l_xParentLst.Add("L6ITEM");
                l_xParentLst.Add("L7ITEM");
                l_xParentLst.Add("TABDAT");
                l_xParentLst.Add("GRAPHIC");
                l_xParentLst.Add("SHEET");
                l_xParentLst.Add("CONREQ");
                l_xParentLst.Add("PLANCOMP");
                l_xParentLst.Add("EFFLIST");
                l_xParentLst.Add("TSCOMP");
                l_xParentLst.Add("SIGNLIST");
                l_xParentLst.Add("REASON");
                l_xParentLst.Add("DESC");
                l_xParentLst.Add("REFLIST");
                l_xParentLst.Add("OVERHAUL");
                l_xParentLst.Add("PUBLIST");
                l_xParentLst.Add("WBLIST");
                l_xParentLst.Add("CPLLIST");
                l_xParentLst.Add("DOCLIST");
                l_xParentLst.Add("NOTES");
                l_xParentLst.Add("MATLIST");
                l_xParentLst.Add("SPTLIST");
                l_xParentLst.Add("INSTSECT");
                l_xParentLst.Add("APPEND");

                return l_xParentLst;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> l_xChildsLst = new List<string>();

                l_xChildsLst.Add("EFFECT");
                // In the DTD sense #PCDATA marks character data, so text may appear around the
                // EFFECT children, which matches the ComplexText mode above.
                l_xChildsLst.Add("#PCDATA");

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
        /// <summary>
        /// All parsing happens in the base constructor, and this body adds no setup whether or not
        /// p_isValid holds.
        /// </summary>
        public CHGDESC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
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
        /// When InitDisplay reports false, the input top is returned unchanged, so the caller
        /// carries on at the same vertical position as if nothing were drawn. Otherwise the base
        /// class lays out the content and returns the new top.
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
        /// Uses the same pattern for PDF output: PDFInitDisplay gates the call, and a false result
        /// makes i_Top the returned position.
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
