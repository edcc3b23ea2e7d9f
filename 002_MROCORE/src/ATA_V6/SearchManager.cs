using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Searches the ATA V6 publications. The found references are listed in the table of contents,
    /// where a selection opens them; the accesses of a link (ATA reference, panel) open the first
    /// reference found.
    /// </summary>
    public static class SearchManager
    {
        /// <summary>
        /// The search page, read as it names its fields: the key word page (SearchFullTextAndAta)
        /// has the key words in field 10 and an ATA reference in field 11, the FIN page the FIN in
        /// field 10, the part number page the part number in field 10 and an additional word in
        /// field 11, the other pages (and the FIN page when field 10 is empty) an ATA reference in
        /// field 10 and the message (key words) in field 11.
        /// </summary>
        public static DisplayTypesEnum Perform(int i_SenderId, bool i_isReplay)
        {
            if (i_isReplay)
            {
                return TocManager.ProcessTocSelect(0, true);
            }
            MRO_DB_REQUEST l_Fields = MRO_CONTEXT.DB_Requests[SearchModeEnum.ATA_V6_DU_BY_ATAREF_AND_KEYWORDS];
            l_Fields.SetCriteriaFromTextPad();
            // The search enters the history in the mode whose Replay runs it again (none runs the TS page's key words);
            // an empty search, which shows an error, does not.
            if (l_Fields.Criteria1 != "" || l_Fields.Criteria2 != "")
            {
                MRO_CONTEXT.CurrentPublication.SmartHistory.Add(new MRO_HistoryEntry((SendersIdEnum)i_SenderId switch
                {
                    SendersIdEnum.SearchByFin => HistoryModeEnum.SEARCH_FIN,
                    SendersIdEnum.SearchByRefNumber => HistoryModeEnum.SEARCH_PNR,
                    SendersIdEnum.SearchFullTextAndAta => HistoryModeEnum.SEARCH_KWD,
                    _ => HistoryModeEnum.UNKNOWN,
                }));
            }
            if (i_SenderId == (int)SendersIdEnum.SearchFullTextAndAta)
            {
                return KeywordsAtaRefAccess(l_Fields.Criteria1, l_Fields.Criteria2, MRO_CONTEXT.CurrentManual.Type);
            }
            if (i_SenderId == (int)SendersIdEnum.SearchByFin && l_Fields.Criteria1 != "")
            {
                return FinAccess(l_Fields.Criteria1, MRO_CONTEXT.CurrentManual.Type);
            }
            if (i_SenderId == (int)SendersIdEnum.SearchByRefNumber && (l_Fields.Criteria1 != "" || l_Fields.Criteria2 != ""))
            {
                return PartNumberAccess(l_Fields.Criteria1, l_Fields.Criteria2, MRO_CONTEXT.CurrentManual.Type);
            }
            return KeywordsAtaRefAccess(l_Fields.Criteria2, l_Fields.Criteria1, MRO_CONTEXT.CurrentManual.Type);
        }

        public static DisplayTypesEnum KeywordsAtaRefAccess(string i_Keywords, string i_AtaRef, string i_Manual, string i_Type = "")
        {
            if (i_Keywords == "" && i_AtaRef == "")
            {
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.ERROR_1E);
                BackManager.PushEnabled = false;
                return DisplayTypesEnum.SEARCH_PAGE;
            }
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[SearchModeEnum.ATA_V6_DU_BY_ATAREF_AND_KEYWORDS];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_AtaRef;
            l_Request.Criteria2 = i_Keywords == "" ? "" : MRO_DB_REQUEST.FormatFullTextSearchCriteria(i_Keywords);
            // The words marked are those searched: "pack* AND valve" gives "%PACK% AND %VALVE%".
            MRO_CONTEXT.WordsToHighlight = l_Request.Criteria2;
            l_Request.Criteria3 = i_Type;
            l_Request.Criteria5 = i_Manual;
            return ShowResults(l_Request, (i_Keywords + " " + i_AtaRef).Trim());
        }

        public static DisplayTypesEnum FinAccess(string i_Fin, string i_Manual)
        {
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[SearchModeEnum.EIN_CROSS_SEARCH];
            l_Request.ResetCriteria();
            // A "*" at the end, as the page offers, looks up the FINs that begin so (the FAMILY criterion).
            l_Request.Criteria1 = i_Fin.TrimEnd('*');
            l_Request.Criteria2 = i_Manual.ToUpperInvariant();
            l_Request.Criteria3 = i_Fin.EndsWith("*") ? "FAMILY" : "";
            MRO_CONTEXT.WordsToHighlight = l_Request.Criteria1;
            return ShowResults(l_Request, i_Fin);
        }

        public static DisplayTypesEnum PartNumberAccess(string i_PartNumber, string i_Text, string i_Manual)
        {
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[i_Text != "" ? SearchModeEnum.PART_CROSS_SEARCH_WITH_TEXT : SearchModeEnum.PART_CROSS_SEARCH_WITH_ONLY_PNR];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_PartNumber.ToUpperInvariant().Replace("*", "%");
            // The additional word is looked up in the item's text and title, with any part number when none is given.
            if (i_Text != "")
            {
                l_Request.Criteria2 = MRO_DB_REQUEST.GetCleanedText(i_Text.ToUpperInvariant()).Replace("*", "%");
                if (l_Request.Criteria1 == "") l_Request.Criteria1 = "%";
            }
            l_Request.Criteria3 = i_Manual;
            MRO_CONTEXT.WordsToHighlight = l_Request.Criteria1 + "|" + l_Request.Criteria2;
            return ShowResults(l_Request, (i_PartNumber + " " + i_Text).Trim());
        }

        public static DisplayTypesEnum TroubleShooting_AIRBUS(string i_Criteria1, string i_Criteria2, string i_Criteria3)
        {
            return TroubleShooting(SearchModeEnum.CROSS_TS_SEARCH_SA, i_Criteria1, i_Criteria2, i_Criteria3);
        }

        public static DisplayTypesEnum TroubleShooting_BOEING(string i_Criteria1, string i_Criteria2, string i_Criteria3)
        {
            return TroubleShooting(SearchModeEnum.CROSS_TS_SEARCH_FRMFIM, i_Criteria1, i_Criteria2, i_Criteria3);
        }

        private static DisplayTypesEnum TroubleShooting(string i_RequestName, string i_Criteria1, string i_Criteria2, string i_Criteria3)
        {
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[i_RequestName];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_Criteria1;
            l_Request.Criteria2 = i_Criteria2;
            l_Request.Criteria3 = i_Criteria3;
            return ShowResults(l_Request, (i_Criteria1 + " " + i_Criteria2 + " " + i_Criteria3).Trim());
        }

        /// <summary>
        /// A hotspot of an external-wire row: the EXTWLIST front matter rows of this wire.
        /// </summary>
        public static DisplayTypesEnum ExtWRowHotSpotAccess(string i_BizDesc)
        {
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[SearchModeEnum.FRONT_MATTER_EXTWLIST];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_BizDesc;
            return ShowResults(l_Request, i_BizDesc);
        }

        /// <summary>
        /// A panel hotspot: opens the AMM data unit of the panel.
        /// </summary>
        public static DisplayTypesEnum PanAccess(string i_Panel)
        {
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[SearchModeEnum.ATA_V6_PANEL_INFO];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_Panel;
            l_Request.Criteria5 = "AMM";
            string l_Key = "";
            SqliteDataReader l_Reader = l_Request.GetReader(MRO_CONTEXT.CurrentManual.DBConnection);
            if (l_Reader.Read()) l_Key = l_Reader["KEY"].ToString();
            l_Reader.Close();
            if (l_Key == "")
            {
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
                return DisplayTypesEnum.CURRENT;
            }
            return DuManager.DisplayDU_FromManualAndKey("AMM", l_Key, "");
        }

        /// <summary>
        /// A reference into a manual (i_RefLoc may hold % wildcards): the manual of another
        /// publication when the list names one, else the manual of the current publication; the
        /// first reference found (of this type, when given) opens.
        /// </summary>
        public static DisplayTypesEnum InterPublicationAtaRefAccess(string i_RefLoc, string i_Manual, List<MRO_MANUAL> i_ManualList, string i_Type)
        {
            if (i_ManualList != null && i_ManualList.Count > 0)
            {
                MRO_CONTEXT.CurrentPubicationID = i_ManualList[0].OwnerDatabase.ID;
                Recordsets.SetDocumentationType(i_ManualList[0].ID);
            }
            else if (MRO_CONTEXT.CurrentManual.Type != i_Manual && MRO_CONTEXT.CurrentPublication.ContainsManual(i_Manual))
            {
                Recordsets.SetDocumentationType(MRO_CONTEXT.CurrentPublication.GetManualIdFromType(i_Manual));
            }
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[SearchModeEnum.ATA_V6_DU_BY_LITEKEY_AND_OBJECT_AND_MANUAL];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_RefLoc;
            l_Request.Criteria2 = i_Type;
            l_Request.Criteria5 = MRO_CONTEXT.CurrentManual.Type;
            string l_Key = "";
            SqliteDataReader l_Reader = l_Request.GetReader(MRO_CONTEXT.CurrentManual.DBConnection);
            if (l_Reader.Read()) l_Key = l_Reader["KEY"].ToString();
            l_Reader.Close();
            if (l_Key == "")
            {
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
                return DisplayTypesEnum.CURRENT;
            }
            return DuManager.DisplayDU_FromKey(l_Key);
        }

        /// <summary>
        /// Lists the references the request finds in the current manual, that apply to the
        /// selected aircraft, as the rows of the table of contents.
        /// </summary>
        private static DisplayTypesEnum ShowResults(MRO_DB_REQUEST i_Request, string i_Search)
        {
            LinkManager.SELECTED_SEARCH_ITEM = i_Search;
            Dictionary<string, ROW_ATA_TOCItem> l_Rows = new Dictionary<string, ROW_ATA_TOCItem>();
            SqliteDataReader l_Reader = i_Request.GetReader(MRO_CONTEXT.CurrentManual.DBConnection);
            while (l_Reader.Read())
            {
                REFITEM l_Item = new REFITEM(l_Reader);
                if (l_Rows.ContainsKey(l_Item.KEY) || !MRO_CONTEXT.isCurrentEffectivityInRange(l_Item.EFFECT.VirtualRange())) continue;
                ROW_ATA_TOCItem l_Row = new ROW_ATA_TOCItem();
                l_Row.Key = l_Item.KEY;
                l_Row.Reference = l_Item.FORMATTEDKEY;
                l_Row.Title = l_Item.TITLE;
                l_Row.Type = l_Item.TAGNAME;
                l_Rows.Add(l_Row.Key, l_Row);
            }
            l_Reader.Close();

            TocManager.TocRecordset = new RS_ATA_TOCItems(1);
            TocManager.TocRecordset.Rows = l_Rows;
            TocManager.SelectedRow = null;
            TocManager.TargetKey = "";
            TocManager.ActiveLevel = 1;
            TocManager.TocRecordset.XMLWrite();
            return DisplayTypesEnum.S1000D_TOC;
        }
    }
}
