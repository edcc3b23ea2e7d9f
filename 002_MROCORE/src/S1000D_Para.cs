/*
 * Lays out a paragraph node and flattens inline XML into text. Perform walks the children in
 * document order and appends inline text to a buffer. When a list or footnote child appears, the
 * buffered text is first written as one row and the block is then performed below it, so text and
 * blocks keep their order. GetText and GetNodeText call each other: known inline elements become
 * their element's Text, and any other element is recursed into for its children's text. The
 * shorter constructors chain to the five-argument one with level 1 and the Default style.
 */
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// A paragraph: its text and inline elements (references become links of the data module) are
    /// written as rows in its style; lists and footnotes inside it are laid out below the text
    /// before them.
    /// </summary>
    public class S1000D_Para : S1000D_ELEMENT
    {
        /// <summary>
        /// Style of every row WriteText adds for this paragraph; the constructor sets it once.
        /// </summary>
        private S1000D_StyleEnum m_Style = S1000D_StyleEnum.Default;

        /// <summary>
        /// Text put before the paragraph's own text, e.g. the label of a footnote.
        /// </summary>
        public string TextBefore = "";

        public S1000D_Para(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : this(i_Node, i_DMContext, i_ParentApplicability, 1, S1000D_StyleEnum.Default)
        {
        }

        public S1000D_Para(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, int i_Level)
            : this(i_Node, i_DMContext, i_ParentApplicability, i_Level, S1000D_StyleEnum.Default)
        {
        }

        /// <summary>
        /// Nested lists built in Perform receive this same level, not one deeper.
        /// </summary>
        public S1000D_Para(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, int i_Level, S1000D_StyleEnum i_Style)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            p_Level = i_Level;
            m_Style = i_Style;
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay refuses, nothing is written and the caller's top comes back
            // unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            // Seeding the buffer with TextBefore puts a label in the same row as the first text.
            // If the first child is a list or footnote, the label is written as a row of its own
            // before that block.
            string l_Text = TextBefore;
            foreach (XmlNode l_Child in p_SourceNode.ChildNodes)
            {
                // Stays null for inline children; a non-null value marks a block that ends the
                // current row.
                S1000D_ELEMENT l_Block = null;
                switch (l_Child.Name)
                {
                    case "randomList":
                        l_Block = new S1000D_RandomList(l_Child, p_DMContext, p_Applicability, p_Level);
                        break;
                    case "sequentialList":
                        l_Block = new S1000D_SequentialList(l_Child, p_DMContext, p_Applicability, p_Level);
                        break;
                    case "definitionList":
                        l_Block = new S1000D_DefinitionList(l_Child, p_DMContext, p_Applicability, p_Level);
                        break;
                    case "footnote":
                        // Footnotes, unlike lists, take no level.
                        l_Block = new S1000D_FootNote(l_Child, p_DMContext, p_Applicability);
                        break;
                    default:
                        l_Text += GetNodeText(l_Child, p_DMContext);
                        break;
                }
                if (l_Block != null)
                {
                    // The buffered text goes out before the block so order is kept, and clearing
                    // it stops it being written twice. Example: children "A", a randomList and "B"
                    // give a row "A", the list below it, then a row "B".
                    p_Top = WriteText(l_Text);
                    l_Text = "";
                    p_Top = l_Block.Perform(p_Top, p_Left, p_Width);
                }
            }
            // Writes whatever followed the last block; whitespace alone adds nothing.
            p_Top = WriteText(l_Text);
            PerformChangeMark();
            return p_Top;
        }

        private int WriteText(string i_Text)
        {
            // Blank text adds no row and returns the current top, so an empty run between blocks
            // leaves no gap.
            if (i_Text.Trim() == "") { return p_Top; }
            // The row's bottom becomes the next top; no extra spacing is added here.
            return Recordsets.RecordsetText.S1000D_AddRow(m_Style, i_Text.Trim(), p_Top, p_Left, p_Width).Bottom;
        }

        /// <summary>
        /// Text of a node's children: plain text with line breaks as spaces, and the text or link
        /// caption of each inline element.
        /// </summary>
        public static string GetText(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            string l_Text = "";
            if (i_Node == null) { return l_Text; }
            foreach (XmlNode l_Child in i_Node.ChildNodes)
            {
                // Each child contributes through GetNodeText, which comes back here for unlisted
                // elements, so the recursion depth follows the XML nesting.
                l_Text += GetNodeText(l_Child, i_DMContext);
            }
            return l_Text;
        }

        private static string GetNodeText(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            switch (i_Node.Name)
            {
                case "#text":
                case "#whitespace":
                case "#significant-whitespace":
                    // CRLF is replaced before LF so that a Windows line break becomes one space
                    // rather than a carriage return plus a space: "a\r\nb" gives "a b".
                    return i_Node.InnerText.Replace("\r\n", " ").Replace("\n", " ");
                case "#comment":
                // Comments and index flags add no text.
                case "indexFlag":
                    return "";
                case "emphasis":
                    return new S1000D_Emphasis(i_Node, i_DMContext).Text;
                case "acronym":
                    return new S1000D_Acronym(i_Node, i_DMContext).Text;
                case "acronymTerm":
                    return new S1000D_AcronymTerm(i_Node, i_DMContext).Text;
                case "dmRef":
                    return new S1000D_DmRef(i_Node, i_DMContext, true).Text;
                case "internalRef":
                    return new S1000D_InternalRef(i_Node, i_DMContext).Text;
                case "externalPubRef":
                    return new S1000D_ExternalPubRef(i_Node, i_DMContext).Text;
                case "subScript":
                    return new S1000D_SubScript(i_Node).Text;
                case "superScript":
                    return new S1000D_SuperScript(i_Node).Text;
                case "changeInline":
                    return new S1000D_ChangeInline(i_Node, i_DMContext).Text;
                case "footnoteRef":
                    return new S1000D_FootNoteRef(i_Node, i_DMContext).Text;
                case "symbol":
                    return new S1000D_Symbol(i_Node, i_DMContext).Text;
                case "verbatimText":
                    return new S1000D_VerbatimText(i_Node, i_DMContext).Text;
                case "quantity":
                    return new S1000D_Quantity(i_Node).Text;
                case "controlIndicatorRef":
                    return new S1000D_ControlIndicatorRef(i_Node, i_DMContext).Text;
                case "circuitBreakerRef":
                    return new S1000D_CircuitBreakerRef(i_Node, i_DMContext).Text;
                case "zoneRef":
                    return new S1000D_ZoneRef(i_Node, i_DMContext).Text;
                case "accessPointRef":
                    return new S1000D_AccesPointRef(i_Node, i_DMContext).Text;
                case "partRef":
                    return new S1000D_PartRef(i_Node, i_DMContext).Text;
                // Any element not listed is transparent: its children's text is used, so an
                // unknown wrapper doesn't hide its content.
                default:
                    return GetText(i_Node, i_DMContext);
            }
        }
    }
}
