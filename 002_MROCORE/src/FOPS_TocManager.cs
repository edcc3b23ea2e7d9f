using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;

namespace MRO.CORE
{
	/// <summary>
	/// Shared state for the FOPS table of contents, which opens one level per selection: a DU row
	/// ("du-sol") opens the DU, any other row opens or closes its children.
	/// </summary>
	public class FOPS_TocManager
	{
		public static int ActiveLevel = 0;
		private static RS_FOPS_TOCItems m_TocRecordset = new RS_FOPS_TOCItems(1);
		private static string m_SelectedKey = "";
		private static ROW_FOPS_TOCItem m_SelectedItem = null;

		public static RS_FOPS_TOCItems TocRecordset
		{
			get { return m_TocRecordset; }
			set { m_TocRecordset = value; }
		}
		public static string SelectedKey
		{
			get { return m_SelectedKey; }
			set { m_SelectedKey = value; }
		}
		public static ROW_FOPS_TOCItem SelectedItem
		{
			get { return m_SelectedItem; }
			set { m_SelectedItem = value; }
		}

		/// <summary>
		/// Sender id 0 rebuilds the first level. Replay shows the selected DU again or the current
		/// rows.
		/// </summary>
		public static DisplayTypesEnum ProcessTocSelect(int i_SenderId = 0, bool i_isReplay = false)
		{
			if (i_isReplay)
			{
				if (!BackManager.TOCMode && m_SelectedItem != null && m_SelectedItem.Type == "du-sol")
				{
					return FOPS_DUManager.DisplayDU_FromCode(m_SelectedItem.Code);
				}
				m_TocRecordset.XMLWrite();
				return DisplayTypesEnum.FOPS_TOC;
			}

			bool l_isAlreadySelected = false;
			int l_SelectedLevel = 0;
			string l_ParentID = "";
			m_SelectedItem = null;

			if (i_SenderId > 60000)
			{
				// Example: sender 61003 is the third row of the recordset.
				string l_Key = m_TocRecordset.GetKeyByIndex(((i_SenderId - 60000) % 1000) - 1);
				if (l_Key == "")
				{
					Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
					return DisplayTypesEnum.CURRENT;
				}
				m_SelectedItem = m_TocRecordset.Rows[l_Key];
				m_SelectedKey = l_Key;

				// A DU row opens the DU and leaves the list unchanged.
				if (m_SelectedItem.Type == "du-sol")
				{
					return FOPS_DUManager.DisplayDU_FromCode(m_SelectedItem.Code);
				}

				// Selecting a selected row again closes its branch.
				l_isAlreadySelected = m_SelectedItem.Selected;
				m_SelectedItem.Selected = !l_isAlreadySelected;
				l_SelectedLevel = m_SelectedItem.level;
				l_ParentID = m_SelectedItem.ID;
			}
			else
			{
				m_SelectedKey = "";
			}

			ActiveLevel = l_SelectedLevel + 1;

			Dictionary<string, ROW_FOPS_TOCItem> l_Rows = new Dictionary<string, ROW_FOPS_TOCItem>();
			if (m_SelectedItem == null)
			{
				AddChildren(l_Rows, l_ParentID);
			}
			foreach (string l_Key in m_TocRecordset.Rows.Keys)
			{
				ROW_FOPS_TOCItem l_Row = m_TocRecordset.Rows[l_Key];
				// Rows deeper than the selected one belong to other open branches: they close.
				if (l_Row.level > l_SelectedLevel || m_SelectedItem == null) continue;
				l_Row.Header = true;
				if (l_Row.level == l_SelectedLevel && l_Key != m_SelectedKey) l_Row.Selected = false;
				l_Rows.Add(l_Key, l_Row);
				if (l_Key == m_SelectedKey && !l_isAlreadySelected)
				{
					AddChildren(l_Rows, l_ParentID);
				}
			}
			if (l_isAlreadySelected) ActiveLevel--;

			m_TocRecordset.Rows = l_Rows;
			m_TocRecordset.SelectedKey = m_SelectedKey;
			m_TocRecordset.XMLWrite();
			return DisplayTypesEnum.FOPS_TOC;
		}

