using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// One generic part datum: its name and value, as "name: value".
    /// </summary>
    public class S1000D_GenericPartData : S1000D_TEXT_ELEMENT
    {
        public S1000D_GenericPartData(XmlNode i_Node)
        {
            if (i_Node == null) return;

            string l_Value = new S1000D_GenericPartDataValue(i_Node.SelectSingleNode("genericPartDataValue")).Text.Trim();
            if (l_Value == "") return;
            string l_Name = GetAttributeValue(i_Node, "genericPartDataName");
            p_Text = (l_Name != "") ? l_Name + ": " + l_Value : l_Value;
        }
    }
}
