/*
 * Holds an applicability's display text and MSN range, and decides during construction whether it
 * applies to the effectivities currently loaded in MRO_CONTEXT. The parameterless constructor
 * counts as applicable. The other constructor treats an empty or ALL range as every MSN of the
 * current publication and treats an empty effectivity set as a match. Otherwise it tests each
 * comma-separated condition against each effectivity's MSN. ExpandedMsnList turns a range string
 * into the list of MSN numbers it covers.
 */
using System;
using System.Collections.Generic;

namespace MRO.CORE
{
    public class S1000D_APPLICABILITY
    {
        #region Members

        string m_ApplicText = "";
        string m_ApplicRange = "";
        bool m_IsApplicableOnCurrentContext;

        #endregion // Members

        #region Accessors

        public string ApplicText { get { return m_ApplicText; } }
        public string ApplicRange { get { return m_ApplicRange; } }

        public bool IsApplicableOnCurrentContext { get { return m_IsApplicableOnCurrentContext; } }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates an applicability object for an out of context DM
        /// </summary>
        public S1000D_APPLICABILITY()
        {
            m_IsApplicableOnCurrentContext = true;
        }

        public S1000D_APPLICABILITY(
              string i_Text
            , string i_Range)
        {
            // Comma spacing is normalised, so "A,B, C" becomes "A, B, C".
            m_ApplicText = i_Text.Replace(", ", ",").Replace(",", ", ");
            // Real line breaks and the two-character sequence backslash-n both end up as
            // backslash-n, so the stored text holds no real line breaks.
            m_ApplicText = m_ApplicText.Replace("\\n", "\n").Replace("\n", "\\n");
            m_ApplicRange = i_Range.Trim();

            if (m_ApplicRange == "" || m_ApplicRange == "ALL")
            {
                m_ApplicRange = MRO_CONTEXT.CurrentPublication.EffectAllMsnRange;
                m_IsApplicableOnCurrentContext = true;
                return;
            }

            if (MRO_CONTEXT.CurrentEffectivities.Count == 0)
            {
                m_IsApplicableOnCurrentContext = true;
                return;
            }

            // A condition is either "n", matched exactly, or "min~max", matched inclusively: with
            // "10~20", an MSN of 15 matches. A condition with a non-integer first part is skipped,
            // as is an effectivity with a non-integer MSN, and the flag stays false when nothing
            // matches.
            int l_Min = 0;
            int l_Max = 0;
            foreach (string l_Conditions in i_Range.Trim().Split(','))
            {
                string[] l_MinMax = l_Conditions.Trim().Split('~');

                foreach (EFFECTIVITY l_Effectivity in MRO_CONTEXT.CurrentEffectivities.Values)
                {
                    int l_Prod = 0;
                    if (int.TryParse(l_Effectivity.MSNBR, out l_Prod)
                        && int.TryParse(l_MinMax[0], out l_Min))
                    {
                        if (l_Prod == l_Min)
                        {
                            m_IsApplicableOnCurrentContext = true;
                            break;
                        }
                        else
                            if (l_MinMax.Length == 2
                                && int.TryParse(l_MinMax[1], out l_Max)
                                && l_Prod >= l_Min
                                && l_Prod <= l_Max)
                            {
                                m_IsApplicableOnCurrentContext = true;
                                break;
                            }
                    }
                }

                if (m_IsApplicableOnCurrentContext)
                    break;
            }
        }

        #endregion


        #region Methods

        public static List<int> ExpandedMsnList(string i_Range)
        {
            List<int> l_Result = new List<int>();
            // Both | and , separate conditions, so "1~3|7" yields 1, 2, 3, 7. int.Parse throws on
            // any non-numeric part such as ALL, duplicates are kept, and a min above max adds
            // nothing.
            foreach (string l_Conditions in i_Range.Replace("|", ",").Split(','))
            {
                string[] l_MinMax = l_Conditions.Trim().Split('~');

                if (l_MinMax.Length == 1)
                {
                    l_Result.Add(int.Parse(l_MinMax[0]));
                }
                else
                {
                    int l_Min = int.Parse(l_MinMax[0]);
                    int l_Max = int.Parse(l_MinMax[1]);

                    for (int i = l_Min; i <= l_Max; i++)
                        l_Result.Add(i);
                }
            }

            return l_Result;
        }

        #endregion
    }
}
