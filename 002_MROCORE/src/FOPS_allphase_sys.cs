/*
 * Declares an allphase_sys node as a CONTAINER under ecaminopsys or otherinopsys, holding sys and
 * condsys children. Perform guards on InitDisplay and then defers to the base Perform.
 */
using System;
using System.Xml;
using System.Collections.Generic;
namespace MRO.CORE
{
    public class FOPS_allphase_sys : FOPS_ELEMENT
    {
        public FOPS_allphase_sys(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {

            if (!p_isValid)
                return;

            p_RefLayout = "abnormalproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<String>() { "abnormalproc" };
            p_ParentElements = new List<String>() { "ecaminopsys", "otherinopsys" };
            p_ChildsList = new List<String>() { "sys", "condsys" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
           
            // When InitDisplay returns false, the caller's top is handed back so nothing advances.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);

        }
    }
}
