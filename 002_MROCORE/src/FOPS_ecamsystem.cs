/*
 * Builds styled text for a system name inside a title. Text and whitespace nodes are copied as
 * they are, and other children contribute the Text of the element GetElementFromNode creates for
 * them. The joined string is then wrapped once in a style with FontStyle 7 and a color picked from
 * the ecamimportance attribute. All of this runs in the constructor; Perform just hands p_Text to
 * the base class after InitDisplay accepts the position.
 */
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
    public class FOPS_ecamsystem : FOPS_ELEMENT
    {
        #region CONSTRUCTOR
        /// <summary>
        /// Invalid nodes return before BuildText, so they carry no text.
        /// </summary>
        public FOPS_ecamsystem(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;

            p_ProcessedBy = "CT";

            p_isReady = true;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "STRING";

            p_ParentLayouts = new List<string>() { "normalproc", "abnormalproc", "emergencyproc", "malfunctionassessment" };
            p_ParentElements = new List<string>() { "xtitle" };
            p_ChildsList = new List<string>() { "#TEXT" };

            BuildText();
        }
        #endregion CONSTRUCTOR


        #region DISPLAY

        /// <summary>
        /// Returns i_Top unchanged when InitDisplay refuses; otherwise the base class draws the
        /// prebuilt styled text.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }

        #endregion DISPLAY


        #region BUILDTEXT
        private void BuildText()
        {
            p_Text = "";


            // WE BUILD THE TEXT FROM THE XML SOURCE
            // WE COMPOSE DIFFERENT ELEMENTS WE PERFORM A REGULAR CONCATENATE WITHOUT ANY SPECIFIC FORMATING
            foreach (XmlNode Child in p_SourceNode.ChildNodes)
            {
                string name = Child.Name;
                if (name == "#whitespace" || name == "#text")
                {
                    p_Text = p_Text + GetInnerText(Child);
                }
                else
                {
                    // Every other node name goes through GetElementFromNode, and only the
                    // resulting Text is kept.
                    FOPS_ELEMENT fops_Phrase = GetElementFromNode(Child);
                    p_Text = p_Text + fops_Phrase.Text;
                }
            }

            // The style is applied once to the whole string, after all children are joined.
            FOPS_Style style = new FOPS_Style();
            style.FontStyle = 7;
            string ecamimportance = GetAttribute("ecamimportance", "");
            // Unknown or missing codes keep the Forecolor that a new FOPS_Style starts with. W and
            // BK also set a filled background.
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
            p_Text = FOPS_StylesManager.SetStyleForText(style, p_Text);

        }
        #endregion BUILDTEXT
    }
}
