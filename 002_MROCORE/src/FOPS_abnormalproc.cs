/*
 * Sets up the element for an abnormalproc node as a CONTAINER on the abnormalproc layout and lists
 * the child elements it can hold. Perform runs InitDisplay and then hands off to the base Perform,
 * whose returned position callers use as their next top.
 */
using System;
using TALLEDOR.WRTL;
using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE
{
    public class FOPS_abnormalproc : FOPS_ELEMENT
    {
        public FOPS_abnormalproc(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {

            // An invalid node returns here, so the layout and child lists below are not assigned
            // for it.
            if (!p_isValid)
                return;

            p_RefLayout = "abnormalproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<String>() { "abnormalproc" };
            p_ParentElements = new List<String>() { "abnormalproc" };
            p_ChildsList = new List<String>() { "xtitle", "procbody", "procitem", "fwspage", "annunciation", "procdesc" };
        }



        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {

            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;


            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
