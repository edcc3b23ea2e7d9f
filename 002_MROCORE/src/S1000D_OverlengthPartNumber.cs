using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// OverlengthPartNumber
    /// </summary>
    public class S1000D_OverlengthPartNumber : S1000D_TEXT_ELEMENT
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="i_Node">the XML node that represents the element</param>
        public S1000D_OverlengthPartNumber(XmlNode i_Node)
        {
            // With no node the text is left as set by the base class.
            if (i_Node == null) return;

            // InnerText joins the text of all child nodes without separators.
            p_Text = i_Node.InnerText;
        }
    }
}
