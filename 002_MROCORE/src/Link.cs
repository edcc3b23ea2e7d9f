using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// A link of a paragraph: its caption, the reference it leads to (its REF child, or its
    /// own attributes) and its ADDIN (extra attributes such as a picture title).
    /// </summary>
    public class Link
    {
        public string Value = "";
        public Reference Reference = new Reference();
        public XmlNode Addin;

        public Link(XmlNode i_Node)
        {
            XmlNode l_Ref = i_Node.SelectSingleNode("REF");
            this.Reference.Load(l_Ref ?? i_Node);
            this.Addin = i_Node.SelectSingleNode("ADDIN");
            foreach (XmlNode l_Child in i_Node.ChildNodes)
            {
                if (l_Child.NodeType == XmlNodeType.Text || l_Child.NodeType == XmlNodeType.CDATA || l_Child.Name == "VALUE")
                {
                    this.Value += l_Child.InnerText;
                }
            }
            if (this.Value.Trim() == "")
            {
                this.Value = this.Reference.Key;
            }
        }
    }
}
