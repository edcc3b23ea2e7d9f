namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Follows the links of the current ATA V6 data unit: the sender id of a clicked link is its
    /// place in the data unit's LinkTable plus 1000000. The last link followed is kept for the
    /// usage log and for the element that resolves it.
    /// </summary>
    public static class LinkManager
    {
        public static LINK SELECTED_LINK = null;
        public static object SELECTED_SEARCH_ITEM = null;

        public static DisplayTypesEnum OpenLink(int i_SenderId, bool i_isReplay)
        {
            SELECTED_LINK = null;
            SELECTED_SEARCH_ITEM = null;
            int l_Index = i_SenderId - 1000000;
            if (MRO_CONTEXT.CurrentATA_DU == null || l_Index < 0 || l_Index >= MRO_CONTEXT.CurrentATA_DU.LinkTable.Count)
            {
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
                return DisplayTypesEnum.CURRENT;
            }
            return FollowLink(MRO_CONTEXT.CurrentATA_DU.LinkTable[l_Index]);
        }

        private static DisplayTypesEnum FollowLink(LINK i_Link)
        {
            SELECTED_LINK = i_Link;
            switch (i_Link.Type)
            {
                case LinkTypes.DU_LINK:
                    return i_Link.LinkSource.ResolveLink();
                case LinkTypes.INTERPUB_LINK:
                    MRO_CONTEXT.CurrentPubicationID = i_Link.TargetManual.OwnerDatabase.ID;
                    return DuManager.DisplayDU_FromManualAndKey(i_Link.TargetManual.Type, i_Link.Target, "");
            }
            return DisplayTypesEnum.NO_CHANGE;
        }

        /// <summary>
        /// Follows the first link of the current data unit into one of these manuals; false when
        /// it has none.
        /// </summary>
        private static bool FollowFirstLinkTo(string i_Manuals, out DisplayTypesEnum o_Result)
        {
            o_Result = DisplayTypesEnum.NO_CHANGE;
            if (MRO_CONTEXT.CurrentATA_DU == null) return false;
            foreach (LINK l_Link in MRO_CONTEXT.CurrentATA_DU.LinkTable)
            {
                string l_Manual = (l_Link.LinkSource != null) ? l_Link.LinkSource.GetAttributeValue("REFMAN") : "";
                if (l_Manual != "" && ("|" + i_Manuals + "|").Contains("|" + l_Manual + "|"))
                {
                    o_Result = FollowLink(l_Link);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The fault symptoms of the current data unit: its first reference into the TSM.
        /// </summary>
        public static DisplayTypesEnum FaultSymptomsToolLink()
        {
            DisplayTypesEnum l_Result;
            if (FollowFirstLinkTo("TSM", out l_Result)) return l_Result;
            return Recordsets.GetFaultSymptomsForCurrentItem();
        }

        /// <summary>
        /// The AMM or IPC reference of the current data unit: its first reference into them.
        /// </summary>
        public static DisplayTypesEnum AmmIpcToolLink()
        {
            DisplayTypesEnum l_Result;
            if (FollowFirstLinkTo("AMM|AIPC|IPC", out l_Result)) return l_Result;
            return Recordsets.GetSeeInfo();
        }

        /// <summary>
        /// Opens the glossary of the AMM (its GLOSSARY data unit).
        /// </summary>
        public static DisplayTypesEnum LinkToAmmGlossary()
        {
            return DuManager.DisplayDU_FromManualAndKey("AMM", "GLOSSARY", "");
        }
    }
}
