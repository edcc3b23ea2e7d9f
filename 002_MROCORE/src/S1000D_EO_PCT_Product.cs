/*
 * Reads the assign children of a product node and keeps the values of five applicability
 * properties, matched by applicPropertyIdent. Any other ident is ignored. When an ident appears
 * more than once, the last assign wins.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_EO_PCT_Product
    {
        private bool m_isValid;
        private string m_Msn = "";
        private string m_Acn = "";
        private string m_Fsn = "";
        private string m_Model = "";
        private string m_Icao = "";

        public bool isValid { get { return m_isValid; } }
        public string Msn { get { return m_Msn; } }
        public string Acn { get { return m_Acn; } }
        public string Fsn { get { return m_Fsn; } }
        public string Model { get { return m_Model; } }
        public string Icao { get { return m_Icao; } }

        public S1000D_EO_PCT_Product(XmlNode i_ProductNode)
        {
            foreach (XmlNode assign in i_ProductNode.SelectNodes("assign"))
            {
                switch (S1000D_DM.GetAttribute(assign, "applicPropertyIdent"))
                {
                    case "model":
                        m_Model = S1000D_DM.GetAttribute(assign, "applicPropertyValue");
                        break;
                    case "acn":
                        m_Acn = S1000D_DM.GetAttribute(assign, "applicPropertyValue");
                        break;
                    case "icao":
                        m_Icao = S1000D_DM.GetAttribute(assign, "applicPropertyValue");
                        break;
                    case "msnbr":
                        m_Msn = S1000D_DM.GetAttribute(assign, "applicPropertyValue");
                        // Validity follows the latest msnbr assign: the product is valid only if
                        // that value is non-empty, and a product with no msnbr assign stays
                        // invalid.
                        m_isValid = m_Msn != "";
                        break;
                    case "fsnbr":
                        m_Fsn = S1000D_DM.GetAttribute(assign, "applicPropertyValue");
                        break;
                }
            }
        }

    }

}
