/*
 * Turns S1000D applicability XML nodes into display text. The base class keeps the source node and
 * reads its applicDisplayClass, plus the property ident and type for assert nodes. Its
 * GetAttributeValue returns an empty string for a missing node or attribute. S1000D_ApplicAssert
 * then fills the text, the MSN range and the separate-line flag from the assert. An assert without
 * attributes uses its inner text; otherwise the property ident or type picks an MSN, SB condition,
 * FIN, series, engine or part number wording.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_ApplicElement
    {
        #region Members
        protected string p_ApplicText = "";
        protected string p_ApplicRange = "";
        protected string p_DisplayClass = "";
        protected string p_PropertyIdent = "";
        protected string p_PropertyType = "";

        protected bool p_DisplayOnSeparateLine = false;
        bool m_isAssert = false;
        protected XmlNode p_SourceNode = null;

        #endregion // Members

        #region Accessors

        public string ApplicText { get { return p_ApplicText; } }
        public string ApplicRange { get { return p_ApplicRange; } }

        public string DisplayClass { get { return p_DisplayClass; } }
        public string PropertyIdent { get { return p_PropertyIdent; } }
        public string PropertyType { get { return p_PropertyType; } }

        public bool DisplayOnSeparateLine { get { return p_DisplayOnSeparateLine; } }
        public bool isAssert { get { return m_isAssert; } }

        #endregion


        #region Constructor

        public S1000D_ApplicElement(XmlNode i_SourceNode)
        {
            // A null node leaves every field at its empty default, which derived constructors
            // detect through p_SourceNode.
            if (i_SourceNode == null)
            {
                return;
            }

            p_SourceNode = i_SourceNode;
            p_DisplayClass = GetAttributeValue(p_SourceNode, "applicDisplayClass");

            // Only a node named assert sets the flag and the property fields; any other node keeps
            // them empty.
            if (p_SourceNode.Name == "assert")
            {
                m_isAssert = true;
                p_PropertyIdent = GetAttributeValue(p_SourceNode, "applicPropertyIdent");
                p_PropertyType = GetAttributeValue(p_SourceNode, "applicPropertyType");
            }
        }

        #endregion


        #region Methods

        public static string GetAttributeValue(XmlNode i_Node, string i_AttributeName)
        {
            if (i_Node == null || i_Node.Attributes[i_AttributeName] == null)
            {
                return "";
            }

            return i_Node.Attributes[i_AttributeName].Value;
        }

        #endregion

    }

    public class S1000D_ApplicAssert : S1000D_ApplicElement
    {
        public S1000D_ApplicAssert(XmlNode i_AssertNode)
            : base(i_AssertNode)
        {
            if (p_SourceNode == null)
            {
                return;
            }

            string l_InnerText = p_SourceNode.InnerText.Trim();

            // EMPTY SOLVER
            if (p_SourceNode.Attributes.Count == 0 && l_InnerText == "")
            {
                // A bare, empty assert leaves both text and range empty.
                return;
            }

            string l_AttributeValue;

            // HARDCODED SOLVER
            if (p_SourceNode.Attributes.Count == 0 && l_InnerText != "")
            {
                // An assert without attributes shows its inner text: under a parent with display
                // class forfin, "X" becomes "(X)", and under an nhaPart parent with andOr="and",
                // it becomes " X".
                p_ApplicText = l_InnerText;
                string l_ParentDisplayClass = GetAttributeValue(p_SourceNode.ParentNode, "applicDisplayClass");
                if (l_ParentDisplayClass == "forfin")
                {
                    p_ApplicText = "(" + p_ApplicText + ")";
                }
                else
                    if (l_ParentDisplayClass == "nhaPart" && GetAttributeValue(p_SourceNode.ParentNode, "andOr") == "and")
                    {
                        p_ApplicText = " " + p_ApplicText;
                    }

                return;
            }

            l_AttributeValue = GetAttributeValue(p_SourceNode, "applicPropertyValues");

            if (p_PropertyIdent == "msnbr") // MSN OR...
            {
                switch (p_DisplayClass)
                {
                    case "":
                    case "confirmed":
                        p_DisplayOnSeparateLine = true;
                        p_ApplicRange = l_AttributeValue;
                        // The raw value is kept as the range while the text is reformatted, so
                        // "10~20|35" gives "ON A/C MSN 10-20, 35". Any other display class leaves
                        // an msnbr assert with no text.
                        p_ApplicText = "ON A/C MSN " + p_ApplicRange.Replace("|", ", ").Replace("~", "-");
                        break;
                    case "all":
                        p_DisplayOnSeparateLine = true;
                        // ALL is the value the S1000D_APPLICABILITY constructor treats as every
                        // MSN of the current publication.
                        p_ApplicRange = "ALL";
                        p_ApplicText = "ON A/C MSN ALL";
                        break;
                }
            }
            else
                if (p_PropertyType == "condition") // FOR SB OR...
                {
                    // Every occurrence of each prefix is rewritten: value "POST" with ident
                    // "SB-123" gives "POST SB 123", which becomes "(POST SB 123)" for display
                    // class cond.
                    p_ApplicText = l_AttributeValue + " " + p_PropertyIdent.Replace("SB-", "SB ").Replace("COC-", "COC ").Replace("CONC-", "CONC ");
                    if (p_DisplayClass == "cond")
                    {
                        p_ApplicText = "(" + p_ApplicText + ")";
                    }
                }
                else
                    if (p_PropertyIdent == "fin" || p_PropertyIdent == "finf") // FOR NOTE LARGE OR...
                    {
                        // Hyphens are dropped, so "12-34" gives "1234", and finf adds a star to
                        // give "1234*".
                        p_ApplicText = l_AttributeValue.Replace("-", "");
                        if (p_PropertyIdent == "finf")
                        {
                            p_ApplicText += "*";
                        }
                    }
                    else
                        if (p_PropertyIdent == "serie") // A/C SERIES OR...
                        {
                            // Any non-empty display class puts the series on its own line with the
                            // prefix; otherwise the bare value is used.
                            if (p_DisplayClass != "")
                            {
                                p_DisplayOnSeparateLine = true;
                                p_ApplicText = "ON A/C SERIES " + l_AttributeValue;
                            }
                            else
                            {
                                p_ApplicText = l_AttributeValue;
                            }
                        }
                        else
                            if (p_PropertyIdent == "modelMark" || p_PropertyIdent == "enbr")// A/C or ENGINE OR...
                            {
                                // Both modelMark and enbr use the engine wording and go on their
                                // own line.
                                p_DisplayOnSeparateLine = true;
                                p_ApplicText = "FOR ENGINE " + l_AttributeValue;
                            }
                            else
                                if (p_PropertyIdent == "pnr") // PART NUMBERS
                                {
                                    // Part numbers are shown as given; an ident that matches none
                                    // of these branches leaves the text empty.
                                    p_ApplicText = l_AttributeValue;
                                }
        }
    }
}
