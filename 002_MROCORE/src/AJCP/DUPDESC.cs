/*
 * Holds a duplicate-row description as a single line of text in which line breaks are written as
 * the two characters backslash and n. The constructor gathers the node's inner text and turns
 * every line-break form, including the **CR** token, into that escape. Perform checks InitDisplay
 * and otherwise leaves rendering to the base class.
 */
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.AJCP.AJCP_ELEMENT;
namespace MRO.CORE.AJCP
{
    public class DUPDESC : AJCP_ELEMENT
    {
        /// <summary>
        /// This control character is a temporary marker. Every break form becomes this marker
        /// first, then the marker becomes the escape, so each break yields exactly one escape.
        /// </summary>
        private const char DUPDESC_CR = (char)2;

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
                _return.Add("DUPROW");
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

        public DUPDESC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
            {
                return;
            }

            // InnerText joins the text of all descendant nodes. An empty result skips the
            // normalisation below.
            p_Text = p_SourceNode.InnerText;
            if (p_Text != "")
            {
                // The two-character pairs are replaced before single \n and \r. Otherwise a CRLF
                // would become two markers, turning "A\r\nB" into two escapes instead of one.
                p_Text = p_Text.Replace("\r\n", DUPDESC_CR.ToString());
                p_Text = p_Text.Replace("\n\r", DUPDESC_CR.ToString());
                p_Text = p_Text.Replace("\n", DUPDESC_CR.ToString());
                p_Text = p_Text.Replace("\r", DUPDESC_CR.ToString());
                p_Text = p_Text.Replace("**CR**", DUPDESC_CR.ToString());
                // The verbatim string @"\n" is a backslash followed by n, not a newline. Trim runs
                // after this replacement, so a break at either end remains as the literal escape,
                // and only ordinary whitespace around the text is removed.
                p_Text = p_Text.Replace(DUPDESC_CR.ToString(), @"\n").Trim();
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            return base.Perform(i_Top, i_Left, i_Width);
        }
    }
}
