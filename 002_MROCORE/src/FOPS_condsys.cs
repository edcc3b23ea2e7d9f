/*
 * Declares a condsys node as a CONTAINER under flightphase_sys or allphase_sys, holding intro and
 * condsysbody children. Perform guards on InitDisplay and then defers to the base Perform.
 */
using System;
using System.Xml;
using System.Collections.Generic;
namespace MRO.CORE
{
    public class FOPS_condsys : FOPS_ELEMENT
    {
        public FOPS_condsys(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
                return;

            p_RefLayout = "abnormalproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<String>() { "abnormalproc" };
            p_ParentElements = new List<String>() { "flightphase_sys", "allphase_sys" };
            p_ChildsList = new List<String>() { "intro", "condsysbody" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            
            // A failed setup hands back the caller's top so the position does not move.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
