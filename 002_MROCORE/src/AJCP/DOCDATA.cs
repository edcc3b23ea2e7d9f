/*
 * Holds one document entry of a DOCLIST as plain text. Its constructor fills p_Text from the
 * node's inner text. It has no Perform of its own: DOCLIST builds each instance and reads its
 * Text, adding one row per entry.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class DOCDATA : AJCP_ELEMENT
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
                _return.Add("DOCLIST");
                return _return;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> _return = new List<string>();
                // Only character data is allowed, which matches the TextOnly mode.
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

        public DOCDATA(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            // When the base constructor marks the node invalid, text extraction is skipped.
            if (!p_isValid)
            {
                return;
            }
            // The text is taken once, at construction, so later changes to the XML node are not
            // seen through Text.
            p_Text = GetInnerText(p_SourceNode);
        }
    }
}
