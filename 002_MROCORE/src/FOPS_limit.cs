/*
 * Draws a limit as a stack of rows coloured by its ecam importance. Perform builds a style from
 * the table entry for i_Style and recolours it from the ecamimportance attribute. It passes that
 * style and the Ecam flag to each lit-limit and perf-value child, while comment children are drawn
 * with their own default style. The result is the bottom of the last child plus SpaceAfter.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_limit : FOPS_ELEMENT
    {
        /// <summary>
        /// Perform sets this when the ecam attribute is exactly "true". Nothing resets it, so a
        /// later Perform keeps it true.
        /// </summary>
        public bool Ecam = false;
        public FOPS_limit(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // These three assignments come before the validity check, so they hold even for an
            // invalid node.
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid) { return; }

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "cdlitem" , "abnormalproc", "emergencyproc", "normalproc", "performance", "summaryitem", "limitation", "opsproc" };
            p_ParentElements = new List<string> { "displimit", "procbody", "allphase_limit", "flightphase_limit", "condlimitbody", "condbody", "summary_body", "item", "relevant_sub_proc", "perfbody", "limitbody", "noteproc" };
            p_ChildsList = new List<string> { "lit_limit", "perf_value", "comment" };

        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            FOPS_Style style = new FOPS_Style(FOPS_StylesManager.Styles[i_Style]);
            if (GetAttribute("ecam", "") == "true") { Ecam = true; }

            string ecamimportance = GetAttribute("ecamimportance", "");
            // Each code sets a fixed foreground colour, and W and BK also set a back colour with
            // BackGroundType 1. An empty or unknown code leaves the style as built from i_Style.
            switch (ecamimportance)
            {
                case "A": style.Forecolor = "252179034"; break;
                case "C": style.Forecolor = "058222230"; break;
                case "M": style.Forecolor = "255051204"; break;
                case "G": style.Forecolor = "000255000"; break;
                case "R": style.Forecolor = "255000000"; break;
                case "W": style.Forecolor = "255255255"; style.BackColor = "166166166"; style.BackGroundType = 1; break;
                case "BK": style.Forecolor = "000000000"; style.BackColor = "204204204"; style.BackGroundType = 1; break;
                case "GY": style.Forecolor = "153153153"; break;
                case "Y": style.Forecolor = "255225000"; break;
                case "BU": style.Forecolor = "000000255"; break;
            }
            foreach (XmlNode node in p_SourceNode.ChildNodes)
            {
                // The ecamimportance variable is reused to hold the child's node name, because the
                // colour choice is already stored in style.
                ecamimportance = node.Name;
                switch (ecamimportance)
                {
                    case "lit-limit":

                        p_Top = new FOPS_lit_limit(node, p_DUContext).Perform(p_Top, p_Left, p_Width, style, Ecam);
                        break;
                    case "perf-value":

                        p_Top = new FOPS_perf_value(node, p_DUContext).Perform(p_Top, p_Left, p_Width, style, Ecam);
                        break;

                    //
                    //====================
                    // Display for comment or label
                    //====================
                    // 
                    case "comment":

                        p_Top = new FOPS_comment(node, p_DUContext).Perform(p_Top, p_Left, p_Width);
                        break;
                    // Other children, including whitespace and text nodes, are skipped.
                    default: break;
                }
            }
            return p_Top + FOPS_StylesManager.SpaceAfter;
        }
    }
}
