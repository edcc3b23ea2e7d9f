/*
 * Element for an application interval node declared with the EMPTY XML mode; drawing goes to the
 * base element once display set-up succeeds.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_application_interval : FOPS_ELEMENT
    {
        public FOPS_application_interval(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "EMPTY";
            p_ParentLayouts = new List<string> { "cdlitem", "dispatchitem" };
            p_ParentElements = new List<string> { "maintenance_ref" };
            // The child list holds one empty name rather than being an empty list.
            p_ChildsList = new List<string> { "" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
