/*
 * Marks an element that is accepted and ready but never displayed: DisplayMode is NONE and Perform
 * returns i_Top, so it takes no space.
 */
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
    public class FOPS_entry : FOPS_ELEMENT
    {
        #region CONSTRUCTOR
        /// <summary>
        /// There is no validity check and no layout lists; these three fields are set for every
        /// node.
        /// </summary>
        public FOPS_entry(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "DD";
            p_isReady = true;

            DisplayMode = FOPS_ElementDisplayModes.NONE;
        }
        #endregion CONSTRCUTOR


        #region DISPLAY

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            return i_Top;
        }
        #endregion DISPLAY
    }
}
