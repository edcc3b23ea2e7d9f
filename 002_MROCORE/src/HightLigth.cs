using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MRO.CORE
{
    /// <summary>
    /// Marks the searched words in a caption with a yellow-backed style block
    /// (\e style\-\fore\-\back\-\offset\-\ text \e). Captions that already hold style blocks are
    /// left as they are, since blocks do not nest, and so are the links (\l...\l) of a caption.
    /// </summary>
    public static class HightLigth
    {
        private const string HIGHLIGHT_STYLE = @"\e 0\-\000000000\-\255255000\-\0\-\";
        private const string END_STYLE = @"\e";

        private static List<string> m_Words = new List<string>();
        private static bool m_HightlightFound = false;

        /// <summary>
        /// True when the last Perform marked at least one word.
        /// </summary>
        public static bool HightlightFound
        {
            get { return m_HightlightFound; }
        }

        /// <summary>
        /// Takes the words to mark, separated by '|', '%' or the search pages' operators (" AND ", " OR "); '*'
        /// wildcards are dropped.
        /// </summary>
        public static void Init(string i_Words)
        {
            m_Words.Clear();
            foreach (string lWord in Regex.Split((i_Words ?? "").Replace("*", ""), @" (?:AND|OR) |[|%]"))
            {
                if (lWord.Trim() != "" && !m_Words.Contains(lWord.Trim()))
                {
                    m_Words.Add(lWord.Trim());
                }
            }
        }

        public static string Perform(string i_Caption)
        {
            m_HightlightFound = false;
            if (String.IsNullOrEmpty(i_Caption) || m_Words.Count == 0 || i_Caption.Contains(END_STYLE))
            {
                return i_Caption;
            }
            List<string> lPatterns = new List<string>();
            foreach (string lWord in m_Words)
            {
                lPatterns.Add(Regex.Escape(lWord));
            }
            // A link (\l caption\-\action...\l) is kept whole: a mark inside it breaks it.
            string lResult = Regex.Replace(i_Caption, @"(\\l.*?\\l)|(" + String.Join("|", lPatterns) + ")",
                                           m => m.Groups[1].Success ? m.Value : HIGHLIGHT_STYLE + m.Value + END_STYLE, RegexOptions.IgnoreCase);
            m_HightlightFound = (lResult != i_Caption);
            return lResult;
        }
    }
}
