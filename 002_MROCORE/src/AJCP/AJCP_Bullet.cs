using System;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Number of a list item or procedure step. One counter per level is kept: a new bullet counts
    /// one up at its level and restarts the deeper levels, so bullets read 1., A., (1), (a), 1), a).
    /// A fixed bullet repeats the current number of its level without counting.
    /// </summary>
    public class AJCP_Bullet
    {
        public const int BULLET_WIDTH = 50;
        private const int MAX_LEVEL = 7;

        private static int[] m_Counters = new int[MAX_LEVEL + 1];

        private string m_Bullet = "";
        private string m_CompleteNumber = "";

        public string Bullet { get { return m_Bullet; } }
        public string CompleteNumber { get { return m_CompleteNumber; } }

        public AJCP_Bullet(int i_Level) : this(i_Level, false)
        {
        }

        public AJCP_Bullet(int i_Level, bool i_Fixed)
        {
            int l_Level = Math.Min(Math.Max(i_Level, 1), MAX_LEVEL);
            if (!i_Fixed || m_Counters[l_Level] == 0)
            {
                m_Counters[l_Level]++;
                ResetNumbersForLevel(l_Level + 1);
            }
            m_Bullet = Label(l_Level, m_Counters[l_Level]);
            for (int l_Index = 1; l_Index <= l_Level; l_Index++)
            {
                m_CompleteNumber += Label(l_Index, Math.Max(m_Counters[l_Index], 1));
            }
        }

        public static void ResetNumbers()
        {
            ResetNumbersForLevel(1);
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

        private static string Label(int i_Level, int i_Count)
        {
            string l_Letter = ((char)('A' + (i_Count - 1) % 26)).ToString();
            switch (i_Level)
            {
                case 1: return i_Count.ToString() + ".";
                case 2: return l_Letter + ".";
                case 3: return "(" + i_Count.ToString() + ")";
                case 4: return "(" + l_Letter.ToLowerInvariant() + ")";
                case 5: return i_Count.ToString() + ")";
                default: return l_Letter.ToLowerInvariant() + ")";
            }
        }
    }
}
