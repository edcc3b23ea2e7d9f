/*
 * Declares an allphase_limit node as a CONTAINER on the abnormalproc layout, placed under
 * ecamlimit or pfdlimit and holding limit children. Perform stops early when display setup fails
 * and otherwise returns the base Perform's position.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_allphase_limit : FOPS_ELEMENT
    {
        public FOPS_allphase_limit(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
                return;

            p_RefLayout = "abnormalproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<String>() { "abnormalproc" };
            p_ParentElements = new List<String>() { "ecamlimit", "pfdlimit" };
            p_ChildsList = new List<String>() { "limit" };
        }

        /// <summary>
        /// How each element should perform while building the recodset from a source node
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {

            // On a failed setup, i_Top is returned unchanged, so the caller's next element starts
            // where this one would have.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);

        }
    }
}
