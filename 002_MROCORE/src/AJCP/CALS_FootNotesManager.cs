/*
 * Numbers footnote references in first-seen order through a static dictionary shared by every
 * caller; Reset clears it so numbering restarts at (1).
 */
using System;
using System.Collections.Generic;

// XML format documentation will be found here:
// http://www.oasis-open.org/specs/tm9901.htm

namespace MRO.CORE.AJCP
{
    public class CALS_FootNotesManager
    {
        static Dictionary<String, String> m_References = new Dictionary<String, String>();

        #region Static functions
        public static void Reset()
        {
            m_References.Clear();
        }

        public static void AddReference(String i_Reference)
        {
            if (m_References.ContainsKey(i_Reference))
            {
                return;
            }
            // The bullet number is the count before adding plus one, so the third distinct
            // reference gets (3); repeated references keep their first bullet.
            String bullet = "(" + (m_References.Count + 1).ToString() + ")";
            m_References.Add(i_Reference, bullet);
        }

        public static String GetBullet(String i_Reference)
        {
            if (!m_References.ContainsKey(i_Reference))
            {
                // An unregistered reference gets an empty bullet.
                return "";
            }
            return m_References[i_Reference];
        }

        #endregion // Static functions
    }
}
