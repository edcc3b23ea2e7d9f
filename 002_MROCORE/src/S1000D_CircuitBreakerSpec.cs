/*
 * Draws a circuit-breaker specification. Each descendant circuitBreaker node is handed to its own
 * S1000D_CircuitBreaker record, the records are stacked vertically, and a blank spacer row
 * follows.
 */
using System.Xml;
using TALLEDOR.WRTL;

using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class S1000D_CircuitBreakerSpec : S1000D_ELEMENT
    {
        public S1000D_CircuitBreakerSpec(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            foreach (XmlNode Node in p_SourceNode.SelectNodes("descendant::circuitBreaker"))
            {
                // The spec passes itself and its applicability to each record. Each record's
                // Perform takes the running top and returns the next one, so records are drawn in
                // document order without overlapping.
                S1000D_CircuitBreaker o_Record = new S1000D_CircuitBreaker(Node, this.p_DMContext, this.p_Applicability, this);
                p_Top = o_Record.Perform(p_Top, p_Left, p_Width);
            }

            //Petit interligne vide
            p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "  ", p_Top, p_Left, p_Width).Bottom;

            return p_Top;
        }
    }
}
