/*
 * Formats a measured value into display text when the object is built. Numeric text is rewritten
 * with two decimals and a space as thousands separator, and the unit is attached unless show-unit
 * is "false". A bound attribute then wraps the text in a cell border style. Perform adds that text
 * as one row in the caller's style, or nothing when the text is empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using WConvert = TALLEDOR.WRTL.WConvert;

namespace MRO.CORE
{
    public class FOPS_measure : FOPS_ELEMENT
    {
        public FOPS_measure(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // These are set before the validity check, so an invalid node still carries them.
            p_ProcessedBy = "CR";
            p_isReady = true;
            if (!p_isValid) { return; }
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "STRING";
            p_ParentLayouts = new List<string>() {  "functionrecoveryproc",
                                                    "description", 
                                                    "normalproc",
                                                    "cdlitem",
                                                    "abnormalproc",
                                                    "emergencyproc",
                                                    "performance",
                                                    "limitation",
                                                    "summaryitem","synthesisitem" ,
                                                    "approbation",
                                                    "opsproc"  ,
                                                    "dispatchitem",
                                                    "malfunctionassessment" };
            p_ParentElements = new List<string>() { "question", "para", "row_header", "lit_limit", "intro", "entry", "title", "value", "response", "challenge", "equ_l" };
            p_ChildsList = new List<string>() { "#TEXT" };
            p_Text = i_Node.InnerText;

            if (WConvert.IsNumeric(p_Text))
            {
                Double d = WConvert.ToDouble(p_Text);
                // The format "#,0.00" groups thousands and keeps two decimals. With the space
                // separator, 1234.5 prints as "1 234.50" and 7 as "7.00".
                var nfi = (System.Globalization.NumberFormatInfo)new CultureInfo("en-US").NumberFormat.Clone();
                nfi.NumberGroupSeparator = " ";
                p_Text = d.ToString("#,0.00", nfi);
            }
            if (GetAttribute("show-unit", "") != "false")
            {
                string unit = GetAttribute("unit", "");
                // FL and M go before the value, as in "FL 350.00". Any other unit follows with a
                // trailing space, as in "250.00 KT ", and an empty unit leaves two spaces.
                switch (unit)
                {
                    case "FL": p_Text = "FL " + p_Text; break;
                    case "M": p_Text = "M " + p_Text; break;
                    default: p_Text += " " + unit + " "; break;
                }
                // This is only reached when units are shown, so show-unit="false" also drops the
                // bound styling.
                switch (GetAttribute("bound", ""))
                {
                    case "upper":
                        p_Text = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Cell_TopOnly], p_Text);
                        break;
                    case "lower":
                        p_Text = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Cell_BottomOnly], p_Text);
                        break;
                    case "upperlower":
                        p_Text = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Cell_TopBottom], p_Text);
                        break;
                }
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }
            // An empty text adds no row and keeps i_Top.
            if (p_Text == "") { return i_Top; }
            p_Top = Recordsets.RecordsetText.FOPS_AddRow(i_Style, p_Text, i_Top, i_Left, i_Width, 0).Bottom;
            return p_Top;
        }
    }
}
