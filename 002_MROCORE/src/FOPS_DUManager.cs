using System;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;

namespace MRO.CORE
{
	/// <summary>
	/// Opens FOPS data units (by code or by inventory id) and the front-matter pages of the current
	/// document, and makes the opened one MRO_CONTEXT.CurrentDU.
	/// </summary>
	public class FOPS_DUManager
	{
		public static DisplayTypesEnum DisplayDU_FromCode(string i_Code)
		{
			MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["FOPS_DU_BY_CODE"];
			l_Request.ResetCriteria();
			l_Request.Criteria1 = i_Code;
			return DisplayDU(l_Request);
		}

		public static DisplayTypesEnum DisplayDU_FromID(string i_ID)
		{
			MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["FOPS_DU_BY_ID"];
			l_Request.ResetCriteria();
			l_Request.Criteria1 = i_ID;
			return DisplayDU(l_Request);
		}

		public static DisplayTypesEnum Display_LOM() { return DisplayFrontMatter("LOM", ""); }
		public static DisplayTypesEnum Display_FI() { return DisplayFrontMatter("FI", ""); }
		public static DisplayTypesEnum Display_FP() { return DisplayFrontMatter("FP", ""); }
		public static DisplayTypesEnum Display_LEDU() { return DisplayFrontMatter("LEDU", ""); }
		public static DisplayTypesEnum Display_LESS() { return DisplayFrontMatter("LESS", ""); }
		public static DisplayTypesEnum Display_LETR() { return DisplayFrontMatter("LETR", ""); }
		public static DisplayTypesEnum Display_TL() { return DisplayFrontMatter("TL", ""); }
		public static DisplayTypesEnum Display_AAT() { return DisplayFrontMatter("AAT", ""); }
		public static DisplayTypesEnum Display_LEOEB() { return DisplayFrontMatter("LEOEB", ""); }
		public static DisplayTypesEnum Display_LEFCTB() { return DisplayFrontMatter("LEFCTB", ""); }
		public static DisplayTypesEnum Display_LETDU() { return DisplayFrontMatter("LETDU", ""); }
		public static DisplayTypesEnum Display_LEFCB() { return DisplayFrontMatter("LEFCB", ""); }
		public static DisplayTypesEnum Display_LELMB() { return DisplayFrontMatter("LELMB", ""); }
		public static DisplayTypesEnum Display_GSOH(string i_Criteria) { return DisplayFrontMatter("GSOH", i_Criteria); }
		public static DisplayTypesEnum Display_LAR() { return DisplayFrontMatter("LAR", ""); }

		/// <summary>
		/// A front-matter page is FOPS XML that the document's database gives for the section name.
		/// </summary>
		private static DisplayTypesEnum DisplayFrontMatter(string i_Section, string i_Criteria)
		{
			MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["FOPS_FRONT_MATTER"];
			l_Request.ResetCriteria();
			l_Request.Criteria1 = i_Section;
			l_Request.Criteria2 = i_Criteria;
			return DisplayDU(l_Request, false);
		}

		/// <summary>
		/// Reads the first row of the request (ID, PARENT_ID, CODE, XML, MU_XML)
		/// and displays it as the current DU; a unit (not a front-matter page) enters the history.
		/// </summary>
		private static DisplayTypesEnum DisplayDU(MRO_DB_REQUEST i_Request, bool i_isUnit = true)
		{
			SqliteDataReader l_Reader = i_Request.GetReader(MRO_CONTEXT.CurrentDocument.DBConnection);
			if (!l_Reader.Read())
			{
				l_Reader.Close();
				Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
				return DisplayTypesEnum.CURRENT;
			}
			FOPS_DU l_DU = new FOPS_DU(l_Reader["XML"].ToString(), l_Reader["MU_XML"].ToString());
			l_DU.ID = l_Reader["ID"].ToString();
			l_DU.ParentID = l_Reader["PARENT_ID"].ToString();
			l_DU.Code = l_Reader["CODE"].ToString();
			// BACK redraws a unit that is in the history already.
			if (i_isUnit && !BackManager.Replay) MRO_CONTEXT.CurrentPublication.SmartHistory.Add(new MRO_HistoryEntry(MRO_CONTEXT.CurrentManual, l_DU.Code, l_Reader["REF"].ToString(), l_Reader["TITLE"].ToString()));
			l_Reader.Close();

			MRO_CONTEXT.CurrentDU = l_DU;
			Recordsets.RecordsetLoads.ResetPosition(TextPadIndexEnum.TextLoad);
			return l_DU.Display();
		}
	}
}
