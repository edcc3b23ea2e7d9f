/*
 * Numbers footnote references in first-seen order through one static map. The first new reference
 * gets "(1)", the next "(2)", a repeat keeps its bullet, and an unknown reference gets an empty
 * string. Reset restarts numbering.
 */
using System.Collections.Generic;

namespace MRO.CORE
{
    public class CALS_FootNotesManager
    {
        private static Dictionary<string, string> m_References = new Dictionary<string, string>();
        public static void Reset()
        {
            m_References.Clear();
        }

        public static void AddReference(string i_Reference)
        {
            if (m_References.ContainsKey(i_Reference)) return;

            string Bullet = "(" + (m_References.Count + 1).ToString() + ")";

            m_References.Add(i_Reference, Bullet);
        }

        public static string GetBullet(string i_Reference)
        {
            if (!m_References.ContainsKey(i_Reference)) return "";

            return m_References[i_Reference];
        }
    }
}
