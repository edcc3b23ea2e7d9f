using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// OptionalPart
    /// </summary>
    public class S1000D_OptionalPart: S1000D_TEXT_ELEMENT
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="i_Node">the XML node that represents the element</param>
        /// <param name="i_DMContext">the parent DM context for access to ExternalData</param>
        public S1000D_OptionalPart(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;

            // Only direct partRef children are read, unlike the descendant search used for
            // functional items.
            foreach (XmlNode l_Node in i_Node.SelectNodes("partRef"))
            {
                p_Text += new S1000D_PartRef(l_Node, i_DMContext).Text + "|";
            }
            // For example "P1|P2|" becomes "P1, P2"; with no partRef the text stays as set by the
            // base class.
            p_Text = p_Text.Trim('|').Replace("|", ", ");

        }
    }
}
