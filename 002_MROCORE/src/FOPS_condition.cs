/*
 * Draws a condition block: an intro or introblock heading, then procedure bodies, then an optional
 * "END OF PROC" line. A bullet sits in the left margin, with a vertical rule running down the
 * block and a short horizontal tick at its foot. Perform indents the content by half the context
 * indent and picks a bullet glyph from the parent element and the type attribute. Its colours come
 * from GetEcamStyle, which also sets the m_Ecam flag handed to the intro renderers. The margin
 * decorations are added last because the rule's height is only known once all content has been
 * laid out.
 */
using System.Xml;
using System.Collections.Generic;
using static MRO.CORE.Recordsets;

using PELTAFEN.CORE;
namespace MRO.CORE
{
	public class FOPS_condition : FOPS_ELEMENT
    {
        /// <summary>
        /// Recomputed by GetEcamStyle on each Perform from the ecam attribute, then passed to the
        /// intro and introblock renderers.
        /// </summary>
        private bool m_Ecam;

        private string m_Bullet = "▼";
        public FOPS_condition(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            // These are assigned before the validity check, so an invalid node still carries them.
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid)
            {
                return;
            }

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string> { "normalproc", "cdlitem", "abnormalproc", "emergencyproc", "opsproc" };
            this.p_ParentElements = new List<string> { "procbody", "ex_conditions", "dispproc", "relevant_sub_proc", "noteproc" };
            this.p_ChildsList = new List<string> { "intro", "procbody", "introblock", "endofproc", "procdesc" };
        }
        public override int Perform(int i_Top, int i_Left,  int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            // GetEcamStyle must run before the intro is drawn, because it sets m_Ecam as a side
            // effect.
            FOPS_Style l_Style = GetEcamStyle(i_Style);
            string l_Direct = "false";
            if (p_SourceNode.Attributes["direct"] != null)
            {
                l_Direct = ((XmlNode)p_SourceNode.Attributes["direct"]).Value;
            }
            int l_OriginTop;
            // Conditions under ex-conditions or ex-summary-conditions get the outlined triangles,
            // all others the filled ones. A type of "alinfo", compared case-insensitively, selects
            // the right-pointing glyph in either group.
            if (p_SourceNode.ParentNode.Name == "ex-conditions" || p_SourceNode.ParentNode.Name == "ex-summary-conditions")
            {
                if (this.GetAttribute("type", "").ToLower() == "alinfo")
                    m_Bullet = "▷";
                else
                    m_Bullet = "▽";
            }
            else if (this.GetAttribute("type", "").ToLower() == "alinfo")
                m_Bullet = "▶";
            else
                m_Bullet = "▼";

            // l_OriginTop records where the block starts, so the margin bullet and vertical rule
            // can be anchored there after the content is drawn.
            l_OriginTop = p_Top + FOPS_StylesManager.SpaceBefore;
            p_Top = l_OriginTop;

            // Content moves right and narrows by half the indent, leaving that strip for the
            // bullet, which is drawn later at i_Left with width Indent/2. With Indent 40, content
            // shifts 20 right and loses 20 of width.
            p_Left = p_Left + p_DUContext.Indent / 2;
            p_Width = p_Width - p_DUContext.Indent / 2;
            // Without direct="true", the intro gets its own line and the content starts beneath
            // it, after an extra SpaceAfter.
            if (l_Direct != "true")
            {
                if (p_SourceNode.SelectSingleNode("introblock") != null)
                    p_Top = (new FOPS_introblock(p_SourceNode.SelectSingleNode("introblock"), p_DUContext).Perform(p_Top, p_Left, p_Width, l_Style, m_Ecam));
                else
                    p_Top = (new FOPS_intro(p_SourceNode.SelectSingleNode("intro"), p_DUContext).Perform(p_Top, p_Left, p_Width, l_Style, m_Ecam));
                p_Top += FOPS_StylesManager.SpaceAfter;
            }
            else
            {
                // In direct mode the intro's returned bottom is discarded, so the following
                // content starts on the same line.
                if (p_SourceNode.SelectSingleNode("introblock") != null)
                    new FOPS_introblock(p_SourceNode.SelectSingleNode("introblock"), p_DUContext).Perform(p_Top, p_Left, p_Width, l_Style, m_Ecam);
                else
                    new FOPS_intro(p_SourceNode.SelectSingleNode("intro"), p_DUContext).Perform(p_Top, p_Left, p_Width, l_Style, m_Ecam);
                // Content resumes to the right of the last row the intro added, after a gap of a
                // tenth of the indent. If that row ends at 200 with width 120 and Indent is 40,
                // content starts at 204 and the width shrinks by 124.
                p_Left = RecordsetText.LastRow.Right + p_DUContext.Indent / 10;
                p_Width = p_Width - RecordsetText.LastRow.Width - p_DUContext.Indent / 10;
            }

            // Only procbody, summary-body and procdesc children are rendered in this loop. intro,
            // introblock and endofproc are handled elsewhere in Perform, and any other child name
            // is skipped.
            foreach (XmlNode l_Noden in p_SourceNode.ChildNodes)
            {
                switch (l_Noden.Name)
                {
                    case "procbody":
                        p_Top = (new FOPS_procbody(l_Noden, p_DUContext)).Perform(p_Top, p_Left, p_Width, i_Style);
                        break;
                    case "summary-body":
                        p_Top = (new FOPS_summary_body(l_Noden, p_DUContext)).Perform(p_Top, p_Left, p_Width, i_Style);
                        break;
                    case "procdesc":
                        p_Top = (new FOPS_procdesc(l_Noden, p_DUContext)).Perform(p_Top, p_Left, p_Width, i_Style);
                        break;
                }
            }
            // Only the presence of an endofproc child is tested; its content is never read, and a
            // fixed label is written in the condition's style.
            if (p_SourceNode.SelectSingleNode("endofproc") != null)
            {
                p_Top += FOPS_StylesManager.SpaceBefore;
                p_Top = RecordsetText.FOPS_AddRow(l_Style, "END OF PROC", p_Top, p_Left, p_Width, 0).Bottom;
                p_Top += FOPS_StylesManager.SpaceAfter;
            }

            // The bullet is placed at l_OriginTop in the margin strip starting at i_Left, half an
            // indent wide. Its bottom is where the vertical rule begins.
            int l_Top = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, m_Bullet, l_OriginTop, i_Left, p_DUContext.Indent / 2, 1).Bottom;
            // The rule's x position is half the bullet row's width to the right of i_Left.
            int l_Left = i_Left + RecordsetText.LastRow.Width / 2;
            ROW_Text l_Row = RecordsetText.FOPS_CreateRow(FOPS_StyleEnum.SeparatorLine, "", l_Top, l_Left, 1, 1);
            // The height is the full content span measured from l_OriginTop, but the rule starts
            // at the bullet's bottom. Its foot therefore lies below p_Top by the distance from
            // l_OriginTop to the bullet's bottom.
            l_Row.Height = p_Top - l_OriginTop;
            l_Row.Width = 1;
            RecordsetText.FOPS_AddRow(l_Row);
            l_Top = l_Row.Bottom;

