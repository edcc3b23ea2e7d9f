using System;

namespace MRO.CORE
{
    /// <summary>
    /// Numbering label of a step or paragraph. One counter per level is kept: a new bullet counts
    /// one up at its level and restarts the deeper levels, so bullets built in document order read
    /// 1., A., (1), (a), 1), a). Level 0 is the unnumbered list mark.
    /// </summary>
    public class S1000D_Bullet
    {
        public const int BULLET_WIDTH = 50;
        private const int MAX_LEVEL = 7;

        private static int[] m_Counters = new int[MAX_LEVEL + 1];

        private int m_Level;
        private string m_Number = "";
        private string m_CompleteNumber = "";

        public int Width { get { return BULLET_WIDTH; } }
        public string Number { get { return m_Number; } }
        public string CompleteNumber { get { return m_CompleteNumber; } }

        public S1000D_Bullet(int i_Level, bool i_isSequential)
        {
            m_Level = Math.Min(Math.Max(i_Level, 0), MAX_LEVEL);
            if (m_Level == 0)
            {
                m_Number = "-";
                return;
            }
            m_Counters[m_Level]++;
            ResetLevel(m_Level + 1);
            m_Number = Label(m_Level, m_Counters[m_Level]);
            for (int l_Level = 1; l_Level <= m_Level; l_Level++)
            {
                m_CompleteNumber += Label(l_Level, Math.Max(m_Counters[l_Level], 1));
            }
        }

        /// <summary>
        /// Restarts the count of this level and of every deeper one.
        /// </summary>
        public static void ResetLevel(int i_Level)
        {
            for (int l_Level = Math.Max(i_Level, 1); l_Level <= MAX_LEVEL; l_Level++)
            {
                m_Counters[l_Level] = 0;
            }
        }

        /// <summary>
        /// Writes the label at the given place and returns the width it takes.
        /// </summary>
        public int Write(int i_Top, int i_Left)
        {
            Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, m_Number, i_Top, i_Left, BULLET_WIDTH);
            return BULLET_WIDTH;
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
