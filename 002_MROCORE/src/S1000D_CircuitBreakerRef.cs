using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Reference to a circuit breaker: a link that opens it in the CIR.
    /// </summary>
    public class S1000D_CircuitBreakerRef : S1000D_TEXT_ELEMENT
    {
        public S1000D_CircuitBreakerRef(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;

            string l_CB = GetAttributeValue(i_Node, "circuitBreakerNumber");
            p_Text = (l_CB != "") ? l_CB : i_Node.InnerText.Trim();
            if ((l_CB != "") && (i_DMContext != null))
            {
                S1000D_LINK l_Link = new S1000D_LINK(i_DMContext.LinkTable.Count, p_Text, S1000D_LinkTypes.CircuitBreaker, l_CB);
                i_DMContext.LinkTable.Add(l_Link);
                p_Text = l_Link.Caption;
            }
        }
    }
}
