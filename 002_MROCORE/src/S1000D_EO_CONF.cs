/*
 * Parses one applicability node into the configuration data an EO uses: a validity flag, an id, a
 * serial-number list, a display string and a short summary. The constructor hands the node to
 * S1000D_ApplicabilitySolver, expands the solver's serial-number range with ExpandList, picks the
 * displayed text from the solver's display class, and finally wraps the displayed text and the
 * joined serial numbers in an S1000D_APPLICABILITY. All state is filled once in the constructor
 * and exposed read-only.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE
{
    public class S1000D_EO_CONF
    {
        private string m_Id = "";
        private string m_ApplicConfValue = "";
        private string m_DisplayedText = "";
        private XmlNode m_DisplayTextNode;
        private List<string> m_MsnbrList = new List<string>();
        private string m_SBCondition = "";
        private bool m_isValid;
        private string m_SummaryApplicText = "";
        private bool m_isAll;
        private S1000D_APPLICABILITY m_Applicability;

        public string Id { get { return m_Id; } }
        public string ApplicConfValue { get { return m_ApplicConfValue; } }
        public string DisplayedText { get { return m_DisplayedText; } }
        public XmlNode DisplayTextNode { get { return m_DisplayTextNode; } }
        public List<string> MsnbrList { get { return m_MsnbrList; } }
        public string SBCondition { get { return m_SBCondition; } }
        public bool isValid { get { return m_isValid; } }
        public string SummaryApplicText { get { return m_SummaryApplicText; } }
        public bool isAll { get { return m_isAll; } }
        public S1000D_APPLICABILITY Applicability { get { return m_Applicability; } }

        public S1000D_EO_CONF(XmlNode i_ApplicNode)
        {
            S1000D_ApplicabilitySolver atp = new S1000D_ApplicabilitySolver(i_ApplicNode);
            // An empty id stops construction here, so isValid stays false, every string stays
            // empty, DisplayTextNode and Applicability stay null and MsnbrList stays empty.
            if (atp.ApplicId == "") { return; }
            m_isValid = true;

            m_DisplayTextNode = i_ApplicNode.SelectSingleNode("displayText");
            m_SBCondition = atp.SbCondition;

            // Comma-space separators become pipes so ExpandList sees one format: "0001~0003, 0010"
            // becomes "0001~0003|0010" and expands to 0001, 0002, 0003 and 0010, which the loop
            // below joins back as "0001, 0002, 0003, 0010".
            m_MsnbrList = ExpandList(atp.ApplicRange.Replace(", ", "|"));
            string msnbrText = "";
            foreach (string m in m_MsnbrList)
            {
                if (msnbrText != "") { msnbrText += ", "; }
                msnbrText += m;
            }

            m_Id = atp.ApplicId;
            m_ApplicConfValue = atp.ConfRange;
            switch (atp.ConfDisplayClass)
            {
                case "sbConfigAll":
                    // A summary is set only for an id starting with "ap" whose conf value is one
                    // single configuration, with no list or range separator.
                    if (m_Id.StartsWith("ap") == true && m_ApplicConfValue != "" && m_ApplicConfValue.Contains("|") == false && m_ApplicConfValue.Contains("~") == false)
                    { m_SummaryApplicText = "CONF " + m_ApplicConfValue; }
                    m_isAll = true;
                    m_DisplayedText = "ON A/C CONF ALL";
                    break;
                case "sbConfig":
                    if (m_Id.StartsWith("ap") == true && m_ApplicConfValue != "" && m_ApplicConfValue.Contains("|") == false && m_ApplicConfValue.Contains("~") == false)
                    {
                        m_SummaryApplicText = "CONF " + m_ApplicConfValue;
                        m_DisplayedText = "ON A/C CONF " + m_ApplicConfValue;
                    }
                    else
                    {
                        // Lists and ranges are rewritten for display, so "1|3~5" gives "ON A/C
                        // CONF 1, 3-5". An empty conf value gives "ON A/C CONF " with nothing
                        // after it.
                        foreach (string cf in m_ApplicConfValue.Split('|'))
                        {
                            if (m_DisplayedText != "") { m_DisplayedText += ", "; }
                            if (cf.Contains("~") == false)
                            {
                                m_DisplayedText += cf;
                            }
                            else
                            {
                                string[] tmp = cf.Split('~');
                                m_DisplayedText += tmp[0] + "-" + tmp[1];
                            }
                        }
                        m_DisplayedText = "ON A/C CONF " + m_DisplayedText;
                    }
                    break;
                case "sbConfigPartialAll":
                    if (m_Id.StartsWith("ap") == true && m_ApplicConfValue != "" && m_ApplicConfValue.Contains("|") == false && m_ApplicConfValue.Contains("~") == false)
                    { m_SummaryApplicText = "CONF " + m_ApplicConfValue; }
                    m_isAll = true;
                    m_DisplayedText = "ON A/C ALL";
                    break;
                // Partial configurations and any unknown class take the solver's own text and set
                // neither the summary nor isAll.
                case "sbConfigPartial":
                default:
                    m_DisplayedText = atp.ApplicText;
                    break;
            }
            m_Applicability = new S1000D_APPLICABILITY(m_DisplayedText, msnbrText);
        }

        /// <summary>
        /// Turns a pipe-separated list of single values and "from~to" ranges into a sorted list
        /// without duplicates. Range values are zero-padded to the width of the lower bound, so
        /// "08~10" gives "08", "09" and "10". A range whose bounds do not both parse as integers is
        /// dropped silently, while single values are kept as written. An empty or blank input
        /// returns an empty list.
        /// </summary>
        private List<string> ExpandList(string i_List)
        {
            if (i_List.Trim() == "") { return new List<string>(); }

            List<string> retVal = new List<string>();
            foreach (string range in i_List.Split('|'))
            {
                if (range.Contains("~") == false)
                {
                    if (retVal.Contains(range) == false) { retVal.Add(range); }
                    continue;
                }
                string[] nums = range.Split('~');
                int temp1 = 0;
                int temp2 = 0;
                if (int.TryParse(nums[0], out temp1) == false || int.TryParse(nums[1], out temp2) == false) { continue; }
                string formater = new string('0', nums[0].Length);
                for (int k = temp1; k <= temp2; k++)
                {
                    if (retVal.Contains(k.ToString(formater)) == false) { retVal.Add(k.ToString(formater)); }
                }
            }
            // Sorting compares strings, so unpadded values order as text: "10" sorts before "9".
            retVal.Sort();
            return retVal;
        }

    }
}
