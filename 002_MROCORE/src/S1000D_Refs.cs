/*
 * Layout elements that draw parts of a data module starting at a given top position. Each Perform
 * returns i_Top unchanged when InitDisplay fails. Otherwise it draws from p_Top and returns the
 * updated p_Top, which the caller uses as the next element's top. A circuit breaker description
 * becomes one table row. Close requirements are handed to a requirement-condition group, but only
 * in fault isolation layouts. A refs block adds one text row per reference.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_CircuitBreakerDescr : S1000D_ELEMENT
    {
        public S1000D_CircuitBreakerDescr(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }
        /// <summary>
        /// Draws one four-column row: access point, name, breaker reference and location.
        /// SelectSingleNode returns null when name or circuitBreakerLocation is absent, so
        /// that cell is left empty.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width) {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }
            // When p_Top lies more than SpaceAfter below i_Top, one SpaceAfter is removed, which
            // pulls the row closer to the content above.
            if (p_Top > i_Top + S1000D_StylesManager.SpaceAfter) { p_Top -= S1000D_StylesManager.SpaceAfter; }

            // Columns come from the shared TableColSpec of S1000D_CircuitBreakerDescrGroup, so
            // this row has the same column layout as that group.
            S1000D_SimpleTable l_MainTable = new S1000D_SimpleTable(p_Top, p_Left, p_Width, S1000D_CircuitBreakerDescrGroup.TableColSpec);

            int l_CircuitEmpHdgSt = (int)S1000D_StyleEnum.Default + (int)S1000D_StyleEnum.Underline + (int)S1000D_StyleEnum.Left + (int)S1000D_StyleEnum.TableEmpHdg + (int)S1000D_StyleEnum.NoSpaceAfter;

            List<string> l_ColValues = new List<string>();
            l_ColValues.Add((new S1000D_AccesPointRef(p_SourceNode.SelectSingleNode("accessPointRef"), p_DMContext)).Text);
            l_ColValues.Add(p_SourceNode.SelectSingleNode("name")?.InnerText ?? string.Empty);
            l_ColValues.Add((new S1000D_CircuitBreakerRef(p_SourceNode.SelectSingleNode("circuitBreakerRef"), p_DMContext)).Text); 
            l_ColValues.Add(p_SourceNode.SelectSingleNode("circuitBreakerLocation")?.InnerText ?? string.Empty);

            // The change mark of the source node is passed with the row. Perform(null) lays out
            // the table and returns its bottom.
            l_MainTable.AddRow((S1000D_StyleEnum)l_CircuitEmpHdgSt, l_ColValues, CheckChangeMark(p_SourceNode));
            p_Top = l_MainTable.Perform(null);

            return p_Top;
        }
    }
    public class S1000D_CloseRqmts : S1000D_ELEMENT
    {
        private S1000D_ReqCondGroup m_ReqCondGroup;

        public S1000D_CloseRqmts(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            // The group is built even when there is no reqCondGroup child, in which case it is
            // given a null node.
            m_ReqCondGroup = new S1000D_ReqCondGroup(p_SourceNode.SelectSingleNode("reqCondGroup"), p_DMContext, p_Applicability);
        }
        public override int Perform(int i_Top, int i_Left, int i_Width) {
            // Outside fault isolation layouts nothing is drawn and i_Top is returned before
            // InitDisplay is called.
            if (p_DMContext.LayoutType != S1000D_LayoutType.FAULT_ISOLATION) { return i_Top; }

            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }
            p_Top = m_ReqCondGroup.Perform(p_Top, p_Left, p_Width);

            return p_Top;
        }
    }
    /// <summary>
    /// A refs block: one row per referenced data module (as a link) or external publication.
    /// </summary>
    public class S1000D_Refs : S1000D_ELEMENT
    {
        public S1000D_Refs(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            // Children are handled in document order. Only dmRef and externalPubRef produce text,
            // and a reference whose Text is empty adds no row.
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                string l_Text = "";
                switch (l_Node.Name)
                {
                    case "dmRef":
                        l_Text = new S1000D_DmRef(l_Node, p_DMContext, true).Text;
                        break;
                    case "externalPubRef":
                        l_Text = new S1000D_ExternalPubRef(l_Node, p_DMContext).Text;
                        break;
                }
                if (l_Text != "")
                {
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Text, p_Top, p_Left, p_Width).Bottom;
                }
            }
            return p_Top;
        }
    }
}
