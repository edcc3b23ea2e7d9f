/*
 * Renders a correlated fault as its isolateDetectedFault part followed by its
 * basicCorrelatedFaults part. Each part starts at the top the previous one returned, and a blank
 * spacer row follows.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_CorrelatedFault : S1000D_ELEMENT
    {
        public S1000D_CorrelatedFault(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability) { }

        override public int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            p_Top = new S1000D_IsolateDetectedFault(p_SourceNode.SelectSingleNode("isolateDetectedFault"), p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
            p_Top = new S1000D_BasicCorrelatedFaults(p_SourceNode.SelectSingleNode("basicCorrelatedFaults"), p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
            // This spacer row is added after both parts, on top of the one BasicCorrelatedFaults
            // adds itself.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "  ", p_Top, p_Left, p_Width).Bottom;
            return p_Top;
        }
    }
}
