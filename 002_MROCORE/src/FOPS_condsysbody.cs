/*
 * Declares a condsysbody node as a CONTAINER under condsys, holding sys children. Perform returns
 * i_Top when InitDisplay fails and otherwise the base Perform's result.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_condsysbody : FOPS_ELEMENT
    {
        public FOPS_condsysbody(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
                return;

            p_RefLayout = "abnormalproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<String>() { "abnormalproc" };
            p_ParentElements = new List<String>() { "condsys" };
            p_ChildsList = new List<String>() { "sys" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {

            // The unchanged i_Top keeps following siblings where they were.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);

        }
    }
}
