/*
 * Lays out a sign-off block from an XML node. The constructor wraps the node's SIGNDATA child.
 * Perform then draws a bold header and lets the SIGNDATA lay itself out, both inset by 20 on each
 * side, and finally draws one bordered cell over the whole block.
 * MRO_CONTEXT.CurrentAJCP_DU.isSewc selects both the header text and the side that gets the
 * border.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class CHECKBY : AJCP_ELEMENT
    {
        #region "Memebers"
        /// <summary>
        /// Stays null when the base constructor marks the node invalid, because the constructor
        /// returns before creating it. HeightMax checks for that null.
        /// </summary>
        private SIGNDATA m_SignData;
        #endregion

        #region "Properties"
        public override string ProcessedBy
        {
            get { return "EZ"; }
        }

        public override DevStatusEnum DevStatus
        {
            get { return DevStatusEnum.InProgress; }
        }

        public override ItemXmlModeEnum DtdXmlMode
        {
            get { return ItemXmlModeEnum.Container; }
        }

        /// <summary>
        /// Each list property builds a new list on every read, so a caller that changes the
        /// returned list does not affect later reads.
        /// </summary>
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

                l_xParentLst.Add("SIGNLIST");

                return l_xParentLst;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> l_xChildsLst = new List<string>();

                l_xChildsLst.Add("SIGNDATA");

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

        public SIGNDATA SignData
        {
            get { return m_SignData; }
        }

        /// <summary>
        /// Reads and writes the height of the signature's SignName. While there is no SIGNDATA,
        /// reads give 0 and writes are dropped.
        /// </summary>
        public int HeightMax
        {
            get
            {
                if (m_SignData != null)
                    return SignData.SignName.Height;
                return 0;
            }
            set { if (m_SignData != null) SignData.SignName.Height = value; }
        }
        #endregion

        #region "Constructors"
        public CHECKBY(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
            {
                return;
            }

            // Init
            m_SignData = new SIGNDATA(p_SourceNode.SelectSingleNode("SIGNDATA"), this);
        }
        #endregion

        #region "Methods"
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // Kept so the border cell can start at the original top once the height of the content
            // is known.
            int l_start = i_Top;

            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            p_Top += StylesManager.SpaceBefore;

            string l_head = "CHECKED BY:";
            if (MRO_CONTEXT.CurrentAJCP_DU.isSewc)
                l_head = "APPROVED BY:";


            // With left 100 and width 500, the header and signature draw at left 120 with width
            // 460.
            p_Top = AddRow(StyleEnum.Bold, l_head, p_Top, p_Left + 20, p_Width - 40, 0).Bottom;

            p_Top = m_SignData.Perform(p_Top, p_Left + 20, p_Width - 40);

            
            StyleEnum l_boxStyleEnum = StyleEnum.Cell_Top_Bottom_Right;
            if (MRO_CONTEXT.CurrentAJCP_DU.isSewc) l_boxStyleEnum = StyleEnum.Cell_Top_Bottom_Left;
            // Drawn last, from the saved start, with the height of everything drawn above: a start
            // of 50 and an end of 130 give a cell of height 80.
            AddRow(l_boxStyleEnum, " ", l_start, p_Left, p_Width, -1).Height = p_Top - l_start;

            return p_Top;
        }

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
