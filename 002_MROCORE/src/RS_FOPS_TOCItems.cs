/*
 * Holds table-of-contents rows by key as a recordset named "TOC_S1000D" and writes them all
 * through its XML writer. Level fixes the base sender id passed to each row. Setting SelectedKey
 * recolours every row and derives a formatted key. XMLWrite and GetKeyByIndex both walk the
 * dictionary's enumeration order, so a row's written index matches the index that finds its key.
 */
using System;
using System.Collections.Generic;


using MRO.CORE;

using TALLEDOR.WRTL;


namespace MRO.CORE
{
	public class RS_FOPS_TOCItems : TalledorRecordset
	{
		public override string Name { get { return "TOC_S1000D"; } }
    public System.Collections.Generic.Dictionary<string, ROW_FOPS_TOCItem> Rows { get { return m_Rows; } set { m_Rows = value; } }

    private int m_Level = 0;
    /// <summary>
    /// Level 2 gives a base of 62000, so the first written row gets sender id 62001.
    /// </summary>
    public int Level { get { return m_Level; } set { m_Level = value; m_BaseSenderid = 60000 + (m_Level * 1000); } }

    private System.Collections.Generic.Dictionary<string, ROW_FOPS_TOCItem> m_Rows = new System.Collections.Generic.Dictionary<string, ROW_FOPS_TOCItem>();
    private int m_BaseSenderid = 60000;

    private string m_SelectedKey = "";
    public string SelectedKey
    {
      get { return m_SelectedKey; }
      set
      {
        // Every row is recoloured on each set; a key that matches no row gives all rows the
        // unselected colours.
        foreach (string key in m_Rows.Keys)
        {
          if (key == value)
          {
            m_Rows[key].BackColor = "255255255";
            m_Rows[key].BorderColor = "000141210";
          }
          else
          {
            m_Rows[key].BackColor = "240240240";
            m_Rows[key].BorderColor = "240240240";
          }
        }
        m_SelectedKey = value;
        m_SelectedFormattedKey = "";
        if (m_SelectedKey != "" && m_Rows.ContainsKey(m_SelectedKey))
        {
          // A reference of "CHAPTER 3" gives "3".
          m_SelectedFormattedKey = m_Rows[m_SelectedKey].Reference.Replace("CHAPTER", "").Replace("SECTION", "").Trim();
        }

      }
    }

    private string m_SelectedFormattedKey = "";
    public string SelectedFormattedKey { get { return m_SelectedFormattedKey; } }

    /// <summary>
    /// Goes through the Level setter so the base sender id follows the level.
    /// </summary>
    public RS_FOPS_TOCItems(int i_Level)
    {
      Level = i_Level;
    }
    public RS_FOPS_TOCItems(RS_FOPS_TOCItems i_Source, bool i_WriteXml)
    {
      Level = i_Source.Level;
      foreach (string key in i_Source.Rows.Keys)
      {
        m_Rows.Add(key, new ROW_FOPS_TOCItem(i_Source.Rows[key]));
      }
      // Runs once the rows are copied, so the copied rows are coloured by it and the formatted key
      // is taken from the copied row.
      SelectedKey = i_Source.SelectedKey;

      if (i_WriteXml) XMLWrite();
    }

    public override void Init()
		{
			Clean();
		}

		public override void Clean()
		{
      m_Rows.Clear();
      m_SelectedKey = "";
      // Writes the now empty recordset straight away.
      XMLWrite();
		}

		public override void XMLWrite()
		{
			BeginWrite();

			int l_index = 0;
			foreach (string key in m_Rows.Keys)
			{
				m_Rows[key].XMLWrite(p_RSWriter, l_index, m_BaseSenderid);
				l_index++;
			}

			EndWrite();
		}

    /// <summary>
    /// Returns "" for an index past the end, and also for a negative index, since no position
    /// matches it.
    /// </summary>
    public string GetKeyByIndex(int i_Index)
    {
      string l_key = "";
      if (i_Index < m_Rows.Count)
      {
        int l_i = 0;
        foreach (string key in m_Rows.Keys)
        {
          if (l_i == i_Index)
          {
            l_key = key;
            break;
          }
          l_i++;
        }
      }
      return l_key;
    }
  }
}
