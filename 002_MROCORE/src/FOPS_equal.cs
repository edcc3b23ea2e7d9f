/*
 * Lays out an equation as three columns sharing one top: the left side, a centered separator
 * character, and the right side. Perform splits the width by the width attribute and draws each
 * side through its own element. It returns the lower of the two bottoms, so the next element
 * clears both columns.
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
    public class FOPS_equal : FOPS_ELEMENT
    {
        #region CONSTRUCTOR
        public FOPS_equal(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;

            p_ProcessedBy = "CT";

            p_isReady = true;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";

            p_ParentLayouts = new List<string>() { "description", "limitation", "summaryitem", "opsproc" };
            p_ParentElements = new List<string>() { "descbody", "limitbody", "summary_inform", "item" , "command" };
            p_ChildsList = new List<string>() { "equ_l", "equ_r" };
        }
        #endregion CONSTRUCTOR


        #region DISPLAY
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
        

            // SpaceBefore is added once, so both sides start below the same gap.
            p_Top = p_Top + FOPS_StylesManager.SpaceBefore;

            string sepChar=" ";
            // The sepchar attribute is lowercased, so "DEF" also gives ":"; a missing or unlisted
            // value gives a blank separator.
            String sep = GetAttribute("sepchar", "").ToLower();

            switch (sep)
            {
                case "def":
                    sepChar = ":";
                    break;
                case "equal":
                    sepChar = "=";
                    break;
                case "dot":
                    sepChar = ".";
                    break;
                default:
                    sepChar = " ";
                    break;
            }

            

            // width is the left column's percentage of the row; a missing or non-numeric value
            // makes int.Parse throw. Multiplying before dividing keeps precision: width 500 at 40
            // gives 200, and 333 at 40 gives 133.
            int left_width = int.Parse(GetAttribute("width", ""));
            int eqlWidth = p_Width * left_width / 100;

            int Top_l = GetElementFromNode(p_SourceNode.SelectSingleNode("equ-l")).Perform(p_Top, p_Left, eqlWidth);

            // Example: with p_Left 10, p_Width 500 and width 40, the separator starts at 210, and
            // the right column runs from 210 plus BULLET_WIDTH to 510.
            int startColumn2 = p_Left + eqlWidth;

            int col2width = FOPS_Bullet.BULLET_WIDTH;

            // The separator row's bottom is discarded, so the row height comes only from the two
            // sides.
            Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold_Centered, sepChar, p_Top, startColumn2, col2width);

            int col3start = startColumn2 + col2width;
            // col3start already includes p_Left, so the right column runs from it to p_Left + p_Width.
            int col3width = p_Left + p_Width - col3start;


            int Top_r = GetElementFromNode(p_SourceNode.SelectSingleNode("equ-r")).Perform(p_Top, col3start, col3width);




			// The taller side sets p_Top, so whatever follows starts below both columns.
			if (Top_r > Top_l)
            {
        		p_Top = Top_r;
    
    		}
    		else
            {
                p_Top = Top_l;
            }

            return p_Top;
        }

        #endregion DISPLAY
    }
}
