/*
 * Draws a performance line on one line: a left-aligned label, a dotted leader, and a right-aligned
 * value. The leader is sized to fill the gap between the measured label and value rows. Label and
 * value texts come from the perf and value children, read through GetElementFromNode and cast to
 * those element types. All three rows are created first, then adjusted, then added to the text
 * recordset in label, leader, value order.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_perf_value : FOPS_ELEMENT
    {
        private bool m_Ecam;
        /// <summary>
        /// Replaced by the style passed to Perform; this copy of the default style only holds until
        /// then.
        /// </summary>
        FOPS_Style m_ParentStyle = new FOPS_Style(FOPS_StylesManager.Styles[FOPS_StyleEnum.Default]);

        public FOPS_perf_value(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;
            p_ProcessedBy = "CT";
            p_isReady = true;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";

            p_ParentLayouts = new List<string> { "normalproc", "abnormalproc", "performance", "summaryitem", "limitation", "opsproc" };
            p_ParentElements = new List<string> { "limit", "workex_item" };
            p_ChildsList = new List<string> { "perf", "value" };

        }




        /// <summary>
        /// The enum overload resolves its style through FOPS_StylesManager and calls this one with
        /// the ECAM flag off.
        /// </summary>
        public int Perform(int i_Top, int i_Left, int i_Width, FOPS_Style i_Style, bool i_ecam = false)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            m_Ecam = i_ecam;
            m_ParentStyle = i_Style;

            FOPS_Style PerfStyle = new FOPS_Style(m_ParentStyle);
            PerfStyle.TextAlign = FOPS_HTextAlign.Left;

            FOPS_Style ValStyle = new FOPS_Style(m_ParentStyle);
            ValStyle.TextAlign = FOPS_HTextAlign.Right;

            FOPS_Style DotStyle = new FOPS_Style(FOPS_StylesManager.Styles[FOPS_StyleEnum.Row_dot]);
            DotStyle.Forecolor = m_ParentStyle.Forecolor;
            DotStyle.BackColor = m_ParentStyle.Forecolor;


            string l_ValPerf = ((FOPS_perf)GetElementFromNode(p_SourceNode.SelectSingleNode("perf"))).Text;
            if (m_Ecam)
            {
                // ECAM text is upper-cased, and the "\e" sequence is then restored to lower case
                // so upper-casing does not alter it.
                l_ValPerf = l_ValPerf.ToUpperInvariant().Replace("\\E", "\\e");
            }

            ROW_Text row_PerfLabel = Recordsets.RecordsetText.FOPS_CreateRow(PerfStyle, l_ValPerf, p_Top, p_Left, p_Width);

            string l_ValValue = ((FOPS_value)GetElementFromNode(p_SourceNode.SelectSingleNode("value"))).Text;
            if (m_Ecam)
            {
                l_ValValue = l_ValValue.ToUpperInvariant().Replace("\\E", "\\e");
            }

            int l_TempLeft = p_Left + row_PerfLabel.Width;
            ROW_Text row_PerfValue = Recordsets.RecordsetText.FOPS_CreateRow(ValStyle, l_ValValue, p_Top, l_TempLeft, p_Width);

            int l_DotLeft = p_Left + row_PerfLabel.Width;
            // Example: left 10, width 200, label width 60 and value width 40 give a leader from 70
            // that spans 100 units and ends where the value starts. The value row is later widened
            // to 140, covering 70 to 210.
            int l_DotWidth = p_Left + p_Width - l_DotLeft - row_PerfValue.Width;

            ROW_Text row_Dots = Recordsets.RecordsetText.FOPS_CreateRow(DotStyle, "", p_Top, l_DotLeft, l_DotWidth, 1);

            row_Dots.Width = l_DotWidth;
            row_Dots.Height = 3;
            // The 3-unit-high leader sits on the label's bottom edge.
            row_Dots.Top = row_PerfLabel.Bottom - row_Dots.Height;
            Recordsets.RecordsetText.FOPS_AddRow(row_PerfLabel);
            Recordsets.RecordsetText.FOPS_AddRow(row_Dots);
            // The value row stretches to the right edge, so right alignment puts the value flush
            // with it.
            row_PerfValue.Width = p_Left + p_Width - l_DotLeft;
            Recordsets.RecordsetText.FOPS_AddRow(row_PerfValue);

            // The next top is the lower of the two bottoms, so a taller value or label is never
            // overlapped.
            if (row_PerfLabel.Bottom > row_PerfValue.Bottom)
            {
                p_Top = row_PerfLabel.Bottom;
            }
            else
            {
                p_Top = row_PerfValue.Bottom;
            }

            return p_Top;
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            return Perform(i_Top, i_Left, i_Width, FOPS_StylesManager.Styles[i_Style]);
        }
    }
}
