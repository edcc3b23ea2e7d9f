/*
 * Lays out one circuit breaker as a single row of a four-column table (number, name, location,
 * amperage) below the given top, and returns where the next content starts. A breaker with no
 * number of its own shows the number of the circuitBreakerIdent of its parent spec.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// One circuit breaker of a circuit breaker spec: a row with its number, name, location and
    /// amperage.
    /// </summary>
    public class S1000D_CircuitBreaker : S1000D_ELEMENT
    {
        /// <summary>
        /// The spec the breaker belongs to; it supplies the number when the breaker has none of its
        /// own.
        /// </summary>
        private S1000D_CircuitBreakerSpec m_Spec;

        public S1000D_CircuitBreaker(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, S1000D_CircuitBreakerSpec i_Spec)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            m_Spec = i_Spec;
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay refuses the element, nothing is drawn and the caller's top comes
            // back unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            string l_Number = GetAttributeValue(p_SourceNode, "circuitBreakerNumber");
            // An empty circuitBreakerNumber on the row falls back to the one on the spec's
            // circuitBreakerIdent child.
            if (l_Number == "") { l_Number = GetAttributeValue(m_Spec.SourceNode.SelectSingleNode("circuitBreakerIdent"), "circuitBreakerNumber"); }
            // The column weights 2, 4, 3 and 1 share the width in proportion, so the name column
            // gets 4/10 of it.
            S1000D_SimpleTable l_Table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double>() { 2.0, 4.0, 3.0, 1.0 });
            l_Table.AddRow(S1000D_StyleEnum.Cell_Standard, new List<string>()
            {
                l_Number,
                GetInnerText(p_SourceNode.SelectSingleNode("name")).Trim(),
                GetInnerText(p_SourceNode.SelectSingleNode("descendant::circuitBreakerLocation")).Trim(),
                new S1000D_Amperage(p_SourceNode.SelectSingleNode("descendant::amperage")).Text
            }, CheckChangeMark(p_SourceNode));
            // The table's Perform returns its bottom, which becomes the top for the next element.
            return l_Table.Perform(null);
        }
    }
}
