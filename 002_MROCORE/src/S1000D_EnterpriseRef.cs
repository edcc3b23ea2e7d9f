/*
 * Reads an enterprise reference in two parts. The manufacturer code becomes a link caption built
 * with the data module context. The business unit name, plus any address parts found, are gathered
 * into a separate multi-line string.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_EnterpriseRef : S1000D_TEXT_ELEMENT
    {
        /// <summary>
        /// Stays empty unless a business unit name exists; then holds the name followed by any
        /// address lines.
        /// </summary>
        public string business = "";

        public S1000D_EnterpriseRef(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            // Without the manufacturer code nothing is read, so business stays empty even when a
            // business unit exists.
            if (i_Node == null || i_Node.Attributes["manufacturerCodeValue"] == null)   return;

            p_Text = S1000D_LINK.GetEnterpriseLink(i_Node.Attributes["manufacturerCodeValue"].Value, i_DMContext);
            XmlNode lBusinessUnit = i_Node.SelectSingleNode("businessUnit/businessUnitName");
            if (lBusinessUnit != null)
            {
                business = lBusinessUnit.InnerText;
                // The address details sit in the address node beside the name, which may be
                // absent.
                XmlNode lEnterpriseSpec = i_Node.SelectSingleNode("businessUnit/businessUnitAddress");
                if (lEnterpriseSpec != null)
                {
                    // Parts that exist are appended in this fixed order, each after a literal
                    // backslash-n; e.g. name X with only city Y and email Z gives X\nY\nZ.
                    XmlNode lXmlNode = lEnterpriseSpec.SelectSingleNode("department");
                    if (lXmlNode != null)   business += "\\n" + lXmlNode.InnerText;
                    lXmlNode = lEnterpriseSpec.SelectSingleNode("street");
                    if (lXmlNode != null) business += "\\n" + lXmlNode.InnerText;
                    lXmlNode = lEnterpriseSpec.SelectSingleNode("postOfficeBox");
                    if (lXmlNode != null) business += "\\n" + lXmlNode.InnerText;
                    lXmlNode = lEnterpriseSpec.SelectSingleNode("city");
                    if (lXmlNode != null) business += "\\n" + lXmlNode.InnerText;
                    lXmlNode = lEnterpriseSpec.SelectSingleNode("country");
                    if (lXmlNode != null) business += "\\n" + lXmlNode.InnerText;

                    lXmlNode = lEnterpriseSpec.SelectSingleNode("phoneNumber");
                    if (lXmlNode != null) business += "\\n" + lXmlNode.InnerText;
                    lXmlNode = lEnterpriseSpec.SelectSingleNode("email");
                    if (lXmlNode != null) business += "\\n" + lXmlNode.InnerText;
                    lXmlNode = lEnterpriseSpec.SelectSingleNode("internet");
                    if (lXmlNode != null) business += "\\n" + lXmlNode.InnerText;
                }
            }
        }
    }
}
