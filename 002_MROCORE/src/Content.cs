using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// The text of a paragraph. Links become "\i caption \e" marks in Text and are kept, in
    /// order, among the items; NEWLINE becomes "\n".
    /// </summary>
    public class Content
    {
        public string Text = "";
        public List<object> Items = new List<object>();
        public List<string> ItemsTypes = new List<string>();
        /// <summary>
        /// A text drawn as a graphic (attribute graphic="1"), laid out in the GraphicText style.
        /// </summary>
        public bool isGraphicText = false;
        /// <summary>
        /// True when the text holds one of the searched words.
        /// </summary>
        public bool HasHighlights = false;

        public Content()
        {
        }

        public Content(XmlNode i_Node)
        {
            if (i_Node == null)
            {
                return;
            }
            this.isGraphicText = TextTools.GetAttribute(i_Node, "graphic") == "1";
            this.Text = this.Load(i_Node);
            // The marks themselves are put on the text rows afterwards (RS_Text.PerformHighLight).
            HightLigth.Perform(this.Text);
            this.HasHighlights = HightLigth.HightlightFound;
        }

        private string Load(XmlNode i_Node)
        {
            string l_Text = "";
            foreach (XmlNode l_Child in i_Node.ChildNodes)
            {
                switch (l_Child.NodeType)
                {
                    case XmlNodeType.Text:
                    case XmlNodeType.CDATA:
                    case XmlNodeType.SignificantWhitespace:
                        l_Text += l_Child.Value;
                        continue;
                    case XmlNodeType.Element:
                        break;
                    default:
                        continue;
                }
                switch (l_Child.Name)
                {
                    case "LINK":
                        Link l_Link = new Link(l_Child);
                        this.Items.Add(l_Link);
                        this.ItemsTypes.Add("LINK");
                        l_Text += "\\i" + l_Link.Value + "\\e";
                        break;
                    case "NEWLINE":
                        l_Text += "\\n";
                        break;
                    case "REVST":
                    case "REVEND":
                    case "COCST":
                    case "COCEND":
                    case "ACTION":
                        break;
                    default:
                        l_Text += this.Load(l_Child);
                        break;
                }
            }
            return l_Text;
        }
    }
}
