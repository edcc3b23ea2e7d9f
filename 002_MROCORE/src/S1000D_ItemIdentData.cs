using System;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Item Ident Data
    /// </summary>
    public class S1000D_ItemIdentData : S1000D_TEXT_ELEMENT
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="i_Node">the XML node that represents the element</param>
        public S1000D_ItemIdentData(XmlNode i_Node)
        {
            // With no node the text is left as set by the base class.
            if (i_Node == null) return;

            foreach (XmlNode l_Node in i_Node.SelectNodes("customerStockNumber"))
            {
                // Each stock number is followed by a "|" so the separators can be trimmed and
                // replaced once after the loop.
                p_Text += new S1000D_CustomerStockNumber(l_Node).Text+"|";
            }
            // For example "A|B|" becomes "A, B"; this also drops any "|" at either end of a stock
            // number's own text.
            p_Text = p_Text.Trim('|').Replace("|", ", ");
        }
    }
}
