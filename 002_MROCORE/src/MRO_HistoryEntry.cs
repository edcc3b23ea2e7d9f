/*
 * Records one navigation step so it can be shown in a history list and replayed later. The step is
 * either a displayed unit in a manual or a search with up to four criteria. The first constructor
 * stores the target manual, key, reference and title. The second constructor reads the criteria
 * from the service builder fields and builds the display texts from the mode. Info1, Info2 and
 * Info3 are the columns a list shows, and Replay re-runs the stored action against whichever
 * publication is current when it is called.
 */
using MRO.CORE;
using System;
using System.Collections.Generic;
using System.Linq;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class MRO_HistoryEntry
    {
        /// <summary>
        /// Display columns: Info1 names the kind of entry, Info2 its reference or search type, and
        /// Info3 its title or the joined criteria.
        /// </summary>
        private string m_Info1 = "";
        private string m_Info2 = "";
        private string m_Info3 = "";
        /// <summary>
        /// Trimmed search criteria; Replay passes them to the search managers, and each manager
        /// takes a different number of them.
        /// </summary>
        private string m_Criteria1 = "";
        private string m_Criteria2 = "";
        private string m_Criteria3 = "";
        private string m_Criteria4 = "";
        /// <summary>
        /// Target of a DU entry; only the manual-based constructor sets these, and the DU branches
        /// of Replay read them.
        /// </summary>
        private string m_TargetRef = "";
        private string m_TargetTitle = "";
        private string m_TargetKey = "";

        /// <summary>
        /// Order in the history list, one more than the entry added before; the ascending comparer
        /// sorts on it alone.
        /// </summary>
        public int Index;
        /// <summary>
        /// Stays false when the mode-based constructor gets a mode other than the four searches, so
        /// such entries carry no Info1 or Info2.
        /// </summary>
        private bool m_isValid = false;
        private HistoryModeEnum m_Mode;
        private MRO_MANUAL m_TargetManual;

        public bool isValid
        {
            get { return m_isValid; }
        }
        public string Info1
        {
            get { return m_Info1; }
        }
        public string Info2
        {
            get { return m_Info2; }
        }
        public string Info3
        {
            get { return m_Info3; }
        }
        public HistoryModeEnum Mode
        {
            get { return m_Mode; }
        }

        /// <summary>
        /// Builds a DU entry, which is always valid; i_Manual must be non-null because its Type is
        /// read at once.
        /// </summary>
        public MRO_HistoryEntry(MRO_MANUAL i_Manual, string i_Key, string i_Ref, string i_Title)
        {
            m_Mode = HistoryModeEnum.DU;

            m_TargetManual = i_Manual;
            m_TargetKey = i_Key;
            m_TargetRef = i_Ref;
            m_TargetTitle = i_Title;

            m_Info1 = i_Manual.Type;
            m_Info2 = m_TargetRef;
            m_Info3 = m_TargetTitle;

            m_isValid = true;
        }

        public MRO_HistoryEntry(HistoryModeEnum i_Mode)
        {
            m_Mode = i_Mode;

            // Criteria are read from service builder fields 10 to 13 at construction, so they
            // reflect those fields' values at that moment.
            m_Criteria1 = TalledorServiceBuilder.Fields(10).Trim();
            m_Criteria2 = TalledorServiceBuilder.Fields(11).Trim();
            m_Criteria3 = TalledorServiceBuilder.Fields(12).Trim();
            m_Criteria4 = TalledorServiceBuilder.Fields(13).Trim();

            // Info3 joins the criteria with " | " and pads missing earlier ones with empty slots
            // so each criterion keeps its position: criteria "A", "", "C" give "A", then "A |"
            // because no pipe exists yet, then "A | | C".
            m_Info3 = m_Criteria1;
            if (m_Criteria2 != "")
                m_Info3 += " | " + m_Criteria2;
            if (m_Criteria3 != "")
            {
                if (m_Info3 == "")
                    m_Info3 = " | |";
                else if (m_Info3.Split('|').Length - 1 == 0)
                    m_Info3 += " |";
                m_Info3 += " | " + m_Criteria3;
            }
            if (m_Criteria4 != "")
            {
                // Pads up to two pipes before the fourth criterion: "A | B" (one pipe) becomes "A
                // | B |" and then "A | B | | D"; with two or more pipes already, nothing is added.
                if (m_Info3 == "")
                    m_Info3 = " | | |";
                else
                {
                    int l_c = m_Info3.Split('|').Length - 1;
                    if (l_c == 0)
                        m_Info3 += " | |";
                    else if (l_c == 1)
                        m_Info3 += " |";
                }
                m_Info3 += " | " + m_Criteria4;
            }

            // Only the four search modes set Info1 and Info2 and mark the entry valid; any other
            // mode returns early, leaving isValid false.
            switch (m_Mode)
            {
                case HistoryModeEnum.SEARCH_FIN:
                    m_Info1 = "SEARCH";
                    // The label depends on the publication that is current at construction, not at
                    // replay.
                    if (MRO_CONTEXT.CurrentPublication.isAirbus)
                        m_Info2 = "FIN";
                    else
                        m_Info2 = "Equip. Nbr";
                    break;

                case HistoryModeEnum.SEARCH_PNR:
                    m_Info1 = "SEARCH";
                    m_Info2 = "P/N";
                    break;

                case HistoryModeEnum.SEARCH_KWD:
                    m_Info1 = "SEARCH";
                    m_Info2 = "KEYWORD";
                    break;

                case HistoryModeEnum.SEARCH_TSM:
                    m_Info1 = "SEARCH";
                    m_Info2 = "TROUBLESHOOTING";
                    break;

                default:
                    return;
            }

            m_isValid = true;
        }

        /// <summary>
        /// Re-runs the stored action by choosing the manager first from the current publication's
        /// Category and then from Mode. Any combination not handled, such as a FIN search in a FOPS
        /// publication, falls through to DisplayTypesEnum.CURRENT.
        /// </summary>
        public DisplayTypesEnum Replay()
        {
            switch (MRO_CONTEXT.CurrentPublication.Category)
            {
                case DataBaseCategories.ATA_V6:
                    switch (m_Mode)
                    {
                        case HistoryModeEnum.DU:
                            return ATA_V6.DuManager.DisplayDU_FromManualAndKey(m_TargetManual.Type, m_TargetKey, "");

                        case HistoryModeEnum.SEARCH_FIN:
                            return ATA_V6.SearchManager.FinAccess(m_Criteria1, m_Criteria2);

                        case HistoryModeEnum.SEARCH_KWD:
                            return ATA_V6.SearchManager.KeywordsAtaRefAccess(m_Criteria1, m_Criteria2, "", "");

                        case HistoryModeEnum.SEARCH_PNR:
                            return ATA_V6.SearchManager.PartNumberAccess(m_Criteria1, m_Criteria2, "");

                        case HistoryModeEnum.SEARCH_TSM:
                            // A troubleshooting search picks the Airbus or Boeing variant by
                            // program, and unlisted programs take the Airbus one.
                            switch (MRO_CONTEXT.CurrentPublication.Program)
                            {
                                case ProgramEnum.SA:
                                case ProgramEnum.LR:
                                case ProgramEnum.DD:
                                    return ATA_V6.SearchManager.TroubleShooting_AIRBUS(m_Criteria1, m_Criteria2, m_Criteria3);

                                case ProgramEnum.BOEING:
                                case ProgramEnum.EMBRAER:
                                    return ATA_V6.SearchManager.TroubleShooting_BOEING(m_Criteria1, m_Criteria2, m_Criteria3);

                                default:
                                    return ATA_V6.SearchManager.TroubleShooting_AIRBUS(m_Criteria1, m_Criteria2, m_Criteria3);
                            }
                    }
                    break;

                case DataBaseCategories.S1000D:
                    switch (m_Mode)
                    {
                        case HistoryModeEnum.DU:
                            return S1000D_DmManager.DisplayDM_FromRepIdAndID(m_TargetManual.ID, m_TargetKey);

                        case HistoryModeEnum.SEARCH_FIN:
                            // S1000D searches use only the first criterion, except
                            // troubleshooting, which uses three.
                            return S1000D_SearchManager.FinAccess(m_Criteria1, 0);

                        case HistoryModeEnum.SEARCH_KWD:
                            return S1000D_SearchManager.KeywordsAccess(m_Criteria1);

                        case HistoryModeEnum.SEARCH_PNR:
                            return S1000D_SearchManager.PartNumberAccess(m_Criteria1);

                        case HistoryModeEnum.SEARCH_TSM:
                            return S1000D_SearchManager.TroubleShooting(m_Criteria1, m_Criteria2, m_Criteria3);
                    }
                    break;

                case DataBaseCategories.FOPS:
                    switch (m_Mode)
                    {
                        case HistoryModeEnum.DU:
                            // The unit opens in its own manual, which becomes current, as a FOPS link into another manual.
                            MRO_CONTEXT.CurrentManualIndex = m_TargetManual.ID;
                            return FOPS_DUManager.DisplayDU_FromCode(m_TargetKey);

                        case HistoryModeEnum.SEARCH_KWD:
                            return FOPS_SearchManager.GlobalSearch(m_Criteria1);
                    }
                    break;
            }
            return DisplayTypesEnum.CURRENT;
        }
    }

    /// <summary>
    /// Sorts entries by Index ascending; equal Index values compare as 0.
    /// </summary>
    public class MRO_HistoryEntry_Ascendant_Comparer : IComparer<MRO_HistoryEntry>
    {
        public int Compare(MRO_HistoryEntry i_Obj1, MRO_HistoryEntry i_Obj2)
        {
            if (i_Obj1.Index < i_Obj2.Index)
                return -1;
            else if (i_Obj1.Index > i_Obj2.Index)
                return 1;
            else
                return 0;
        }
    }
}
