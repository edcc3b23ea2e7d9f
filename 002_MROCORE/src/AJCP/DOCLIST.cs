/*
 * Lays out a list of referenced documents as stacked rows. An empty list gives a single "None"
 * row. Otherwise the list's heading is rendered first, followed by one row for each DOCDATA child
 * in document order. Each step starts at the Bottom of the one before, and the final bottom is
 * returned to the caller.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class DOCLIST : AJCP_ELEMENT
    {
        public override string ProcessedBy
        {
            get
            {
                return "DD";
            }
        }

        public override DevStatusEnum DevStatus
        {
            get
            {
                return DevStatusEnum.Done;
            }
        }

        public override ItemXmlModeEnum DtdXmlMode
        {
            get
            {
                return ItemXmlModeEnum.Container;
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
                _return.Add("SUMMARY");
                return _return;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> _return = new List<string>();
                // ISEMPTY is the explicit empty marker that Perform checks before it renders
                // anything else.
                _return.Add("CHGDESC");
                _return.Add("DOCDATA");
                _return.Add("ISEMPTY");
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

        public DOCLIST(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // ChildNodes counts nodes of every kind, so the count test only catches an element
            // with no children at all. Any ISEMPTY child makes the list show "None" regardless of
            // its other children.
            if ((p_SourceNode.SelectSingleNode("ISEMPTY") != null) || (p_SourceNode.ChildNodes.Count == 0))
            {
                // ISEMPTY or no content: display "None" in cell.
                p_Top = AddRow(StyleEnum.Default, "None", p_Top, p_Left, p_Width, 0).Bottom;
                return p_Top;
            }

            // SelectSingleNode returns the first DOCHGLT child, so only one heading is rendered.
            DOCHGLT _DOCHGLT = new DOCHGLT(p_SourceNode.SelectSingleNode("DOCHGLT"), this);

            p_Top = _DOCHGLT.Perform(p_Top, p_Left, p_Width);

            // SelectNodes returns the entries in document order, and the rows follow that order.
            XmlNodeList _DOCDATAList = p_SourceNode.SelectNodes("DOCDATA");
            foreach (XmlNode _DOCDATANode in _DOCDATAList)
            {
                DOCDATA _DOCDATA = new DOCDATA(_DOCDATANode, this);
                // Each entry becomes one default-style row holding its plain text. For example,
                // three entries starting at top 100, each 12 high, would end at 136.
                p_Top = AddRow(StyleEnum.Default, _DOCDATA.Text, p_Top, p_Left, i_Width, 0).Bottom;
            }

            return p_Top;
        }
    }
}
