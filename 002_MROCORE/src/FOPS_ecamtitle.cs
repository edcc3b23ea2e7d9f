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
    /// <summary>
    /// Plain-text ECAM title taken from the inner text of the node; the ecam_data parent handles
    /// styling.
    /// </summary>
    public class FOPS_ecamtitle : FOPS_ELEMENT
    {
        #region CONSTRUCTOR
        /// <summary>
        /// Invalid nodes return before any layout metadata is set, so p_Text stays at its base
        /// value.
        /// </summary>
        public FOPS_ecamtitle(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;

            p_ProcessedBy = "CT";

            p_isReady = true;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "STRING";

            p_ParentLayouts = new List<string>() { "normalproc", "description", "cdlitem", "dispatchitem", "opsproc", "emergencyproc",
                "performance", "malfunctionassessment"};
            p_ParentElements = new List<string>() { "ecam_data" };
            p_ChildsList = new List<string>() { "#TEXT" };

            p_Text = GetInnerText(i_Node);
        }
        #endregion CONSTRUCTOR


        #region DISPLAY

        /// <summary>
        /// Returns the incoming top unchanged when InitDisplay rejects the position, so nothing is
        /// drawn.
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
    }
}
