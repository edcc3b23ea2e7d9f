using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// An evaluate node: the asserts and evaluates under it joined by its andOr operator. Texts
    /// shown on a separate line are put on their own line, and the MSN ranges are joined with "|".
    /// </summary>
    public class S1000D_ApplicEvaluate : S1000D_ApplicElement
    {
        public S1000D_ApplicEvaluate(XmlNode i_EvaluateNode)
            : base(i_EvaluateNode)
        {
            if (p_SourceNode == null)
            {
                return;
            }

            string l_Operator = (GetAttributeValue(p_SourceNode, "andOr") == "and") ? " " : " OR ";
            foreach (XmlNode l_Child in p_SourceNode.ChildNodes)
            {
                S1000D_ApplicElement l_Element = null;
                if (l_Child.Name == "assert")
                {
                    l_Element = new S1000D_ApplicAssert(l_Child);
                }
                else if (l_Child.Name == "evaluate")
                {
                    l_Element = new S1000D_ApplicEvaluate(l_Child);
                }
                if (l_Element == null)
                {
                    continue;
                }

                if (l_Element.ApplicText != "")
                {
                    if (p_ApplicText != "")
                    {
                        p_ApplicText += (l_Element.DisplayOnSeparateLine || p_DisplayOnSeparateLine) ? "\n" : l_Operator;
                    }
                    p_ApplicText += l_Element.ApplicText;
                }
                if (l_Element.ApplicRange != "")
                {
                    p_ApplicRange += (p_ApplicRange != "") ? "|" + l_Element.ApplicRange : l_Element.ApplicRange;
                }
                p_DisplayOnSeparateLine = p_DisplayOnSeparateLine || l_Element.DisplayOnSeparateLine;
            }
        }
    }
}
