/*
 * Handles the left side of an equation row. The constructor joins text nodes and the Text of abb,
 * measure and symbol children into p_Text. Perform draws the children one row each, stacking them
 * downward from p_Top. emph children appear in the drawing but not in p_Text.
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
    public class FOPS_equ_l : FOPS_ELEMENT
    {
        #region CONSTRUCTOR
        public FOPS_equ_l(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;

            p_ProcessedBy = "CT";

            p_isReady = true;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "MIXED";

            p_ParentLayouts = new List<string>() { "description", "limitation", "summaryitem", "opsproc" };
            p_ParentElements = new List<string>() { "equal" };

            p_ChildsList = new List<string>() { "#TEXT", "abb", "symbol", "emph", "measure" };

            p_Text = "";

            foreach (XmlNode Leftside in p_SourceNode.ChildNodes)
            {
                // Names are lowercased, so the match ignores case; emph and any unlisted child add
                // nothing to p_Text.
                switch (Leftside.Name.ToLower())
                {
                    case "#whitespace":
                    case "#text":
                        p_Text = p_Text + GetInnerText(Leftside);
                        break;
                    case "abb":
                    case "measure":
                    case "symbol":
                        p_Text = p_Text + GetElementFromNode(Leftside).Text;
                        break;
                }
            }
        }
        #endregion CONSTRCUTOR


        #region DISPLAY

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // Each child is drawn as its own row starting at the previous bottom, so the parts are
            // stacked vertically rather than joined on one line.
            foreach (XmlNode phraseel in p_SourceNode.ChildNodes)
            {
                switch (phraseel.Name.ToLower())
                {
                    case "#whitespace":
                    case "#text":
                        p_Top = Recordsets.RecordsetText.FOPS_AddRow(i_Style, GetInnerText(phraseel), p_Top, p_Left, p_Width).Bottom;
                        break;
                    case "emph":
                        p_Top = Recordsets.RecordsetText.FOPS_AddRow(i_Style, GetElementFromNode(phraseel).Text, p_Top, p_Left, p_Width).Bottom;
                        break;
                    case "abb":
                    case "measure":
                        p_Top = Recordsets.RecordsetText.FOPS_AddRow(i_Style, GetElementFromNode(phraseel).Text, p_Top, p_Left, p_Width).Bottom;
                        break;
                    case "symbol":
                        // Symbols draw themselves and return their own bottom instead of
                        // contributing text.
                        p_Top = GetElementFromNode(phraseel).Perform(p_Top, p_Left, p_Width, i_Style);
                        break;
                }
            }

            // Returns the bottom of the last row drawn, or p_Top as InitDisplay left it when no
            // child matched.
            return p_Top;
        }
        #endregion DISPLAY
    }
}
