using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;

namespace MRO.CORE
{
    /// <summary>
    /// S1000D searches in the CIR database: keywords, FIN, part number, trouble shooting, fault
    /// symptoms and wires. The data module found is opened; several are listed as links.
    /// </summary>
    public class S1000D_SearchManager
    {
        /// <summary>
        /// A search of the search page: the criteria are its fields 10 to 12; with all three empty
        /// the page stays, with the error ERROR_1E.
        /// </summary>
        public static DisplayTypesEnum Perform(int i_SenderId, bool i_isReplay)
        {
            string l_Criteria1 = Field(10);
            if (l_Criteria1 == "" && Field(11) == "" && Field(12) == "")
            {
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.ERROR_1E);
                BackManager.PushEnabled = false;
                return DisplayTypesEnum.SEARCH_PAGE;
            }
            // The search enters the history in the mode whose Replay runs it again; BACK runs it again without.
            if (!i_isReplay)
            {
                MRO_CONTEXT.CurrentPublication.SmartHistory.Add(new MRO_HistoryEntry((SendersIdEnum)i_SenderId switch
                {
                    SendersIdEnum.SearchByFin => HistoryModeEnum.SEARCH_FIN,
                    SendersIdEnum.SearchByRefNumber => HistoryModeEnum.SEARCH_PNR,
                    SendersIdEnum.SearchTS => HistoryModeEnum.SEARCH_TSM,
                    SendersIdEnum.SearchByKeywords => HistoryModeEnum.SEARCH_KWD,
                    _ => HistoryModeEnum.UNKNOWN,
                }));
            }
            switch ((SendersIdEnum)i_SenderId)
            {
                case SendersIdEnum.SearchByFin:
                    return FinAccess(l_Criteria1, 0);
                case SendersIdEnum.SearchByRefNumber:
                    return PartNumberAccess(l_Criteria1);
                case SendersIdEnum.SearchTS:
                    return TroubleShooting(l_Criteria1, Field(11), Field(12));
                case SendersIdEnum.SearchByKeywords:
                    return KeywordsAccess(l_Criteria1);
                default:
                    return DisplayTypesEnum.NO_CHANGE;
            }
        }

        private static string Field(int i_Key)
        {
            return TalledorServiceBuilder.ContainsField(i_Key) ? TalledorServiceBuilder.Fields(i_Key).Trim() : "";
        }

        /// <summary>
        /// A FIN, where a trailing '*' finds every FIN that starts with it.
        /// </summary>
        public static DisplayTypesEnum FinAccess(string i_FIN, int i_Mode)
        {
            return Search("S1000D_FIN_SEARCH", S1000D_LinkTypes.SearchFin, i_FIN.Replace("*", "%"), "", "");
        }

        public static DisplayTypesEnum KeywordsAccess(string i_Keywords)
        {
            return Search("S1000D_KEYWORDS_SEARCH", S1000D_LinkTypes.SearchFullText, MRO_DB_REQUEST.FormatFullTextSearchCriteria(i_Keywords), "", "");
        }

        public static DisplayTypesEnum PartNumberAccess(string i_PartNumber)
        {
            return Search("S1000D_PART_SEARCH", S1000D_LinkTypes.SearchPart, i_PartNumber.Replace("*", "%"), "", "");
        }

        public static DisplayTypesEnum TroubleShooting(string i_Criteria1, string i_Criteria2, string i_Criteria3)
        {
            return Search("S1000D_TS_BY", S1000D_LinkTypes.SearchOpenDM, i_Criteria1, i_Criteria2, i_Criteria3);
        }

        /// <summary>
        /// The fault isolation modules of the fault symptoms of a task.
        /// </summary>
        public static DisplayTypesEnum FaultSymptoms(string i_Reference)
        {
            return Search("S1000D_FAULT_SYMPTOMS", S1000D_LinkTypes.CorrelatedFaultList, i_Reference, "", "");
        }

        public static DisplayTypesEnum WiresByRefColor(string i_WireRef, string i_Color, bool i_isNormal)
        {
            return Search("S1000D_WIRE_BY_REFCOLOR", S1000D_LinkTypes.WireList, i_WireRef, i_Color, "");
        }

        /// <summary>
        /// Appends to the module shown, below i_Top, a link to each module that uses this part
        /// number.
        /// </summary>
        public static DisplayTypesEnum PartNumberReferenceAccess(string i_PartNumber, int i_Top, bool i_AppendToText)
        {
            S1000D_DM l_DM = MRO_CONTEXT.CurrentDataModule;
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["S1000D_PART_REFERENCE_SEARCH"];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_PartNumber;
            SqliteDataReader l_Reader = l_Request.GetReader(MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection);
            while (l_Reader.Read())
            {
                S1000D_LINK l_Link = new S1000D_LINK(l_DM.LinkTable.Count, (l_Reader["DMC"].ToString() + " " + l_Reader["TECH_NAME"].ToString()).Trim(), S1000D_LinkTypes.SearchOpenDM, l_Reader["DM_ID"].ToString());
                l_Link.AddIn_RepId = Int32.Parse(l_Reader["REPOSITORY_ID"].ToString());
                l_DM.LinkTable.Add(l_Link);
                if (i_AppendToText)
                {
                    i_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Link.Caption, i_Top, l_DM.WorkingArea.Left, l_DM.WorkingArea.Width).Bottom;
                }
            }
            l_Reader.Close();
            return DisplayTypesEnum.CURRENT;
        }

        /// <summary>
        /// Runs the search request on the CIR and opens what it finds in a new current module;
        /// the module shown stays current when nothing is found.
        /// </summary>
        private static DisplayTypesEnum Search(string i_RequestName, S1000D_LinkTypes i_Type, string i_Criteria1, string i_Criteria2, string i_Criteria3)
        {
            S1000D_LinkManager.SELECTED_SEARCH_ITEM = new S1000D_LINK(0, i_Criteria1, i_Type, (i_Criteria1 + " " + i_Criteria2 + " " + i_Criteria3).Trim());

            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[i_RequestName];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_Criteria1;
            l_Request.Criteria2 = i_Criteria2;
            l_Request.Criteria3 = i_Criteria3;

            S1000D_DM l_Previous = MRO_CONTEXT.CurrentDataModule;
            MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
            DisplayTypesEnum l_Result = MRO_CONTEXT.CurrentDataModule.Display(l_Request, MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection, true);
            if (l_Result == DisplayTypesEnum.CURRENT)
            {
                MRO_CONTEXT.CurrentDataModule = l_Previous;
            }
            return l_Result;
        }
    }
}
