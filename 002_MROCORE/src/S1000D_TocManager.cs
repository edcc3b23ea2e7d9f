/*
 * Drives the S1000D table of contents as an expandable tree held in static state shared by all
 * callers. ProcessTocSelect decodes a tapped row from its sender id and either opens that row's
 * data module or expands or collapses it. It then rebuilds the visible list from the surrounding
 * headers plus database children filtered by applicability, writes it and scrolls to the
 * selection. OpenTocOnCurrentDocument resets the tree and replays selections level by level down
 * to the open module's reference. ActiveLevel, the selected row and the selected key persist
 * between calls and steer the next rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;

namespace MRO.CORE
{
	public class S1000D_TocManager
	{
		/// <summary>
		/// Level whose rows are currently listed as children; rows above it in the hierarchy are
		/// shown as headers.
		/// </summary>
		public static int ActiveLevel = 0;
		private static RS_S1000D_TOCItems m_TocRecordset = new RS_S1000D_TOCItems(1);
		private static string m_SelectedKey = "";
		private static string m_SelectedTitle = "";
		private static ROW_S1000D_TOCItem m_SelectedRow = null;
		private static string m_DUTargetReference = "" ;
		
		public static RS_S1000D_TOCItems TocRecordset
		{
			get { return m_TocRecordset; }
			set { m_TocRecordset = value; }
		}
		public static string SelectedKey
		{
			get { return m_SelectedKey; }
			set { m_SelectedKey = value; }
        }
        public static string SelectedTitle
        {
            get { return m_SelectedTitle;}
            set { m_SelectedTitle = value; }
        }

		public static ROW_S1000D_TOCItem SelectedRow
		{
			get { return m_SelectedRow; }
			set { m_SelectedRow = value; }
		}
		
		public static string DUTargetReference
		{
			get { return m_DUTargetReference; }
		}

		public static void Init()
		{
			m_TocRecordset.Init();
		}

		public static DisplayTypesEnum ProcessTocSelect(int i_SenderId = 0, bool i_isReplay = false)
        {
			m_DUTargetReference = "" ;
			
            // Replay redisplays the current state. It reopens the selected row's module when
            // TOCMode is off and the row has one; otherwise it only recomputes each row's
            // visibility from its applicability.
            if (i_isReplay)
            {
	            if (!BackManager.TOCMode && m_SelectedRow != null && m_SelectedRow.DmID > 0)
    	        {
        	        return S1000D_DmManager.DisplayDM_FromRepIdAndID(m_SelectedRow.RepID, m_SelectedRow.DmID.ToString());
            	}

            	foreach (KeyValuePair<string, ROW_S1000D_TOCItem> l_NodePair in m_TocRecordset.Rows)
            	{
            		l_NodePair.Value.Visible = new S1000D_APPLICABILITY(l_NodePair.Value.ApplicText, l_NodePair.Value.ApplicRange).IsApplicableOnCurrentContext;
    	        }
                m_TocRecordset.XMLWrite();

        	    return DisplayTypesEnum.S1000D_TOC;
            }

            bool l_isAlreadySelected = false;
			int l_SelectedLevel = 0;

			Dictionary<string, ROW_S1000D_TOCItem> l_Rows = new Dictionary<string, ROW_S1000D_TOCItem>();
			
			m_SelectedTitle = "";
			m_SelectedRow = null;
			// Decoded as 60000 + level*1000 + 1-based position; e.g. 62003 leaves 3, so zero-based
			// row 2. The level is then taken from the row itself. Ids of 60000 or less, like the
			// default 0, select nothing and list the top level.
			if (i_SenderId > 60000)
			{
				int l_TmpSenderId = i_SenderId - 60000;
				int l_RowNumber = l_TmpSenderId % 1000;
				l_SelectedLevel =  (l_TmpSenderId - l_RowNumber) / 1000;
				
				l_RowNumber --;
			
			
				if (l_RowNumber >= TocRecordset.Rows.Count)
				{
					// A position beyond the list reports an unknown reference and keeps the
					// current display.
					Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
					return DisplayTypesEnum.CURRENT;
				}

				m_SelectedRow = new List<ROW_S1000D_TOCItem>(m_TocRecordset.Rows.Values)[l_RowNumber];
				l_SelectedLevel = m_SelectedRow.level;
				m_SelectedRow.Header = true;
				
				// Tapping an already selected row collapses it: the row is deselected and no
				// children are queried.
				if (m_SelectedRow.Selected)
				{
					l_isAlreadySelected = true;
					m_SelectedRow.Selected = false;
				}
				else
				{
					m_SelectedRow.Selected = true;
				}

				// A row tied to a data module opens that module and returns before the list is
				// rebuilt, keeping its reference as the display target.
				if (m_SelectedRow.DmID > 0)
				{
					m_DUTargetReference = m_SelectedRow.Reference;
					return S1000D_DmManager.DisplayDM_FromRepIdAndID(m_SelectedRow.RepID, m_SelectedRow.DmID.ToString());
				}
				
				m_SelectedTitle = m_SelectedRow.Title;
				m_SelectedKey = m_SelectedRow.Key;
			}
			
			// Other rows at the selected row's level lose their selection, so one branch stays
			// open per level.
			foreach (KeyValuePair<string, ROW_S1000D_TOCItem> l_NodePair in m_TocRecordset.Rows)
			{
				if ((l_NodePair.Value.level == l_SelectedLevel) && (l_NodePair.Value.BkdId != m_SelectedRow.BkdId))
				{
					l_NodePair.Value.Selected = false;
				}
			}
			
			// Children are listed one level below the selection; with no selection this is 1, the
			// top level.
			ActiveLevel = l_SelectedLevel + 1;
			
			foreach (KeyValuePair<string, ROW_S1000D_TOCItem> l_NodePair in m_TocRecordset.Rows)
			{
				if (l_NodePair.Value.level < ActiveLevel)
				{
					l_NodePair.Value.Header = true;
				}
				else
				{
					l_NodePair.Value.Header = false;
				}
			}

			// The new list starts with the header rows that precede the selected row in the
			// current order, then the selected row itself. Dictionary enumeration order serves as
			// display order throughout.
			foreach (string l_Key in m_TocRecordset.Rows.Keys)
			{
				if ((m_SelectedRow != null) && (l_Key == m_SelectedRow.BkdId))
				{
					break;
				}
				if (m_TocRecordset.Rows[l_Key].Header)
				{
					l_Rows.Add(l_Key, m_TocRecordset.Rows[l_Key]);
				}
			}

			if ((m_SelectedRow != null) && (m_SelectedRow.BkdId != ""))
			{
				l_Rows.Add(m_SelectedRow.BkdId, m_SelectedRow);
			}

			if (!l_isAlreadySelected)
			{
				Dictionary<string, ROW_S1000D_TOCItem> l_NewRows = new Dictionary<string, ROW_S1000D_TOCItem>();

				MRO_DB_REQUEST requery = MRO_CONTEXT.DB_Requests["S1000D_TOC_LEV" + ActiveLevel.ToString()];
				requery.ResetCriteria();
				requery.Criteria1 = MRO_CONTEXT.CurrentManualIndex.ToString();

				// The selected key is split on "-", and each deeper level adds one more criterion.
				// E.g. key 21-35-00 gives 21, then 3, then 5, then '00' for levels 2 to 5.
				string[] l_SelectedKeySplit = m_SelectedKey.Split('-');
				if (ActiveLevel > 1)
				{
					requery.Criteria2 = l_SelectedKeySplit[0];
				}
				if (ActiveLevel > 2)
				{
					requery.Criteria3 = l_SelectedKeySplit[1].Substring(0,1);
				}
				
				if (ActiveLevel > 3)
				{
					requery.Criteria4 = l_SelectedKeySplit[1].Substring(1,1);
				}
				
				if (ActiveLevel > 4)
				{
					requery.Criteria5 = "'" + l_SelectedKeySplit[2] + "'";
					// A multi-value assembly list replaces the single value with a quoted,
					// comma-separated list, e.g. A|B becomes 'A','B'.
					if ((m_SelectedRow.ReferencedAssyList != "") && (m_SelectedRow.ReferencedAssyList != l_SelectedKeySplit[2]) && (m_SelectedRow.ReferencedAssyList.Contains("|")))
					{
						requery.Criteria5 = "'" + m_SelectedRow.ReferencedAssyList.Replace("|","','") + "'";					
					}
				}
				requery.Criteria6 = MRO_CONTEXT.CurrentPublication.S1000D_BKD_Index.ToString();
				
				SqliteDataReader l_Reader = requery.GetReader(MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection);

				while (l_Reader.Read())
				{					
					string l_BkdId = l_Reader["BKD_ID"].ToString();
										
					ROW_S1000D_TOCItem l_Row = new ROW_S1000D_TOCItem(ActiveLevel);
					
					l_Row.Visible = true;
					l_Row.BkdId = l_BkdId;
					l_Row.Key = l_Reader["TOC_REF"].ToString();
					l_Row.Reference = l_Row.Key;
					l_Row.Title = l_Reader["TOC_TITLE"].ToString();
					l_Row.ReferencedAssyList = l_Reader["ASSY_LIST"].ToString();
					l_Row.ApplicRef = l_Reader["APPLIC_REF"].ToString();
					l_Row.BackColor = "240240240";
					l_Row.BorderColor = "240240240";
					l_Row.RevColor = MRO_CONSTANTS.RevisionColor("U");
					l_Row.ModelIdent = l_Reader["MODEL_IDENT"].ToString();
					l_Row.DmID = Int32.Parse(l_Reader["DM_ID"].ToString());
					l_Row.RepID = Int32.Parse(l_Reader["REP_ID"].ToString());

					// Rows are keyed by BkdId, or by reference plus model when there is none. Keys
					// already listed or already read are dropped.
					string l_Key = (l_Row.BkdId != "") ? l_Row.BkdId : (l_Row.Key + "|" + l_Row.ModelIdent);
					if (!l_Rows.ContainsKey(l_Key) && !l_NewRows.ContainsKey(l_Key))
					{
						l_NewRows.Add(l_Key, l_Row);
					}
				}
				l_Reader.Close();

				foreach (string l_Key in l_NewRows.Keys)
				{
					// Rows with a BkdId or no applicability reference are kept as they are. The
					// rest default to all-applicable, take their range and text from the database
					// when found, and are kept only if applicable in the current context, with
					// literal backslash-n sequences shown as " - ".
					if ((l_NewRows[l_Key].BkdId != "") || (l_NewRows[l_Key].ApplicRef == ""))
					{
						l_Rows.Add(l_Key, l_NewRows[l_Key]);
					}
					else
					{
						l_NewRows[l_Key].ApplicRange = "ALL";
						l_NewRows[l_Key].ApplicText = "ON A/C MSN ALL";
						MRO_DB_REQUEST requette = MRO_CONTEXT.DB_Requests["APPLIC_SPEC_BY_MAP_ID"];
						requette.ResetCriteria();
						requette.Criteria1 = l_NewRows[l_Key].ApplicRef;
						l_Reader = requette.GetReader(MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection);
						if (l_Reader.Read())
						{
							l_NewRows[l_Key].ApplicRange = l_Reader["APPLIC_RANGE"].ToString();
							l_NewRows[l_Key].ApplicText = l_Reader["APPLIC_TEXT"].ToString();
						}
						l_Reader.Close();

						S1000D_APPLICABILITY l_Applic = new S1000D_APPLICABILITY(l_NewRows[l_Key].ApplicText, l_NewRows[l_Key].ApplicRange);
						
						if (l_Applic.IsApplicableOnCurrentContext)
						{
							l_NewRows[l_Key].Details = l_Applic.ApplicText.Replace("\\n", " - ");
							l_Rows.Add(l_Key, l_NewRows[l_Key]);
						}
					}
				}
			}

			// Header rows that came after the selected row are appended next, giving headers
			// before, the selection, its children, then headers after. Old children sit at
			// ActiveLevel rather than above it, so they are dropped. On a collapse, ActiveLevel
			// steps back to the selected row's own level.
			if (m_SelectedKey != "")
			{
				int l_Index = -1;
				foreach (string l_Key in m_TocRecordset.Rows.Keys)
				{
					l_Index++;
					
					if ((m_SelectedRow != null) && (l_Key == m_SelectedRow.BkdId))
					{
						ROW_S1000D_TOCItem[] l_RowArray = new ROW_S1000D_TOCItem[m_TocRecordset.Rows.Count];
						m_TocRecordset.Rows.Values.CopyTo(l_RowArray, 0);
						string[] l_KeyArray = new string[m_TocRecordset.Rows.Count];
						m_TocRecordset.Rows.Keys.CopyTo(l_KeyArray, 0);

						for (int l_Cnt = 0; l_Cnt < l_RowArray.Length; l_Cnt ++)
						{
							if (l_Cnt <= l_Index) continue;
							
							if ((l_RowArray[l_Cnt].level < ActiveLevel) && (l_RowArray[l_Cnt].Header))
							{
								l_Rows.Add(l_KeyArray[l_Cnt], l_RowArray[l_Cnt]);
							}
						}
						
						if (!l_isAlreadySelected) break;
						
						ActiveLevel --;
						break;
					}
				}
			}
			
			m_TocRecordset.Rows.Clear();
            m_TocRecordset.Rows = l_Rows;
            m_TocRecordset.XMLWrite();
            
            if (m_SelectedRow != null)
            {
            	// Scroll target: the heights of the rows before the selection are summed and
            	// offset by the text area top. Past the area's bottom, the position moves back
            	// half the area height so the selection sits mid-screen; otherwise it stays 0.
            	// E.g. top 100, bottom 600, height 500 and rows of 700 give 800, then 550.
            	int l_Top = 0;
            	foreach (ROW_S1000D_TOCItem l_Row in m_TocRecordset.Rows.Values)
            	{
            		if (l_Row.Key == m_SelectedRow.Key)
            		{
            			break;
            		}
            		l_Top += l_Row.height;
            	}
            	int l_Pos = l_Top + MRO_CONTEXT.TextAloneArea.Top;
            	if ( l_Pos > MRO_CONTEXT.TextAloneArea.Bottom)
            	{
            		l_Pos -= MRO_CONTEXT.TextAloneArea.Height / 2;
            	}
            	else
            	{
            		l_Pos = 0;
            	}
            	Recordsets.RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.TocS1000DLoad, l_Pos);
            }
            
			return DisplayTypesEnum.S1000D_TOC;
		}

		public static DisplayTypesEnum OpenTocOnCurrentDocument()
		{
			// Before a module is opened, or on a list such as search results, the TOC opens at its top.
			if (MRO_CONTEXT.CurrentDataModule == null || MRO_CONTEXT.CurrentDataModule.SystemReference == "")
				return ProcessTocSelect();
			// Builds the reference each level's row must carry from the module's system reference.
			// E.g. 21-35-00 gives 21, 21-3, 21-35 and 21-35-00, while an X digit or an XX part
			// stops the descent. The reference needs at least two "-" parts, and a third when both
			// digits of the second are not X.
			Dictionary<int, string> l_LevelReference = new Dictionary<int, string>();
			string[] l_RefBreackUp = MRO_CONTEXT.CurrentDataModule.SystemReference.Split('-');
			int l_MaxLevel = 1;
			l_LevelReference.Add(l_MaxLevel, l_RefBreackUp[0]);

			string l_ReferencePart = l_RefBreackUp[1].Substring(0, 1);
			if (l_ReferencePart != "X")
			{
				l_MaxLevel ++;
				l_LevelReference.Add(l_MaxLevel, l_LevelReference[1] + "-" + l_ReferencePart);
				l_ReferencePart = l_RefBreackUp[1].Substring(1, 1);
				
				if (l_ReferencePart != "X")
				{
					l_MaxLevel ++;
					l_LevelReference.Add(l_MaxLevel, l_LevelReference[2] + l_ReferencePart);
					
					if (l_RefBreackUp[2] != "XX")
					{
						l_MaxLevel ++;
						l_LevelReference.Add(l_MaxLevel, l_LevelReference[3] + "-" + l_RefBreackUp[2]);
					}
				}
			}
		
			int l_LevelCnt = l_MaxLevel + 1;
			// Starts from the top level, then taps the matching row at each level in turn. Each
			// tap can clear the very dictionary being enumerated, so the loop must break right
			// after it.
			ProcessTocSelect();
			for (int l_Cnt = 1; l_Cnt < l_LevelCnt; l_Cnt ++)
			{
				foreach(ROW_S1000D_TOCItem l_Row in m_TocRecordset.Rows.Values)
				{
					if ((l_Row.level == l_Cnt) && (l_LevelReference[l_Cnt] == l_Row.Reference))
					{
						ProcessTocSelect(l_Row.senderId);
						break;
					}
				}
			}
			
			// Marks the module's own row as selected and scrolls to it the same way
			// ProcessTocSelect does. If no row matches, the offset is the total height of the
			// list.
			int l_Top = 0;
    	    foreach (ROW_S1000D_TOCItem l_Row in m_TocRecordset.Rows.Values)
        	{
				if (l_Row.Reference == MRO_CONTEXT.CurrentDataModule.SystemReference)
				{
					l_Row.Selected = true;
					m_TocRecordset.XMLWrite();
					break;
				}
        		l_Top += l_Row.height;
			}

        	int l_Pos = l_Top + MRO_CONTEXT.TextAloneArea.Top;
        	if ( l_Pos > MRO_CONTEXT.TextAloneArea.Bottom)
        	{
        		l_Pos -= MRO_CONTEXT.TextAloneArea.Height / 2;
        	}
        	else
        	{
        		l_Pos = 0;
        	}
        	Recordsets.RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.TocS1000DLoad, l_Pos);
			
			return DisplayTypesEnum.S1000D_TOC;
		}
	}
}
