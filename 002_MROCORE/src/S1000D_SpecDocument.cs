using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// One value of a specDocument: "spec" gives the specification identifier, "seccode" the
    /// security code. A value that is absent gives "NO".
    /// </summary>
    public class S1000D_SpecDocument : S1000D_TEXT_ELEMENT
    {
        public S1000D_SpecDocument(XmlNode i_Node, string i_Kind)
        {
            p_Text = "NO";
            if (i_Node == null) return;

            string l_Value = "";
            switch (i_Kind)
            {
                case "spec":
                    l_Value = GetAttributeValue(i_Node, "specDocumentNumber");
                    if (l_Value == "") { l_Value = GetInnerText(i_Node).Trim(); }
                    break;
                case "seccode":
                    l_Value = GetAttributeValue(i_Node, "securityCode");
                    break;
            }
            if (l_Value.Trim() != "") { p_Text = l_Value.Trim(); }
        }
    }
}
