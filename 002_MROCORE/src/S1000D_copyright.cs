using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Timers;

namespace MRO.CORE
{
    public class S1000D_copyright : S1000D_TEXT_ELEMENT
    {
        public S1000D_copyright(XmlNode i_Node)
        {
            p_Text = "";
            // Each child is expected to contain a dmRef, and the results are concatenated with no
            // separator.
            foreach (XmlNode node in i_Node)
            {
                p_Text += new S1000D_DmRef(node.SelectSingleNode("dmRef"), MRO_CONTEXT.CurrentDataModule, true).Text;
            }
        }
    }
}