            // A tick a quarter-indent long and one unit high closes the rule. The returned top is
            // measured from this tick, not from p_Top.
            ROW_Text l_Row2 = RecordsetText.FOPS_CreateRow(FOPS_StyleEnum.SeparatorLine, "", l_Top, l_Left, p_DUContext.Indent / 4, 1);
            l_Row2.Height = 1;
            l_Row2.Width = p_DUContext.Indent / 4;
            RecordsetText.FOPS_AddRow(l_Row2);
            l_Top = l_Row2.Bottom;
            return l_Top + FOPS_StylesManager.SpaceAfter;
        }

        /// <summary>
        /// Starts from a new FOPS_Style built from the registered style for i_style, and resets
        /// m_Ecam to false on every call.
        /// </summary>
        private FOPS_Style GetEcamStyle(FOPS_StyleEnum i_style)
        {
            FOPS_Style l_Style = new FOPS_Style(FOPS_StylesManager.Styles[i_style]);
            m_Ecam = false;
            // ecam="false" returns the base style untouched. Any other value, including the empty
            // default for an absent attribute, still applies the ecamimportance colours below, but
            // only "true" sets m_Ecam.
            if (this.GetAttribute("ecam", "") == "false") return l_Style;

            if (this.GetAttribute("ecam", "") == "true")
                m_Ecam = true;
            // Each known ecamimportance code assigns a fixed foreground colour string. W and BK
            // also set a background colour and BackGroundType 1. An empty or unknown code keeps
            // the base style's colours.
            switch (GetAttribute("ecamimportance", ""))
            {
                case "A":
                    l_Style.Forecolor = "252179034";
                    break;
                case "C":
                    l_Style.Forecolor = "058222230";
                    break;
                case "M":
                    l_Style.Forecolor = "255051204";
                    break;
                case "G":
                    l_Style.Forecolor = "000255000";
                    break;
                case "R":
                    l_Style.Forecolor = "255000000";
                    break;
                case "W":
                    l_Style.Forecolor = "255255255";
                    l_Style.BackColor = "166166166";
                    l_Style.BackGroundType = 1;
                    break;
                case "BK":
                    l_Style.Forecolor = "000000000";
                    l_Style.BackColor = "204204204";
                    l_Style.BackGroundType = 1;
                    break;
                case "GY":
                    l_Style.Forecolor = "153153153";
                    break;
                case "Y":
                    l_Style.Forecolor = "255225000";
                    break;
                case "BU":
                    l_Style.Forecolor = "000000255";
                    break;
            }
            return l_Style;
        }
    }
}
