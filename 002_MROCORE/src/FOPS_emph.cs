/*
 * Converts an emphasis element into a styled string stored in p_Text. It draws nothing itself;
 * parents such as FOPS_equ_l read its Text instead. The constructor reads the formatting
 * attributes, folds bold, italic and underline into one FontStyle code, adds overline, applies
 * letter case, and resolves color names through GetEMPH_COLOR. It then hands the result to
 * FOPS_StylesManager.SetStyleForText.
 */
using System;
using System.Collections.Generic;
using System.Xml;


using Mono.Data.Sqlite;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;

namespace MRO.CORE
{
    public class FOPS_emph : FOPS_ELEMENT
    {
        #region CONSTRUCTOR
        public FOPS_emph(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // These are set before the validity check, so an invalid node is still ready and
            // TEXT_ONLY but gets no text.
            p_ProcessedBy = "DD";

            DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;

            p_isReady = true;

            if (!p_isValid) return;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "STRING";

            p_ParentLayouts = new List<string>() { "emergencyproc", "description", "functionrecoveryproc", "normalproc", 
                "summaryitem", "abnormalproc", "approbation", "limitation", "opsproc", "dispatchitem",
                "malfunctionassessment", "performance"};
            p_ParentElements = new List<string>() { "para", "intro", "title", "challenge", "tech_label", "lit_limit", "if_installed", "equ_l",
                "f_phase", "subtitle","response", "abb" };

            p_ChildsList = new List<string>() { "#TEXT" };

            // The flags are summed: bold adds 1, italic 2 and underline 4, giving 0 to 7 before
            // this sum is mapped to a FontStyle code.
            int FontStyleComposite = 0;
            int FontStyle = 1;
            int CaseEmph = 0;
            string ForeColor = "000000000";
            string BackColor = "255255255";
            int OffsetEmph = 0;

            bool overline=false;
            
            // Attributes are read in document order. An XML element cannot repeat an attribute
            // name, so each flag is added at most once.
            foreach (XmlAttribute Attribute in i_Node.Attributes)
            {
                switch (Attribute.Name)
                {
                    case "overline":
                        overline = Attribute.Value == "true";
                        break;
                    case "bold":
                        FontStyleComposite = (Attribute.Value == "true") ? FontStyleComposite + 1 : FontStyleComposite;
                        break;
                    case "italic":
                        FontStyleComposite = (Attribute.Value == "true") ? FontStyleComposite + 2 : FontStyleComposite;
                        break;
                    case "underline":
                        FontStyleComposite = (Attribute.Value == "true") ? FontStyleComposite + 4 : FontStyleComposite;
                        break;
                    case "case":
                        // Only "upper" uppercases; any other value, not just "lower", lowercases.
                        CaseEmph = (Attribute.Value == "upper") ? 1 : 2;
                        break;
                    case "color":
                        ForeColor = GetEMPH_COLOR(Attribute.Value);
                        break;
                    case "sup":
                        // sup and sub cancel each other: whichever comes second sees the other's
                        // offset and resets it to 0, so both true gives 0 in either order. On its
                        // own, sup gives 1 and sub gives -1.
                        if(OffsetEmph == -1) { OffsetEmph = 0; } else {OffsetEmph = (Attribute.Value == "true") ? 1 : 0; }
                        break;
                    case "sub":
                        if (OffsetEmph == 1) { OffsetEmph = 0; } else { OffsetEmph = (Attribute.Value == "true") ? -1 : 0; }
                        break;
                    case "bgcolor":
                        BackColor = GetEMPH_COLOR(Attribute.Value);
                        break;
                    default:
                        break;
                }
            }

            // Example: bold and underline sum to 5, which maps to FontStyle 7; with overline true,
            // 32 is added to give 39.
            switch (FontStyleComposite)
            {
                case 0:
                    FontStyle = 1;
                    break;
                case 1:
                    FontStyle = 2;
                    break;
                case 2:
                    FontStyle = 3;
                    break;
                case 3:
                    FontStyle = 4;
                    break;
                case 4:
                    FontStyle = 5;
                    break;
                case 5:
                    FontStyle = 7;
                    break;
                case 6:
                    FontStyle = 9;
                    break;
                case 7:
                    FontStyle = 8;
                    break;
            }

            if (overline) { FontStyle += 32; }

            p_Text = GetInnerText(p_SourceNode);
            if (CaseEmph == 1)
            {
                p_Text = p_Text.ToUpperInvariant();
            }
            else if (CaseEmph == 2)
            {
                p_Text = p_Text.ToLower();
            }

            // When foreground and background are equal, white and black get a gray background so
            // the two differ; other equal pairs are left unchanged.
            if (ForeColor == BackColor)
            {
                switch (ForeColor)
                {
                    case "255255255":
                        BackColor = "166166166";
                        break;
                    case "000000000":
                        BackColor = "204204204";
                        break;
                    default:
                        break;
                }
            }
            p_Text = FOPS_StylesManager.SetStyleForText(new FOPS_Style() { FontStyle = FontStyle, Forecolor = ForeColor, BackColor = BackColor,Offset=OffsetEmph }, p_Text);
        }
        #endregion CONSTRUCTOR


        #region DISPLAY
        /// <summary>
        /// Draws nothing and returns i_Top; this element's output is its Text.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            return i_Top;
        }
        #endregion DISPLAY


        #region EMPH_COLOR

        /// <summary>
        /// Spaces are removed before matching, so "Light -Red" becomes "Light-Red". "Light Red"
        /// becomes "LightRed" and, like any unknown or differently cased name, falls to the
        /// default, which is the same string as Medium-Gray.
        /// </summary>
        private string GetEMPH_COLOR(string i_Color)
        {

            switch (i_Color.Replace(" ", ""))
            {
                case "Black":
                    return "000000000";
                case "White":
                    return "255255255";
                case "Red":
                    return "255000000";
                case "Light-Red":
                    return "255204204";
                case "Green":
                    return "000255000";
                case "Light-Green":
                    return "204255204";
                case "Blue":
                    return "000000255";
                case "Light-Blue":
                    return "204255255";
                case "Blue-Gray":
                    return "051153153";
                case "Dark-Blue":
                    return "056075107";
                case "Yellow":
                    return "255225000";
                case "Light-Yellow":
                    return "255255204";
                case "Cyan":
                    return "058222230";
                case "Orange":
                    return "255102000";
                case "Amber":
                    return "252179034";
                case "Magenta":
                    return "255051204";
                case "Violet":
                    return "255204255";
                case "Purple":
                    return "255125255";
                case "Gray":
                    return "153153153";
                case "Dark-Gray":
                    return "089089089";
                case "Medium-Gray":
                    return "166166166";
                case "Light-Gray":
                    return "204204204";
                case "Brown":
                    return "153051000";
                case "Light-Brown":
                    return "255204153";
                default:
                    return "166166166";
            }
        }
        #endregion EMPH_COLOR
    }
}
