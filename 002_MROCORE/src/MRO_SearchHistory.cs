/*
 * Keeps a bounded, duplicate-free list of search keys. Each key packs a request name, the current
 * effectivities, the result columns and the add-in values into one string. MRO_SearchHistoryEntry
 * builds the key, and MRO_SearchHistory.Add stores it, dropping the oldest entries past 512.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MRO.CORE
{
    public class MRO_SearchHistory : List<string>
    {
        private const int MAX_ENTRY = 512;

        /// <summary>
        /// Hides List.Add, so calls through a List&lt;string&gt; reference skip these rules. Empty
        /// keys and keys already present are ignored, and a repeated search keeps its first
        /// position.
        /// </summary>
        new public void Add(string i_EntryKey)
        {
            if (i_EntryKey != "")
                if (!this.Contains(i_EntryKey))
                {
                    base.Add(i_EntryKey);
                    while (this.Count > MAX_ENTRY)
                        this.RemoveAt(0);
                }
        }

        public void Add(MRO_SearchHistoryEntry i_Entry)
        {
            Add(i_Entry.Key);
        }
    }

    public class MRO_SearchHistoryEntry
    {
        public string Key
        {
            get { return m_Key; }
        }

        private static string FIELD_SEPARATOR = ((char)1).ToString();
        private static string VALUE_SEPARATOR = ((char)2).ToString();
        private static string PAIR_SEPARATOR = ((char)7).ToString();

        private string m_Key = "";

        /// <summary>
        /// Key layout is the name followed by three fields, each led by char 1, with values inside
        /// a field split by char 2. For example, name "R", no effectivities, columns a and b and no
        /// add-ins give "R" c1 "ALL" c1 "a" c2 "b" c1.
        /// </summary>
        public MRO_SearchHistoryEntry(string i_RequestName, List<string> i_ColumnResultList, List<string> i_AddinList)
        {
            m_Key = i_RequestName;

            // Effectivities
            string l_s = "";
            if (MRO_CONTEXT.CurrentEffectivities.Count == 0)
                l_s = "ALL";
            else
                foreach (string l_Key in MRO_CONTEXT.CurrentEffectivities.Keys)
                {
                    if (l_s != "")
                        l_s += VALUE_SEPARATOR;
                    l_s += l_Key;
                }
            m_Key += FIELD_SEPARATOR + l_s;

            // Column result List
            l_s = "";
            foreach (string l_Value in i_ColumnResultList)
            {
                if (l_s != "")
                    l_s += VALUE_SEPARATOR;
                l_s += l_Value;
            }
            m_Key += FIELD_SEPARATOR + l_s;

            // Addins result List
            l_s = "";
            foreach (string l_Value in i_AddinList)
            {
                if (l_s != "")
                    l_s += VALUE_SEPARATOR;
                l_s += l_Value;
            }
            m_Key += FIELD_SEPARATOR + l_s;
        }
    }
}
