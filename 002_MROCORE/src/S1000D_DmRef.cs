/*
 * Turns a dmRef node into a reference to another data module: the dmCode text, the trimmed tech
 * and info names, and an applicability derived from the node. The display text is "code (techName
 * - infoName)". When a link is asked for, that text becomes the caption of a DmRef link appended
 * to the context module's LinkTable, which S1000D_LinkManager.OpenLink later opens by that code.
 */
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Reference to another data module: its code (Ref), its title and applicability, and as Text
    /// a link of the current data module that opens it.
    /// </summary>
    public class S1000D_DmRef : S1000D_TEXT_ELEMENT
    {
        private string m_Ref = "";
        private string m_InfoName = "";
        private string m_TechName = "";

        public string Ref { get { return m_Ref; } }
        public string InfoName { get { return m_InfoName; } }
        public string TechName { get { return m_TechName; } }
        public S1000D_APPLICABILITY Applicability { get { return p_Applicability; } }

        public S1000D_DmRef(XmlNode i_Node, S1000D_DM i_DMContext, bool i_WithLink)
        {
            // Set before the null check, so Applicability is never null, even for a null node.
            p_Applicability = new S1000D_APPLICABILITY();
            if (i_Node == null) return;
            p_DMContext = i_DMContext;

            XmlNode l_DmCode = i_Node.SelectSingleNode("dmRefIdent/dmCode");
            if (l_DmCode != null)
            {
                m_Ref = new S1000D_DmCode(l_DmCode).Text;
            }
            m_TechName = GetInnerText(i_Node.SelectSingleNode("dmRefAddressItems/dmTitle/techName")).Trim();
            m_InfoName = GetInnerText(i_Node.SelectSingleNode("dmRefAddressItems/dmTitle/infoName")).Trim();
            if (i_DMContext != null)
            {
                // The S1000D_ELEMENT is built only for the applicability it derives from the node
                // and the default one.
                p_Applicability = new S1000D_ELEMENT(i_Node, i_DMContext, p_Applicability).Applicability;
            }

            p_Text = m_Ref;
            if (m_TechName != "")
            {
                // Example: code "DMC-A", techName "Engine", infoName "Removal" give "DMC-A (Engine
                // - Removal)". Without a techName, no title is added, even if an infoName exists.
                p_Text += " (" + m_TechName + ((m_InfoName != "") ? " - " + m_InfoName : "") + ")";
            }
            if (i_WithLink && (i_DMContext != null) && (m_Ref != ""))
            {
                // The link's number is the table count before the add, so it equals its index in
                // LinkTable.
                S1000D_LINK l_Link = new S1000D_LINK(i_DMContext.LinkTable.Count, p_Text, S1000D_LinkTypes.DmRef, m_Ref);
                i_DMContext.LinkTable.Add(l_Link);
                p_Text = l_Link.Caption;
            }
        }
    }
}
