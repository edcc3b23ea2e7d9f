/*
 * Splits the node's comma-separated text into parts marked by a literal backslash-n, so "a, b,c"
 * gives a\nb\nc.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_DataConds : S1000D_TEXT_ELEMENT
    {
        public S1000D_DataConds(XmlNode i_Node)
        {
            if (i_Node == null) return;

            p_Text = i_Node.InnerText.Replace(", ", "\\n").Replace(",", "\\n");
        }
    }
}
