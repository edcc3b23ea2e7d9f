/*
 * Summarises one applic element for display and filtering. The primary expression is its first
 * direct assert child or, failing that, its first direct evaluate child, and its text and range
 * become ApplicText and ApplicRange. The constructor then scans all descendant asserts to collect
 * confirmed and conditional MSN ranges and SB conditions, each joined with |, and reads the first
 * sbConfig assert. With no primary child every field stays empty, even if nested asserts exist.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_ApplicabilitySolver
    {
        #region Members

        string m_ApplicText = "";
        string m_ApplicRange = "";

        string m_ApplicId = "";
        string m_ConfDisplayClass = "";
        string m_ConfRange = "";
        string m_PrimaryMsnRange = "";

        string m_ConditionalMsnRange = "";
        string m_SbCondition = "";

        #endregion // Members

        #region Accessors

        public string ApplicText { get { return m_ApplicText; } }
        public string ApplicRange { get { return m_ApplicRange; } }
        public string ApplicId { get { return m_ApplicId; } }
        public string ConfDisplayClass { get { return m_ConfDisplayClass; } }
        public string ConfRange { get { return m_ConfRange; } }

        public string PrimaryMsnRange { get { return m_PrimaryMsnRange; } }
        public string ConditionalMsnRange { get { return m_ConditionalMsnRange; } }
        public string SbCondition { get { return m_SbCondition; } }

        #endregion

        #region Constructor

        public S1000D_ApplicabilitySolver(XmlNode i_ApplicNode)
        {
            S1000D_ApplicElement l_ApplicPrimary = null;
            // The relative path matches only direct children, and an assert child takes precedence
            // over an evaluate child.
            XmlNode l_PrimaryNode = i_ApplicNode.SelectSingleNode("assert");
            if (l_PrimaryNode != null)
            {
                l_ApplicPrimary = new S1000D_ApplicAssert(l_PrimaryNode);
            }
            else
            {
                l_PrimaryNode = i_ApplicNode.SelectSingleNode("evaluate");
                if (l_PrimaryNode != null)
                {
                    l_ApplicPrimary = new S1000D_ApplicEvaluate(l_PrimaryNode);
                }
            }

            if (l_ApplicPrimary != null)
            {
                // IDs
                m_ApplicText = l_ApplicPrimary.ApplicText.Trim(new char[] { '\n' });
                // ApplicText loses only line feeds at its ends. The range loses its outer bars and
                // shows the rest as a comma list, so "|10~20|35|" becomes "10~20, 35".
                m_ApplicRange = l_ApplicPrimary.ApplicRange.Trim(new char[] { '|' }).Replace("|", ", ");
                m_ApplicId = S1000D_ApplicElement.GetAttributeValue(i_ApplicNode, "id");

                // MSN
                foreach (XmlNode l_Assert in i_ApplicNode.SelectNodes("descendant::assert[@applicPropertyIdent='msnbr']"))
                {
                    // An msnbr assert with display class confirmed goes to the primary range, and
                    // every other one, including one with no class, goes to the conditional range;
                    // two confirmed values 10~20 and 35 give "10~20|35".
                    if (S1000D_ApplicElement.GetAttributeValue(l_Assert, "applicDisplayClass") == "confirmed")
                    {
                        if (m_PrimaryMsnRange != "")
                        {
                            m_PrimaryMsnRange += "|";
                        }
                        m_PrimaryMsnRange += S1000D_ApplicElement.GetAttributeValue(l_Assert, "applicPropertyValues");
                    }
                    else
                    {
                        if (m_ConditionalMsnRange != "")
                        {
                            m_ConditionalMsnRange += "|";
                        }
                        m_ConditionalMsnRange += S1000D_ApplicElement.GetAttributeValue(l_Assert, "applicPropertyValues");

                    }
                }

                // SB
                foreach (XmlNode l_Assert in i_ApplicNode.SelectNodes("descendant::assert[@applicPropertyType='condition' and @applicDisplayClass='cond']"))
                {
                    if (m_SbCondition != "")
                    {
                        m_SbCondition += "|";
                    }
                    // The raw ident is used here, so value POST with ident SB-123 gives "POST
                    // SB-123", unlike the reworded text of S1000D_ApplicAssert.
                    m_SbCondition += S1000D_ApplicElement.GetAttributeValue(l_Assert, "applicPropertyValues")
                            + " " + S1000D_ApplicElement.GetAttributeValue(l_Assert, "applicPropertyIdent");
                }

                // SB CONFIG
                l_PrimaryNode = i_ApplicNode.SelectSingleNode("descendant::assert[@applicPropertyIdent='sbConfig']");
                // Only the first sbConfig assert in document order is read; if there is none, both
                // configuration fields stay empty.
                if (l_PrimaryNode != null)
                {
                    m_ConfDisplayClass = S1000D_ApplicElement.GetAttributeValue(l_PrimaryNode, "applicDisplayClass");
                    m_ConfRange = S1000D_ApplicElement.GetAttributeValue(l_PrimaryNode, "applicPropertyValues");
                }
            }
        }

        #endregion
    }

}
