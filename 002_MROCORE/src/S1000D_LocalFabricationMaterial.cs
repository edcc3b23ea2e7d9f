using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// LocalFabricationMaterial
    /// </summary>
    public class S1000D_LocalFabricationMaterial: S1000D_TEXT_ELEMENT
    {
        S1000D_Quantity m_Quantity;
        /// <summary>
        /// Quantity
        /// </summary>
        public S1000D_Quantity Quantity { get { return m_Quantity; } }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="i_Node">the XML node that represents the element</param>
        /// <param name="i_DMContext">the parent DM context for access to ExternalData</param>
        public S1000D_LocalFabricationMaterial(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;

            // A missing partRef is passed on as null, so S1000D_PartRef decides what text results.
            p_Text = new S1000D_PartRef(i_Node.SelectSingleNode("partRef"), i_DMContext).Text;
            // An empty part reference means no prefix is added and Quantity is left null.
            if (p_Text != "")
            {
                p_Text = "Raw Material Part Number: " + p_Text;
                // Quantity is only read when a part number exists, so callers must check it for
                // null.
                m_Quantity = new S1000D_Quantity(i_Node.SelectSingleNode("quantity"));
            }
        }
    }
}
