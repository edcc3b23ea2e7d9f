/*
 * Draws one wiring row of four cells: from connector, from pin, to connector and to pin. The cell
 * widths and left edge come from the header areas the caller passes in, so the row lines up under
 * that header. Each cell holds the trimmed text of the first matching descendant.
 */
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// A wiring possible cause: one row of from connector and pin, to connector and pin, in the
    /// four column areas of the header above it.
    /// </summary>
    public class S1000D_WiringPossibleCause : S1000D_ELEMENT
    {
        private List<TalledorArea> m_Areas;

        public S1000D_WiringPossibleCause(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, List<TalledorArea> i_Areas)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            m_Areas = i_Areas;
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            List<int> l_Widths = new List<int>();
            foreach (TalledorArea l_Area in m_Areas) { l_Widths.Add(l_Area.Width); }
            // m_Areas must not be empty. The left edge comes from the first area rather than
            // i_Left, and the widths follow the area order, which must match the four texts below.
            S1000D_SimpleTable l_Table = new S1000D_SimpleTable(p_Top, m_Areas[0].Left, l_Widths);
            l_Table.AddRow(S1000D_StyleEnum.Cell_Standard, new List<string>()
            {
                GetInnerText(p_SourceNode.SelectSingleNode("descendant::connectorFrom")).Trim(),
                GetInnerText(p_SourceNode.SelectSingleNode("descendant::pinFrom")).Trim(),
                GetInnerText(p_SourceNode.SelectSingleNode("descendant::connectorTo")).Trim(),
                GetInnerText(p_SourceNode.SelectSingleNode("descendant::pinTo")).Trim()
            });
            return l_Table.Perform(null);
        }
    }
}
