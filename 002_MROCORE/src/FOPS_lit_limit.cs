/*
 * Renders one literal limit line in the style chosen by its parent limit. The five-argument
 * Perform stores that style and the ecam flag, then calls the override. The override joins the
 * child nodes into one string, upper-cases it for ecam display, and adds it as a single text row.
 */
using System.Collections.Generic;
using System.Xml;


namespace MRO.CORE
{
    public class FOPS_lit_limit : FOPS_ELEMENT
    {
        /// <summary>
        /// Only the five-argument Perform sets these. A direct call to the override keeps the null
        /// style and the false flag.
        /// </summary>
        private FOPS_Style m_ParentStyle = null;
        private bool m_Ecam = false;

        public FOPS_lit_limit(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            if (!p_isValid) { return; }

            p_ProcessedBy = "CT"; 
            p_isReady = true;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "MIXED";
            p_ParentLayouts = new List<string> { "cdlitem", "abnormalproc", "emergencyproc", "normalproc", "performance", "summaryitem", "limitation", "opsproc" };
            p_ParentElements = new List<string> { "limit" };
            p_ChildsList = new List<string> { "#TEXT", "abb", "measure", "f_phase", "tech_label", "emph" };
            p_Text = "";
        }

        public int Perform(int i_Top, int i_Left, int i_Width, FOPS_Style i_Style, bool i_ecam = false)
        {
            m_Ecam = i_ecam;
            m_ParentStyle = i_Style;
            return Perform(i_Top, i_Left, i_Width);
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }
            foreach (XmlNode node in p_SourceNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "#whitespace":
                    // Trailing spaces are dropped and one space is inserted, so "MAX" then "250"
                    // become "MAX 250". The leading space this leaves on the first piece is
                    // removed by Trim when the row is added.
                    case "#text": p_Text = p_Text.TrimEnd() + " " + GetInnerText(node); break;
                    case "emph":
                        // When the text so far ends in \e, a space is added before the emphasised
                        // text is appended.
                        if (p_Text.EndsWith("\\e")) { p_Text += " "; }
                        p_Text += GetElementFromNode(node).Text;
                        break;
                    default: p_Text += GetElementFromNode(node).Text; break;
                }
            }
            if (m_Ecam)
            {
                // ToUpperInvariant turns \e into \E, and Replace restores the lower-case form.
                p_Text = p_Text.ToUpperInvariant().Replace("\\E", "\\e");
            }
            p_Top = Recordsets.RecordsetText.FOPS_AddRow(m_ParentStyle, p_Text.Trim(), p_Top, p_Left, p_Width, 0).Bottom;
            return p_Top;
        }
    }
}
