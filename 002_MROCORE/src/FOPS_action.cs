/*
 * Lays out one action element as a vertical stack of its command, cr-action, comment and land
 * children. The running top passes from each child's Perform into the next. Perform chooses a
 * display style, which may be coloured through the ecam attributes, and draws an optional crm-cc
 * row and transit marker. It then records the action's box (top, left, width, height) and its
 * memory flag. Those values exist only after Perform has run, so the static DrawBorders must be
 * called after Perform on each action in its list. DrawBorders then frames each run of consecutive
 * memory actions with one bordered row.
 */
using TALLEDOR.WRTL;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_action : FOPS_ELEMENT
    {
        /// <summary>
        /// Set again on each Perform from the memory attribute. Only the exact value "true" turns
        /// it on. DrawBorders reads it to group actions.
        /// </summary>
        private bool m_Memory = false;
        public bool Memory
        {
            get { return m_Memory; }
        }

        /// <summary>
        /// Top, Left, Width and Height hold the action's box as recorded by Perform. Left and Width
        /// are taken before any transit-marker shift.
        /// </summary>
        private int m_Top = 0;
        public int Top
        {
            get { return m_Top; }
        }

        private int m_Left = 0;
        public int Left
        {
            get { return m_Left; }
        }

        private int m_Height = 0;
        public int Height
        {
            get { return m_Height; }
        }

        private int m_Width = 0;
        public int Width
        {
            get { return m_Width; }
        }

        /// <summary>
        /// Reset and set by GetEcamStyle, then passed to command and cr-action children.
        /// </summary>
        private bool m_Ecam = false;        

        /// <summary>
        /// The layout and parent/child rules are set only for a valid node. An invalid one keeps
        /// the base values and is not marked ready.
        /// </summary>
        public FOPS_action(System.Xml.XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (p_isValid)
            {
                p_ProcessedBy = "CT";
                p_isReady = true;

                p_RefLayout = "TRANSVERSE";
                p_XmlMode = "CONTAINER";

                p_ParentLayouts = new System.Collections.Generic.List<string> { "functionrecoveryproc", "abnormalproc", "normalproc", "cdlitem", "emergencyproc", "summaryitem", "procsynthesis", "opsproc" };
                p_ParentElements = new System.Collections.Generic.List<string> { "resp_content", "procbody", "action_block", "summary_body", "entry", "relevant_sub_proc", "cautionproc", "noteproc" };
                p_ChildsList = new System.Collections.Generic.List<string> { "command", "cr_action", "comment", "land" };
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // When display setup fails, nothing is drawn and the recorded box and memory flag keep
            // their earlier values. Those are zero and false if Perform never ran.
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            FOPS_Style l_style = GetEcamStyle(i_Style);

            if (GetAttribute("memory", "") == "true")
            {
                m_Memory = true;
            }
            else
            {
                m_Memory = false;
            }

            m_Top = p_Top;
            m_Left = p_Left;
            m_Width = p_Width;
            m_Height = 0;

            string l_text = "";

            // A transit action draws a "*" marker in front of its command and cr-action rows. The
            // marker's measured width moves p_Left right and shrinks p_Width by the same amount.
            // For example, left 100 and width 400 with an 8-unit marker give 108 and 392 for those
            // children.
            if (GetAttribute("type", "") == "transit")
            {
                l_text = "*";

                var stringSize = TextSplitter.Split(l_text, l_style.FontStyle.ToString(), l_style.FontName, l_style.FontSize, p_Width, MRO_CONTEXT.DU_Print);

                p_Left += (int)stringSize.Width;
                p_Width -= (int)stringSize.Width;
            }

            // The crm-cc row uses the recorded top, left and width. Moving p_Top to that row's
            // bottom makes every child start below it, and the row counts toward Height.
            string l_text2 = GetAttribute("crm-cc", "");
            if (l_text2 != "")
            {
                p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.CrmCC, l_text2, m_Top, m_Left, m_Width, 0).Bottom;
            }

            foreach (System.Xml.XmlNode l_Child in p_SourceNode.ChildNodes)
            {
                switch (l_Child.Name)
                {
                    case "command":
                        {
                            // l_text is empty unless the action is transit. The marker is then
                            // drawn at the unshifted left and at the current top of each command,
                            // so an action with two commands shows two markers.
                            if (l_text != "")
                            {
                                Recordsets.RecordsetText.FOPS_AddRow(l_style, l_text, p_Top, m_Left, m_Width);
                            }

                            p_Top = new FOPS_command(l_Child, p_DUContext).Perform(p_Top, p_Left, p_Width, l_style, m_Ecam);
                            break;
                        }
                    case "cr-action":
                        {
                            if (l_text != "")
                            {
                                Recordsets.RecordsetText.FOPS_AddRow(l_style, l_text, p_Top, m_Left, m_Width);
                            }

                            p_Top = new FOPS_cr_action(l_Child, p_DUContext).Perform(p_Top, p_Left, p_Width, l_style, m_Ecam);
                            break;
                        }

                    // Comment and land children get the unshifted left and width, so the transit
                    // indent does not apply to them, and they receive neither the style nor the
                    // ecam flag.
                    case "comment":
                        {
                            p_Top = new FOPS_comment(l_Child, p_DUContext).Perform(p_Top, m_Left, m_Width);
                            break;
                        }

                    case "land":
                        {
                            p_Top = new FOPS_land(l_Child, p_DUContext).Perform(p_Top, m_Left, m_Width);
                            break;
                        }
                }
            }

            // Height runs from the recorded top to the bottom of the last child. For example, top
            // 200 and final top 260 give 60. The half SpaceAfter gap added to the return value is
            // not part of Height.
            m_Height = p_Top - m_Top;
            return p_Top + (FOPS_StylesManager.SpaceAfter / 2);
        }

        /// <summary>
        /// Builds a new style from the registered entry for the requested style, then may change
        /// its colours. ecam="false" returns that style uncoloured. ecam="true" also sets m_Ecam.
        /// If the attribute is absent, m_Ecam stays false but the importance colour still applies.
        /// </summary>
        private FOPS_Style GetEcamStyle(FOPS_StyleEnum i_style)
        {
            FOPS_Style l_style = new FOPS_Style(FOPS_StylesManager.Styles[i_style]);

            m_Ecam = false;

            if (GetAttribute("ecam", "") == "false") { return l_style; }

            if (GetAttribute("ecam", "") == "true") { m_Ecam = true; }

            // Each importance code sets a foreground colour. W and BK also set a background colour
            // and background type 1. An unknown or empty code leaves the style's colours as they
            // are.
            switch (GetAttribute("ecamimportance", ""))
            {
                case "A": l_style.Forecolor = "252179034"; break;
                case "C": l_style.Forecolor = "058222230"; break;
                case "M": l_style.Forecolor = "255051204"; break;
                case "G": l_style.Forecolor = "000255000"; break;
                case "R": l_style.Forecolor = "255000000"; break;
                case "W":
                    {
                        l_style.Forecolor = "255255255";
                        l_style.BackColor = "166166166";
                        l_style.BackGroundType = 1;
                        break;
                    }
                case "BK":
                    {
                        l_style.Forecolor = "000000000";
                        l_style.BackColor = "204204204";
                        l_style.BackGroundType = 1;
                        break;
                    }
                case "GY": l_style.Forecolor = "153153153"; break;
                case "Y": l_style.Forecolor = "255225000"; break;
                case "BU": l_style.Forecolor = "000000255"; break;
            }

            return l_style;
        }

        /// <summary>
        /// Walks the actions in list order and groups consecutive memory actions into runs. Each
        /// run gets one empty Cell_Bold row, widened by 5 on every side. Example: a run of Top 100
        /// Height 20 and Top 130 Height 30 spans height 60, so its border has top 95 and height 70.
        /// The method returns the bottom of the last border added, or 0 when no action is a memory
        /// action.
        /// </summary>
        public static int DrawBorders(System.Collections.Generic.List<FOPS_action> i_actionlist, int i_ParentLeft, int i_ParentWidth)
        {
            int l_newTop = 0;

            int l_top = 0;
            int l_left = 0;
            int l_width = 0;
            int l_heigth = 0;

            bool l_startAdded = false;

            foreach (FOPS_action l_action in i_actionlist)
            {
                if (l_action.Memory)
                {
                    if (!l_startAdded)
                    {
                        l_top = l_action.Top;
                        l_left = l_action.Left;
                        l_width = l_action.Width;
                        l_heigth = l_action.Height;

                        l_startAdded = true;
                    }
                    else
                    {
                        // The height spans from the run's top to this action's bottom; each run
                        // takes its left and width from its first action.
                        l_heigth = l_action.Top + l_action.Height - l_top;
                    }
                }
                else
                {
                    if (l_startAdded)
                    {
                        // A non-memory action ends the current run, so its border is emitted
                        // before the state is cleared.
                        ROW_Text l_border = Recordsets.RecordsetText.FOPS_CreateRow(FOPS_StyleEnum.Cell_Bold, "", l_top, l_left, l_width);

                        l_border.Top = l_top - 5;
                        l_border.Left = l_left - 5;
                        l_border.Height = l_heigth + 10;
                        l_border.Width = l_width + 10;

                        // If the padded border passes the parent's right edge, its width becomes
                        // the parent width. Its left stays 5 units outside the run.
                        if (l_border.Right > i_ParentLeft + i_ParentWidth) { l_border.Width = i_ParentWidth; }

                        l_newTop = Recordsets.RecordsetText.FOPS_AddRow(l_border).Bottom;

                        l_startAdded = false;

                        // Clearing the values lets the next memory action start a fresh run with
                        // its own top, left and width.
                        l_top = 0;
                        l_left = 0;
                        l_width = 0;
                        l_heigth = 0;
                    }
                }
            }

            // A run that reaches the end of the list has no following non-memory action to close
            // it, so it is emitted here.
            if (l_startAdded)
            {
                ROW_Text l_border = Recordsets.RecordsetText.FOPS_CreateRow(FOPS_StyleEnum.Cell_Bold, "", l_top, l_left, l_width);

                l_border.Top = l_top - 5;
                l_border.Left = l_left - 5;
                l_border.Height = l_heigth + 10;
                l_border.Width = l_width + 10;

                if (l_border.Right > i_ParentLeft + i_ParentWidth) { l_border.Width = i_ParentWidth; }

                l_newTop = Recordsets.RecordsetText.FOPS_AddRow(l_border).Bottom;
            }

            return l_newTop;
        }
    }
}
