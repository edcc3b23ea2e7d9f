using System;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Number of a list item or procedure step. One counter per level is kept: a new bullet counts
    /// one up at its level and restarts the deeper levels, so bullets read A., (1), (a), 1), a).
    /// </summary>
    public class ATA_Bullet
    {
        public const int BULLET_WIDTH = 50;
        private const int MAX_LEVEL = 7;

        private static int[] m_Counters = new int[MAX_LEVEL + 1];

        private string m_Bullet = "";
        public string Bullet { get { return m_Bullet; } }

        public ATA_Bullet(int i_Level)
        {
            int l_Level = Math.Min(Math.Max(i_Level, 1), MAX_LEVEL);
            m_Counters[l_Level]++;
            ResetNumbersForLevel(l_Level + 1);
            int l_Count = m_Counters[l_Level];
            string l_Letter = ((char)('A' + (l_Count - 1) % 26)).ToString();
            switch (l_Level)
            {
                case 1: m_Bullet = l_Letter + "."; break;
                case 2: m_Bullet = "(" + l_Count.ToString() + ")"; break;
                case 3: m_Bullet = "(" + l_Letter.ToLowerInvariant() + ")"; break;
                case 4: m_Bullet = l_Count.ToString() + ")"; break;
                default: m_Bullet = l_Letter.ToLowerInvariant() + ")"; break;
            }
        }

        /// <summary>
        /// Restarts the count of this level and of every deeper one.
        /// </summary>
        public static void ResetNumbersForLevel(int i_Level)
        {
            for (int l_Level = Math.Max(i_Level, 1); l_Level <= MAX_LEVEL; l_Level++)
            {
                m_Counters[l_Level] = 0;
            }
        }
    }
}
