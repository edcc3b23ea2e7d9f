/*
 * Renders a correlated-fault block from three groups of child elements read once in the
 * constructor: bit message alternates and two lists of warning/malfunction alternates. Perform
 * draws each non-empty group under a bold heading. The two warning lists are split into five
 * category sub-tables by PerformSubTable, which calls PerformSubTableHeder. All drawing methods
 * advance the shared p_Top field, so each row or table starts where the previous one ended, and
 * the order of the calls fixes the vertical order on the page. A blank spacer row always closes
 * the block once InitDisplay succeeds.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_BasicCorrelatedFaults : S1000D_ELEMENT
    {
        /// <summary>
        /// Filled from direct bitMessageAlts children in document order; each entry draws its own
        /// fault-message table.
        /// </summary>
        private List<S1000D_BitMessageAlts> m_BitMessageAltsList = new List<S1000D_BitMessageAlts>();

        /// <summary>
        /// Built from warningMalfunctionAlts children and rendered under the "Associated
        /// Warning/Malfunctions" heading.
        /// </summary>
        private List<S1000D_WarningMalfuntionAlts> m_WarningMalfunctionAltsList = new List<S1000D_WarningMalfuntionAlts>();

        /// <summary>
        /// Built from assocWarningMalfunctionAlts children with the same element type as the list
        /// above, but rendered under the "Possible Associated Warning/Malfunctions" heading.
        /// </summary>
        private List<S1000D_WarningMalfuntionAlts> m_AssocWarningMalfunctionAltsList = new List<S1000D_WarningMalfuntionAlts>();

        /// <summary>
        /// Child elements are parsed here rather than in Perform, so the lists reflect the XML at
        /// construction time. The relative names select only direct children of the source node,
        /// and each child is built with the context and applicability held by the base element.
        /// </summary>
        public S1000D_BasicCorrelatedFaults(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability) 
        {
            foreach (XmlNode bitMessageAltsNode in p_SourceNode.SelectNodes("bitMessageAlts"))
            {
                var item = new S1000D_BitMessageAlts(bitMessageAltsNode, p_DMContext, p_Applicability);
                if (item != null)
                    m_BitMessageAltsList.Add(item);
            }

            foreach (XmlNode warningMalfunctionAlts in p_SourceNode.SelectNodes("warningMalfunctionAlts"))
            {
                var item = new S1000D_WarningMalfuntionAlts(warningMalfunctionAlts, p_DMContext, p_Applicability);
                if (item != null)
                    m_WarningMalfunctionAltsList.Add(item);
            }

            foreach (XmlNode assocWarningMalfunctionAlts in p_SourceNode.SelectNodes("assocWarningMalfunctionAlts"))
            {
                var item = new S1000D_WarningMalfuntionAlts(assocWarningMalfunctionAlts, p_DMContext, p_Applicability);
                if (item != null)
                    m_AssocWarningMalfunctionAltsList.Add(item);
            }
        }

        override public int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay declines, nothing is drawn and the caller's top is handed back
            // unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // Each section is skipped entirely, heading included, when its list is empty.
            if (m_BitMessageAltsList.Count > 0)
            {
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "Fault Message", p_Top, p_Left, p_Width).Bottom;
                p_Top += S1000D_StylesManager.SpaceAfter;

                // Every bit message table is followed by SpaceAfter, so the gap also appears after
                // the last one.
                foreach (var bitMessageAlts in m_BitMessageAltsList)
                    p_Top = bitMessageAlts.Perform(p_Top, p_Left, p_Width) + S1000D_StylesManager.SpaceAfter;
            }

            if (m_WarningMalfunctionAltsList.Count > 0)
            {
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "Associated Warning/Malfunctions", p_Top, p_Left, p_Width).Bottom;
                p_Top += S1000D_StylesManager.SpaceAfter;

                // The five calls draw the sub-tables in this fixed order; a category with no
                // matching items produces no header and no space.
                PerformSubTable(m_WarningMalfunctionAltsList, WarningMalfunctionSubTableCategories.EcamAlerts);
                PerformSubTable(m_WarningMalfunctionAltsList, WarningMalfunctionSubTableCategories.CockpitLocalEffects);
                PerformSubTable(m_WarningMalfunctionAltsList, WarningMalfunctionSubTableCategories.CabinLocalEffects);
                PerformSubTable(m_WarningMalfunctionAltsList, WarningMalfunctionSubTableCategories.CrewMaintObservations);
                PerformSubTable(m_WarningMalfunctionAltsList, WarningMalfunctionSubTableCategories.MaintenanceLocalEffect);
            }


            if (m_AssocWarningMalfunctionAltsList.Count > 0)
            {
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "Possible Associated Warning/Malfunctions", p_Top, p_Left, p_Width).Bottom;
                p_Top += S1000D_StylesManager.SpaceAfter;

                // The same category split as above, applied to the possible associated list.
                PerformSubTable(m_AssocWarningMalfunctionAltsList, WarningMalfunctionSubTableCategories.EcamAlerts);
                PerformSubTable(m_AssocWarningMalfunctionAltsList, WarningMalfunctionSubTableCategories.CockpitLocalEffects);
                PerformSubTable(m_AssocWarningMalfunctionAltsList, WarningMalfunctionSubTableCategories.CabinLocalEffects);
                PerformSubTable(m_AssocWarningMalfunctionAltsList, WarningMalfunctionSubTableCategories.CrewMaintObservations);
                PerformSubTable(m_AssocWarningMalfunctionAltsList, WarningMalfunctionSubTableCategories.MaintenanceLocalEffect);
            }

            // Closing spacer row in default style, drawn even when all three lists are empty.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "  ", p_Top, p_Left, p_Width).Bottom;
            return p_Top;
        }

        /// <summary>
        /// Selects the items of one category and draws them under a header, writing straight into
        /// p_Top. Each case runs one pass per recognised value, so items come out grouped by value
        /// in pass order while keeping their list order within a pass. For example, cockpit items
        /// EFIS a, ECAM b, EFIS c come out as b, a, c. The conditions in each case exclude one
        /// another, so an item is added at most once. An item whose category matches but whose
        /// values match no pass is not shown at all.
        /// </summary>
        private void PerformSubTable(List<S1000D_WarningMalfuntionAlts> i_InputList, WarningMalfunctionSubTableCategories i_SubTableCategory)
        {
            var subList = new List<S1000D_WarningMalfuntionAlts>();

            switch(i_SubTableCategory)
            {
                case WarningMalfunctionSubTableCategories.EcamAlerts:
                    foreach (var item in i_InputList)
                    {
                        // String comparisons here are exact and case-sensitive, so "da" would not
                        // match "DA".
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "DA")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "ECAM WARNING")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "INOP SYSTEM")
                            subList.Add(item);
                    }
                    break;

                // Among cockpit items, LOCAL is accepted only with reference letter X, and only in
                // the last pass.
                case WarningMalfunctionSubTableCategories.CockpitLocalEffects:
                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "ECAM")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "EFIS")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "MFD")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "HUD")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "OIS")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "LOCAL" && item.FaultCodeRefLetter == "X")
                            subList.Add(item);
                    }


                    break;

                case WarningMalfunctionSubTableCategories.CabinLocalEffects:
                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "LOCAL" && item.FaultCodeRefLetter == "B")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "Cabin crew terminals")
                            subList.Add(item);
                    }
                    break;

                // Crew/maintenance observations are chosen by reference letter alone, whatever
                // their fault category, in the order C, E, T.
                case WarningMalfunctionSubTableCategories.CrewMaintObservations:
                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCodeRefLetter == "C")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCodeRefLetter == "E")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCodeRefLetter == "T")
                            subList.Add(item);
                    }
                    break;

                // OMS entries come before LOCAL ones; OMS accepts K, J and Z while LOCAL accepts
                // only K and J.
                case WarningMalfunctionSubTableCategories.MaintenanceLocalEffect:
                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "OMS" && item.FaultCodeRefLetter == "K")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "OMS" && item.FaultCodeRefLetter == "J")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "OMS" && item.FaultCodeRefLetter == "Z")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "LOCAL" && item.FaultCodeRefLetter == "K")
                            subList.Add(item);
                    }

                    foreach (var item in i_InputList)
                    {
                        if (item.SubTableCategory == i_SubTableCategory && item.FaultCategory == "LOCAL" && item.FaultCodeRefLetter == "J")
                            subList.Add(item);
                    }
                    break;

                // Any other category value draws nothing and leaves p_Top unchanged.
                default:
                    return;
            }

            // The header is drawn only when at least one item qualifies, so an empty category
            // leaves no trace.
            if(subList.Count > 0)
            {
                PerformSubTableHeder(i_SubTableCategory);

                foreach (var item in subList)
                {
                    // Each item's Perform result becomes the top for the next item.
                    p_Top = item.Perform(p_Top, p_Left, p_Width);
                }

                p_Top += S1000D_StylesManager.SpaceAfter;
            }

        }

        /// <summary>
        /// Draws the category label row and then a one-row column header table, advancing p_Top
        /// after each. The column list {2, 5, 3} matches the one used by the bit message table, but
        /// the third heading reads Type rather than Source.
        /// </summary>
        private void PerformSubTableHeder(WarningMalfunctionSubTableCategories i_SubTableCategory)
        {
            switch (i_SubTableCategory)
            {
                case WarningMalfunctionSubTableCategories.EcamAlerts:
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "ECAM Alert", p_Top, p_Left, p_Width).Bottom;
                    break;

                case WarningMalfunctionSubTableCategories.CockpitLocalEffects:
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "Cockpit Local Effect", p_Top, p_Left, p_Width).Bottom;
                    break;

                case WarningMalfunctionSubTableCategories.CabinLocalEffects:
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "Cabin Local Effect", p_Top, p_Left, p_Width).Bottom;
                    break;

                case WarningMalfunctionSubTableCategories.CrewMaintObservations:
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "Crew/Maint Observation", p_Top, p_Left, p_Width).Bottom;
                    break;

                case WarningMalfunctionSubTableCategories.MaintenanceLocalEffect:
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "Maintenance Local Effect", p_Top, p_Left, p_Width).Bottom;
                    break;

                // An unknown category returns before the column header table is built, so nothing
                // is drawn.
                default:
                    return;
            }

            var table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double>() { 2.0f, 5.0f, 3.0f });
            table.AddRow(S1000D_StyleEnum.Table_Gray, new List<string>() { "Fault Code", "Message", "Type" }, false);
            p_Top = table.Perform();
        }
    }
}