		/// <summary>
		/// Adds the rows whose parent is i_ParentID ("" for the first level), at the active level.
		/// </summary>
		private static void AddChildren(Dictionary<string, ROW_FOPS_TOCItem> io_Rows, string i_ParentID)
		{
			MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["FOPS_TOC"];
			l_Request.ResetCriteria();
			l_Request.Criteria1 = i_ParentID;
			AddRows(io_Rows, l_Request, ActiveLevel);
		}

		/// <summary>
		/// Adds one row per DU or folder that the request gives, keyed by its ID.
		/// </summary>
		public static void AddRows(Dictionary<string, ROW_FOPS_TOCItem> io_Rows, MRO_DB_REQUEST i_Request, int i_Level)
		{
			SqliteDataReader l_Reader = i_Request.GetReader(MRO_CONTEXT.CurrentDocument.DBConnection);
			while (l_Reader.Read())
			{
				ROW_FOPS_TOCItem l_Row = new ROW_FOPS_TOCItem(i_Level);
				l_Row.Visible = true;
				l_Row.ID = l_Reader["ID"].ToString();
				l_Row.ParentID = l_Reader["PARENT_ID"].ToString();
				l_Row.Key = l_Row.ID;
				l_Row.Type = l_Reader["TYPE"].ToString();
				l_Row.Code = l_Reader["CODE"].ToString();
				l_Row.FuncCode = l_Reader["FUNC_CODE"].ToString();
				l_Row.Reference = l_Reader["REF"].ToString();
				l_Row.Title = l_Reader["TITLE"].ToString();
				l_Row.RevDate = l_Reader["REV_DATE"].ToString();
				l_Row.Chg = l_Reader["CHG"].ToString();
				l_Row.RevColor = MRO_CONSTANTS.RevisionColor(l_Row.Chg);
				l_Row.BackColor = "240240240";
				l_Row.BorderColor = "240240240";
				if (!io_Rows.ContainsKey(l_Row.Key))
				{
					io_Rows.Add(l_Row.Key, l_Row);
				}
			}
			l_Reader.Close();
		}

		/// <summary>
		/// Opens the table of contents down to the current DU by selecting each of its parents in
		/// turn, and marks the DU row.
		/// </summary>
		public static DisplayTypesEnum OpenTocOnCurrentDocument()
		{
			List<string> l_Parents = new List<string>();
			string l_ID = (MRO_CONTEXT.CurrentDU != null) ? MRO_CONTEXT.CurrentDU.ParentID : "";
			while (l_ID != "" && !l_Parents.Contains(l_ID))
			{
				l_Parents.Insert(0, l_ID);
				MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["FOPS_DU_BY_ID"];
				l_Request.ResetCriteria();
				l_Request.Criteria1 = l_ID;
				SqliteDataReader l_Reader = l_Request.GetReader(MRO_CONTEXT.CurrentDocument.DBConnection);
				l_ID = l_Reader.Read() ? l_Reader["PARENT_ID"].ToString() : "";
				l_Reader.Close();
			}

			ProcessTocSelect();
			foreach (string l_Parent in l_Parents)
			{
				int l_Index = new List<string>(m_TocRecordset.Rows.Keys).IndexOf(l_Parent);
				if (l_Index < 0) break;
				ProcessTocSelect(60000 + (m_TocRecordset.Level * 1000) + l_Index + 1);
			}

			if (MRO_CONTEXT.CurrentDU != null && m_TocRecordset.Rows.ContainsKey(MRO_CONTEXT.CurrentDU.ID))
			{
				m_SelectedKey = MRO_CONTEXT.CurrentDU.ID;
				m_SelectedItem = m_TocRecordset.Rows[m_SelectedKey];
				m_SelectedItem.Selected = true;
				m_TocRecordset.SelectedKey = m_SelectedKey;
				m_TocRecordset.XMLWrite();
			}
			return DisplayTypesEnum.FOPS_TOC;
		}
	}
}
