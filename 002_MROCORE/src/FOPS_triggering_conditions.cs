/*
 * Defines a container element that can sit under an annunciation in recovery, abnormal and
 * emergency procedures and can hold paragraphs, notes and numbered lists. Its Perform checks
 * InitDisplay and then passes layout to the base element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_triggering_conditions : FOPS_ELEMENT
    {
        public FOPS_triggering_conditions(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // An invalid node keeps the base defaults and gets no layout, parent or child rules.
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "functionrecoveryproc", "abnormalproc", "emergencyproc" };
            p_ParentElements = new List<string>() { "annunciation" };
            p_ChildsList = new List<string>() { "para" , "note", "numlist"};
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }

}
