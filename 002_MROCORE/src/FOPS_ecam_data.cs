/*
 * Builds one styled line for an ECAM reference from its child elements: a system name, a title and
 * a bracketed subtitle. The constructor does all the work through BuildText. BuildText chooses a
 * color from the ecamimportance attribute, reads each child's inner text through FOPS_ecamsys, and
 * wraps each part with FOPS_StylesManager.SetStyleForText before joining the parts into p_Text.
 * Perform only draws that text through the base class once InitDisplay accepts the position.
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
    public class FOPS_ecam_data : FOPS_ELEMENT
    {
        #region CONSTRUCTOR
        /// <summary>
        /// Invalid nodes return before any setup, so they get no layout lists and no text.
        /// </summary>
        public FOPS_ecam_data(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;

            p_ProcessedBy = "CT";

            p_isReady = true;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";

            p_ParentLayouts = new List<string>() { "normalproc", "description", "cdlitem", "dispatchitem", 
                "opsproc", "emergencyproc", "performance", "malfunctionassessment"};
            p_ParentElements = new List<string>() { "intro", "para", "linktext", "title" };
            p_ChildsList = new List<string>() { "ecamsys", "ecamtitle", "ecamsubtitle" };

            BuildText();
        }
        #endregion CONSTRUCTOR


        #region DISPLAY

        /// <summary>
        /// Returns i_Top unchanged when InitDisplay rejects the position; otherwise base.Perform
        /// draws p_Text and returns the new bottom.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            return base.Perform(i_Top, i_Left, i_Width);
        }

        #endregion DISPLAY


        #region BUILDTEXT
        private void BuildText()
        {
            // These are the defaults used when ecamimportance is absent or unrecognized; the same
            // style object is reused for every part.
            FOPS_Style style = new FOPS_Style();
            style.Forecolor = "000000000";
            style.BackColor = "255255255";
            style.BackGroundType = 0;
            style.TextAlign = 2;
            style.FontStyle = 1;
            style.FontSizeDef = "A100";
            style.FontName = "Arial";
            style.ParaSpacingDef = "A50";
            style.PaddingLeft = 0;



            bool ecambold=false;
            string ecamsys = "";
            string ecamtitle = "";
            string ecamsubtitle = "";

            // A dispatchmessage type suppresses the system name entirely; any other type shows it.
            if (GetAttribute("type", "")== "dispatchmessage")
            {
                ecambold = true;
            }
            else
            {
                ecambold = false;
            }
            String ecamimportance = GetAttribute("ecamimportance", "");
            // Each known importance code swaps in a fixed color string. W and BK also switch on a
            // filled background, which every styled part of this element then carries.
            switch (ecamimportance)
            {
                case "A":
                    style.Forecolor = "252179034";
                    break;
                case "C":
                    style.Forecolor = "058222230";
                    break;
                case "M":
                    style.Forecolor = "255051204";
                    break;
                case "G":
                    style.Forecolor = "000255000";
                    break;
                case "R":
                    style.Forecolor = "255000000";
                    break;
                case "W":
                    style.Forecolor = "255255255";
                    style.BackColor = "166166166";
                    style.BackGroundType = 1;
                    break;
                case "BK":
                    style.Forecolor = "000000000";
                    style.BackColor = "204204204";
                    style.BackGroundType = 1;
                    break;
                case "GY":
                    style.Forecolor = "153153153";
                    break;
                case "Y":
                    style.Forecolor = "255225000";
                    break;
                case "BU":
                    style.Forecolor = "000000255";
                    break;
            }

            // The variable is reused here for child names after the style is already fixed.
            // Children with other names are ignored, and a repeated child name keeps only the last
            // one's text.
            foreach (XmlNode Child in p_SourceNode.ChildNodes)
            {
                ecamimportance = Child.Name;
                switch (ecamimportance)
                {
                    case "ecamsys":
                        ecamsys = new FOPS_ecamsys(Child, p_DUContext).Text;
                        break;
                    case "ecamtitle":
                        ecamtitle = new FOPS_ecamsys(Child, p_DUContext).Text;
                        break;
                    case "ecamsubtitle":
                        ecamsubtitle = new FOPS_ecamsys(Child, p_DUContext).Text;
                        break;
                }              
                
            }
            // The system name is uppercased and styled with FontStyle 5, then the style is reset
            // to 1 so the title and subtitle use the plain style.
            if (!ecambold)
            {
                style.FontStyle = 5;
                ecamsys = ecamsys.ToUpperInvariant();
                ecamsys = FOPS_StylesManager.SetStyleForText(style, ecamsys);
                style.FontStyle = 1;
                p_Text= p_Text + ecamsys + " ";
            }
            if (ecamtitle != "")
            {
                p_Text= p_Text + FOPS_StylesManager.SetStyleForText(style, ecamtitle) + " ";
            }

            // Example: system "hyd", title "LO PR" and subtitle "B" give HYD, LO PR and [B], each
            // styled separately and joined with spaces.
            if (ecamsubtitle != "")
            {
                ecamsubtitle = "[" + ecamsubtitle + "]";
                p_Text = p_Text + FOPS_StylesManager.SetStyleForText(style, ecamsubtitle);
            }
            // Trim drops the trailing space left when the subtitle is empty.
            p_Text = p_Text.Trim();
		}
        #endregion BUILD
    }

}
