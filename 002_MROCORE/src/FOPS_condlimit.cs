/*
 * Declares a condlimit node as a CONTAINER on the abnormalproc layout, placed under
 * flightphase_limit and holding intro, condlimitbody and introblock children. Its Perform checks
 * InitDisplay and then returns the base Perform's result.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_condlimit : FOPS_ELEMENT
    {
        public FOPS_condlimit(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
                return;

            p_RefLayout = "abnormalproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<String>() { "abnormalproc" };
            p_ParentElements = new List<String>() { "flightphase_limit" };
            p_ChildsList = new List<String>() { "intro", "condlimitbody", "introblock" };
        }

        /// <summary>
        /// How each element should perform while building the recodset from a source node
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {

            // A failed display setup returns i_Top as is, so the layout position of following
            // siblings is unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);

        }
    }
}
