/*
 * Represents an empty marker element inside a condition; it carries no text and only draws through
 * the base class.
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
    public class FOPS_endofproc : FOPS_ELEMENT
    {
        #region CONSTRUCTOR
        /// <summary>
        /// Invalid nodes return before setup. XmlMode EMPTY and an empty child list mark that no
        /// content is expected.
        /// </summary>
        public FOPS_endofproc(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;

            p_ProcessedBy = "CT";

            p_isReady = true;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "EMPTY";

            p_ParentLayouts = new List<string>() { "abnormalproc", "normalproc" };
            p_ParentElements = new List<string>() {"condition"};
            p_ChildsList = new List<string>() { "" };
        }
        #endregion CONSTRUCTOR


        #region DISPLAY

        /// <summary>
        /// Returns i_Top when InitDisplay refuses; otherwise the base class decides what is drawn.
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
