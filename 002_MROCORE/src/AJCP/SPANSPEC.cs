/*
 * Describes a span specification inside TABGROUP or TGROUP whose content is handled by its parent,
 * as its ProcessedByParent mode declares. It defines no layout methods, so the base class's
 * Perform and PDFPerform apply unchanged. Its constructor does nothing beyond base construction
 * and skips the validity check that sibling element classes make.
 */
using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class SPANSPEC : AJCP_ELEMENT
    {
        #region ELEMENT CHARACTERIZATION

        public override string ProcessedBy
        {
            get { return "DD"; }
        }

        public override DevStatusEnum DevStatus
        {
            get { return DevStatusEnum.Done; }
        }
        public override ItemXmlModeEnum DtdXmlMode
        {
            // ProcessedByParent marks this node as one that its table parent handles, not one laid
            // out on its own.
            get { return ItemXmlModeEnum.ProcessedByParent; }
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
                // Lists the two table containers this element may sit in.
                strOutList.Add("TABGROUP");
                strOutList.Add("TGROUP");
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
        public SPANSPEC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {

        }
    }
}
