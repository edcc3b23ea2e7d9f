/*
 * Joins the texts of the node's direct circuitBreakerRef children into one comma-separated string.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_CircuitBreakerRefGroup : S1000D_TEXT_ELEMENT
    {
        public S1000D_CircuitBreakerRefGroup(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;

            foreach (XmlNode lNode in i_Node.SelectNodes("circuitBreakerRef"))
            {
                S1000D_CircuitBreakerRef lCB = new S1000D_CircuitBreakerRef(lNode, i_DMContext);
                p_Text += lCB.Text + ", ";
            }
            // Trim drops the last space, then TrimEnd drops the comma, so "A, B, " gives "A, B".
            p_Text = p_Text.Trim().TrimEnd(',');
        }
    }
}
