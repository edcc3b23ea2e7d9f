/*
 * Lays out the heading of a document reference list. DOCLIST creates one instance for its first
 * DOCHGLT child and calls Perform before it lists the entries. Perform returns the incoming top if
 * InitDisplay fails, or else the bottom reached by PerformTextGroup.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Document reference heading.
    /// </summary>
    public class DOCHGLT : AJCP_ELEMENT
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
                // DOCLIST is the declared parent and is also the caller that creates and renders
                // this heading.
                _return.Add("DOCLIST");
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

        public DOCHGLT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // The returned value becomes DOCLIST's p_Top, so the document rows begin directly
            // below the heading.
            return PerformTextGroup();
        }
    }
}
