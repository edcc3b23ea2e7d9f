/*
 * Holds the table-of-contents rows for one level, keyed by string, and writes them out as
 * recordset XML. The level sets the base sender id passed to every row on write. Selecting a key
 * restyles every row, and each change is published by calling XMLWrite.
 */
using System.Collections.Generic;
using TALLEDOR;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;


namespace MRO.CORE.ATA_V6
{
    public class RS_ATA_TOCItems : TalledorRecordset
    {
        public override string Name { get { return "TOC_S1000D"; } }

        public Dictionary<string, ROW_ATA_TOCItem> Rows
        {
            get { return m_Rows; }
            set { m_Rows = value; }
        }

        private int m_BaseSenderid = 60000;
        private int m_Level = 0;
        public int Level
        {
            get { return m_Level; }
            set
            {
                m_Level = value;
                // Each level gets its own block of 1000 ids, so level 2 gives 62000.
                m_BaseSenderid = 60000 + m_Level * 1000;
            }
        }

        private Dictionary<string, ROW_ATA_TOCItem> m_Rows = new Dictionary<string, ROW_ATA_TOCItem>();

        private string m_SelectedKey = "";
        public string SelectedKey
        {
            get { return m_SelectedKey; }
            set
            {
                // Every row is recolored, not just the old and new selections. A key that matches
                // no row leaves all rows unselected.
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
            }
        }

        public RS_ATA_TOCItems(int i_Level)
        {
            Level = i_Level;
        }

        public RS_ATA_TOCItems(RS_ATA_TOCItems i_Source, bool i_WriteXml)
        {
            Level = i_Source.Level;
            // Rows have not been copied yet, so this setter loops over an empty dictionary and
            // only stores the key.
            SelectedKey = i_Source.SelectedKey;
            foreach (string l_Key in i_Source.Rows.Keys)
            {
                m_Rows.Add(l_Key, new ROW_ATA_TOCItem(i_Source.Rows[l_Key]));
            }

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
            // Rewrites the now-empty recordset so the cleared state is written out straight away.
            XMLWrite();
        }

        public override void XMLWrite()
        {
            this.BeginWrite();

            // Each row gets its position in dictionary enumeration order and the level's base
            // sender id.
            int l_Pos = 0;
            foreach (string l_Key in m_Rows.Keys)
            {
                m_Rows[l_Key].XMLWrite(p_RSWriter, l_Pos, m_BaseSenderid);
                l_Pos++;
            }

            this.EndWrite();
        }

    }
}
