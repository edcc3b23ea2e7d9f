/*
 * Renders a footnote by drawing each of its para children in turn as an S1000D_Para, each starting
 * where the previous one ended. It returns the bottom, or the unchanged top when InitDisplay
 * fails.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_EO_FootNote : S1000D_ELEMENT
    {
        public S1000D_EO_FootNote(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base (i_Node, i_DMContext, i_ParentApplicability) { }
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (InitDisplay(i_Top, i_Left, i_Width) == false) { return i_Top; }
            foreach (XmlNode para in p_SourceNode.SelectNodes("para")) { p_Top = new S1000D_Para(para, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width); }
            return p_Top;
        }
    }
}
