/*
 * Lays out the heading part of a description. DESC selects it with DESCCNT and renders both in
 * document order. Perform returns the given top unchanged if InitDisplay fails and otherwise
 * passes the work to PerformTextGroup. The allowed children are the same as DESCCNT's, so the two
 * are laid out the same way and differ only in their role.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Description heading.
    /// </summary>
    public class DESCHGLT : AJCP_ELEMENT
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
                // Container mode: the element holds child elements rather than free text.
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
                // DESC is the only listed parent. A heading found elsewhere is outside this
                // element's declared schema.
                _return.Add("DESC");
                return _return;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> _return = new List<string>();
                _return.Add("PARA");
                _return.Add("TABDAT");
                _return.Add("TABLE");
                _return.Add("UNLIST");
                _return.Add("NUMLIST");
                _return.Add("WARNING");
                _return.Add("CAUTION");
                _return.Add("NOTE");
                _return.Add("LIST1");
                _return.Add("GRAPHIC");
                _return.Add("ADDRESS");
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

        public DESCHGLT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // The value returned is the bottom of the rendered group, which DESC uses as the top
            // of the next child.
            return PerformTextGroup();
        }
    }
}
