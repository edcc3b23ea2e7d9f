using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
	/// <summary>
	/// Searches the DUs of the current FOPS document by keyword (field 10), code (field 11) and
	/// function code (field 12). The found DUs are listed in the table of contents, where a
	/// selection opens them.
	/// </summary>
	public class FOPS_SearchManager
	{
		public static DisplayTypesEnum Perform(int i_SenderId, bool i_isReplay)
		{
			if (i_isReplay)
			{
				return FOPS_TocManager.ProcessTocSelect(0, true);
			}
			MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[SearchModeEnum.FOPS_SEARCH];
			l_Request.SetCriteriaFromTextPad();
			// The key word search (field 10 alone) enters the history, whose Replay runs it again; a search by code or function
			// code, which Replay does not run, and an empty search, which shows an error, do not.
			if (l_Request.Criteria1 != "" && l_Request.Criteria2 + l_Request.Criteria3 == "") MRO_CONTEXT.CurrentPublication.SmartHistory.Add(new MRO_HistoryEntry(HistoryModeEnum.SEARCH_KWD));
			return Search(l_Request);
		}

		public static DisplayTypesEnum GlobalSearch(string i_Keyword)
		{
			MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests[SearchModeEnum.FOPS_SEARCH];
			l_Request.ResetCriteria();
			l_Request.Criteria1 = i_Keyword;
			return Search(l_Request);
		}

		private static DisplayTypesEnum Search(MRO_DB_REQUEST i_Request)
		{
			if (i_Request.Criteria1 == "" && i_Request.Criteria2 == "" && i_Request.Criteria3 == "")
			{
				Recordsets.RecordSetError.ShowError(GeneralErrorEnum.ERROR_1E);
				BackManager.PushEnabled = false;
				return DisplayTypesEnum.SEARCH_PAGE;
			}
			if (i_Request.Criteria1 != "") i_Request.Criteria1 = MRO_DB_REQUEST.FormatFullTextSearchCriteria(i_Request.Criteria1);
			MRO_CONTEXT.WordsToHighlight = i_Request.Criteria1;

			RS_FOPS_TOCItems l_Result = new RS_FOPS_TOCItems(FOPS_TocManager.TocRecordset.Level);
			FOPS_TocManager.AddRows(l_Result.Rows, i_Request, 1);

			FOPS_TocManager.TocRecordset = l_Result;
			FOPS_TocManager.SelectedKey = "";
			FOPS_TocManager.SelectedItem = null;
			FOPS_TocManager.ActiveLevel = 1;
			l_Result.XMLWrite();
			return DisplayTypesEnum.FOPS_TOC;
		}
	}
}
