/*
 * Declares an ecam_info node as a CONTAINER on the abnormalproc layout, placed under procbody and
 * holding para and comment children. Perform returns i_Top if InitDisplay fails and otherwise
 * defers to the base Perform.
 */
using System;
using System.Xml;
using System.Collections.Generic;
namespace MRO.CORE
{
    public class FOPS_ecam_info : FOPS_ELEMENT
    {
        public FOPS_ecam_info(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // An invalid node skips every layout and child assignment below.
            if (!p_isValid)
                return;

            p_RefLayout = "abnormalproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<String>() { "abnormalproc" };
            p_ParentElements = new List<String>() { "procbody" };
            p_ChildsList = new List<String>() { "para", "comment" };
        }

        /// <summary>
        /// How each element should perform while building the recodset from a source node
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {

            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);

        }
    }
}
