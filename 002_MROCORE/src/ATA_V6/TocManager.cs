using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Table of contents of the ATA V6 manuals, which opens one level per selection: a chapter,
    /// section or subject row opens or closes its children, any other row opens its data unit.
    /// The rows' sender ids are 60000 + level x 1000 + their place (from 1).
    /// </summary>
    public static class TocManager
    {
        public static RS_ATA_TOCItems TocRecordset = new RS_ATA_TOCItems(1);
        public static int ActiveLevel = 0;
        public static ROW_ATA_TOCItem SelectedRow = null;
        public static string TargetKey = "";
        public static string SelectedRef = "";
        public static string DUTargetReference = "";

        /// <summary>
        /// Sender id 0 lists the chapters of the current manual, -1 and -2 its highlights. Replay
        /// shows the selected data unit again or the current rows.
        /// </summary>
        public static DisplayTypesEnum ProcessTocSelect(int i_SenderId, bool i_isReplay)
        {
            if (i_isReplay)
            {
                if (!BackManager.TOCMode && SelectedRow != null && SelectedRow.isDU)
                {
                    return DuManager.DisplayDU_FromKey(SelectedRow.Key);
                }
                TocRecordset.XMLWrite();
                return DisplayTypesEnum.S1000D_TOC;
            }

            DUTargetReference = "";
            Dictionary<string, ROW_ATA_TOCItem> l_Rows = new Dictionary<string, ROW_ATA_TOCItem>();
            if (i_SenderId <= 60000)
            {
                SelectedRow = null;
                TargetKey = "";
                SelectedRef = "";
                ActiveLevel = 1;
                if (i_SenderId < 0)
                {
                    AddHighlights(l_Rows, "");
                }
                else
                {
                    AddChildren(l_Rows, "", 1);
                }
            }
            else
            {
                int l_Index = ((i_SenderId - 60000) % 1000) - 1;
                if (l_Index < 0 || l_Index >= TocRecordset.Rows.Count)
                {
                    Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
                    return DisplayTypesEnum.CURRENT;
                }
                SelectedRow = new List<ROW_ATA_TOCItem>(TocRecordset.Rows.Values)[l_Index];
                TargetKey = SelectedRow.Key;
                SelectedRef = SelectedRow.Reference;

                // A data unit row opens the data unit and leaves the list unchanged.
                if (SelectedRow.isDU)
                {
                    DUTargetReference = SelectedRow.Reference;
                    TocRecordset.SelectedKey = SelectedRow.Key;
                    return DuManager.DisplayDU_FromKey(SelectedRow.Key);
                }

                // Selecting a selected row again closes its branch; rows deeper than it close, the
                // rows above it (the other chapters, sections...) stay.
                bool l_isAlreadySelected = SelectedRow.Selected;
                SelectedRow.Selected = !l_isAlreadySelected;
                ActiveLevel = l_isAlreadySelected ? SelectedRow.Level : SelectedRow.Level + 1;
                foreach (KeyValuePair<string, ROW_ATA_TOCItem> l_Pair in TocRecordset.Rows)
                {
                    ROW_ATA_TOCItem l_Row = l_Pair.Value;
                    if (l_Row.Level > SelectedRow.Level) continue;
                    if (l_Row.Level == SelectedRow.Level && l_Row != SelectedRow) l_Row.Selected = false;
                    l_Rows.Add(l_Pair.Key, l_Row);
                    if (l_Row == SelectedRow && !l_isAlreadySelected)
                    {
                        AddChildren(l_Rows, l_Row.Key, l_Row.Level + 1);
                    }
                }
            }
            TocRecordset.Rows = l_Rows;
            TocRecordset.Level = ActiveLevel;
            TocRecordset.SelectedKey = TargetKey;
            TocRecordset.XMLWrite();
            return DisplayTypesEnum.S1000D_TOC;
        }

        /// <summary>
        /// Adds the references of the current manual whose parent is i_ParentKey ("" for the
        /// chapters) that apply to the selected aircraft.
        /// </summary>
        private static void AddChildren(Dictionary<string, ROW_ATA_TOCItem> io_Rows, string i_ParentKey, int i_Level)
        {
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[SearchModeEnum.ATA_V6_TOC];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_ParentKey;
            l_Request.Criteria5 = MRO_CONTEXT.CurrentManual.Type;
            SqliteDataReader l_Reader = l_Request.GetReader(MRO_CONTEXT.CurrentManual.DBConnection);
            while (l_Reader.Read())
            {
                REFITEM l_Item = new REFITEM(l_Reader);
                if (io_Rows.ContainsKey(l_Item.KEY) || !MRO_CONTEXT.isCurrentEffectivityInRange(l_Item.EFFECT.VirtualRange())) continue;
                ROW_ATA_TOCItem l_Row = new ROW_ATA_TOCItem();
                l_Row.Key = l_Item.KEY;
                l_Row.Reference = l_Item.FORMATTEDKEY;
                l_Row.Title = l_Item.TITLE;
                l_Row.Type = l_Item.TAGNAME;
                l_Row.Level = i_Level;
                io_Rows.Add(l_Row.Key, l_Row);
            }
            l_Reader.Close();
        }

        /// <summary>
        /// Adds one row per highlighted data unit of the current manual (only the one with the key
        /// i_Key when it is given), with the change as its details.
        /// </summary>
        private static void AddHighlights(Dictionary<string, ROW_ATA_TOCItem> io_Rows, string i_Key)
        {
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[SearchModeEnum.ATA_V6_HIGHLIGHTS_EXPORT];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = MRO_CONTEXT.CurrentManual.Type;
            SqliteDataReader l_Reader = l_Request.GetReader(MRO_CONTEXT.CurrentPublication.INDEXES.DBConnection);
            while (l_Reader.Read())
            {
                if (i_Key != "" && l_Reader["REF"].ToString() != i_Key) continue;
                ROW_ATA_TOCItem l_Row = new ROW_ATA_TOCItem();
                l_Row.Key = l_Reader["REF"].ToString();
                l_Row.Reference = l_Row.Key;
                l_Row.Title = l_Reader["TITLE"].ToString();
                l_Row.Details = l_Reader["CHGDESC"].ToString();
                l_Row.Type = l_Reader["NODENAME"].ToString();
                if (!io_Rows.ContainsKey(l_Row.Key)) io_Rows.Add(l_Row.Key, l_Row);
            }
            l_Reader.Close();
        }

        /// <summary>
        /// True when the data unit with this key is among the highlights of the current manual.
        /// </summary>
        public static bool HasHighlights(string i_Key)
        {
            Dictionary<string, ROW_ATA_TOCItem> l_Rows = new Dictionary<string, ROW_ATA_TOCItem>();
            AddHighlights(l_Rows, i_Key);
            return l_Rows.Count > 0;
        }

        /// <summary>
        /// Lists the highlights of the current data unit as those of the manual are listed; its
        /// row opens it again.
        /// </summary>
        public static DisplayTypesEnum ShowCurrentHighlights()
        {
            Dictionary<string, ROW_ATA_TOCItem> l_Rows = new Dictionary<string, ROW_ATA_TOCItem>();
            AddHighlights(l_Rows, MRO_CONTEXT.CurrentATA_DU.Key);
            SelectedRow = null;
            TargetKey = "";
            TocRecordset.Rows = l_Rows;
            TocRecordset.XMLWrite();
            return DisplayTypesEnum.S1000D_TOC;
        }

        /// <summary>
        /// Opens the table of contents down to the current data unit by selecting each of its
        /// parents in turn, and marks its row.
        /// </summary>
        public static DisplayTypesEnum OpenTocOnCurrentDocument()
        {
            List<string> l_Parents = new List<string>();
            REFITEM l_Item = (MRO_CONTEXT.CurrentATA_DU != null) ? REFITEM.GetInternalReferenceByKey(MRO_CONTEXT.CurrentATA_DU.Key) : null;
            string l_Key = (l_Item != null) ? l_Item.PARENTKEY : "";
            while (l_Key != "" && !l_Parents.Contains(l_Key))
            {
                l_Parents.Insert(0, l_Key);
                REFITEM l_Parent = REFITEM.GetInternalReferenceByKey(l_Key);
                l_Key = (l_Parent != null) ? l_Parent.PARENTKEY : "";
            }

            ProcessTocSelect(0, false);
            foreach (string l_Parent in l_Parents)
            {
                int l_Index = new List<string>(TocRecordset.Rows.Keys).IndexOf(l_Parent);
                if (l_Index < 0) break;
                ProcessTocSelect(60000 + (TocRecordset.Level * 1000) + l_Index + 1, false);
            }

            if (l_Item != null && TocRecordset.Rows.ContainsKey(l_Item.KEY))
            {
                SelectedRow = TocRecordset.Rows[l_Item.KEY];
                TargetKey = l_Item.KEY;
                TocRecordset.SelectedKey = TargetKey;
                TocRecordset.XMLWrite();
            }
            return DisplayTypesEnum.S1000D_TOC;
        }
    }
}
