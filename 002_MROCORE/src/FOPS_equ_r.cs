/*
 * Handles the right side of an equation: a container whose Perform lays out each child element
 * below the previous one, within the column its caller gives it.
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
    public class FOPS_equ_r : FOPS_ELEMENT
    {
        #region CONSTRUCTOR
        public FOPS_equ_r(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;

            p_ProcessedBy = "CT";

            p_isReady = true;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";

            p_ParentLayouts = new List<string>() { "description", "limitation", "summaryitem", "opsproc" };
            p_ParentElements = new List<string>() { "equal" };
            p_ChildsList = new List<string>() { "para", "note", "unlist", "numlist" };
        }
        #endregion CONSTRUCTOR


        #region DISPLAY
        /// <summary>
        /// Returns i_Top unchanged when InitDisplay refuses the position.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {

            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // Every child node goes through GetElementFromNode and its Perform in document order,
            // with the caller's style. Each returned bottom feeds the next child, and the last one
            // is returned.
            foreach (XmlNode Rightside in p_SourceNode.ChildNodes)
            {
                p_Top = GetElementFromNode(Rightside).Perform(p_Top, p_Left, p_Width,i_Style);
            }

            return p_Top;
        }
        #endregion DISPLAY
    }
}
