/*
 * Holds the table-of-contents rows of one level, keyed by string, and writes them out as a
 * recordset whose row sender ids derive from the level. Setting SelectedKey restyles every row and
 * derives a shortened display key. Clean empties the rows and writes the empty set; XMLWrite
 * pushes the current rows out.
 */
using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;

namespace MRO.CORE
{
	public class RS_S1000D_TOCItems : TalledorRecordset
	{
		public int Level
		{
			get { return m_Level; }
			set
			{
				m_Level = value;
				// E.g. level 2 gives a base of 62000; XMLWrite hands each row this base together
				// with its position.
				m_BaseSenderid = 60000 + m_Level * 1000;
			}
		}
		private int m_Level;

		public override string Name
		{
			get { return "TOC_S1000D"; }
		}
		
		public Dictionary<string, ROW_S1000D_TOCItem> Rows
		{
			get { return m_Rows; }
			set { m_Rows = value; }
		}

        public string SelectedKey 
		{
			get
			{
				return m_SelectedKey;
			}
			set
			{
				// Every row is recoloured, so only the matching row gets the selected colours. A
				// key not in the map leaves all rows with the unselected colours.
				foreach (string l_Key in m_Rows.Keys)
				{
					if (l_Key == value)
					{
						m_Rows[l_Key].BackColor = "255255255";
						m_Rows[l_Key].BorderColor = "000141210";
					}
					else
					{
						m_Rows[l_Key].BackColor = "240240240";
						m_Rows[l_Key].BorderColor = "240240240";
					}
				}
				m_SelectedKey = value;
				this.m_SelectedFormattedKey = "";
				if ((m_SelectedKey != "") && (m_Rows.ContainsKey(m_SelectedKey)))
				{
					// Removes the words CHAPTER and SECTION from the row reference and trims, e.g.
					// "CHAPTER 21" becomes "21".
					this.m_SelectedFormattedKey = m_Rows[m_SelectedKey].Reference.Replace("CHAPTER", "").Replace("SECTION", "").Trim();
                }
            }
		}
		
		public string SelectedFormattedKey
		{
			get { return m_SelectedFormattedKey; }
		}
			
		private Dictionary<string, ROW_S1000D_TOCItem> m_Rows = new Dictionary<string, ROW_S1000D_TOCItem>();
		private int m_BaseSenderid = 60000;
		private string m_SelectedKey = "";
		private string m_SelectedFormattedKey = "";
		
		public RS_S1000D_TOCItems(int i_Level)
		{
			Level = i_Level;
		}

		public RS_S1000D_TOCItems(RS_S1000D_TOCItems i_Source, bool i_WriteXml)
		{
			Level = i_Source.Level;
			
			foreach(string l_Key in i_Source.Rows.Keys)
			{
				// Each row is copied through the row's own constructor. The selection is then
				// reapplied through the setter so the copies get the same colours and formatted
				// key.
				m_Rows.Add(l_Key, new ROW_S1000D_TOCItem(i_Source.Rows[l_Key]));
			}
			
			SelectedKey = i_Source.SelectedKey;
			
			if (i_WriteXml)
			{
				this.XMLWrite();
			}
		}
		
		public override void Init()
		{
			Clean();
        }

        public override void Clean()
        {
            m_Rows.Clear();
			m_SelectedKey = "";
            XMLWrite();
        }

        public override void XMLWrite()
        {
            this.BeginWrite();
            int l_Index = 0;
            foreach (string Key in m_Rows.Keys)
            {
                m_Rows[Key].XMLWrite(p_RSWriter, l_Index, m_BaseSenderid);
                l_Index++;
            }
            this.EndWrite();
        }
    }
}
