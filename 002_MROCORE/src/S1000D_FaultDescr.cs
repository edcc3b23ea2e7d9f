/*
 * Builds one line of fault text from the detailedFaultDescr children of the node, then appends any
 * external publication references. Each child that is present is added to the inherited text in a
 * fixed order with its own separator, and absent children are skipped.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_FaultDescr : S1000D_TEXT_ELEMENT
    {
        /// <summary>
        /// No base arguments are passed, so the inherited parameterless constructor runs first and
        /// its starting text is what the pieces are appended to. Because p_Text is the inherited
        /// member, each p_Text = base.p_Text + ... assignment appends rather than replaces.
        /// </summary>
        public S1000D_FaultDescr(XmlNode i_Node, S1000D_DM i_DMContext) 
        {
            // The first five parts each end with " - ", so systemName A and faultEquip B alone
            // give "A - B - ".
            XmlNode childNode = i_Node.SelectSingleNode("detailedFaultDescr/systemName");
            if (childNode != null)
                p_Text = base.p_Text + ((XmlNode)childNode).InnerText + " - ";

            childNode = i_Node.SelectSingleNode("detailedFaultDescr/faultySubSystem");
            if (childNode != null)
                p_Text = base.p_Text + ((XmlNode)childNode).InnerText + " - ";

            childNode = i_Node.SelectSingleNode("detailedFaultDescr/systemIdent");
            if (childNode != null)
                p_Text = base.p_Text + ((XmlNode)childNode).InnerText + " - ";

            childNode = i_Node.SelectSingleNode("detailedFaultDescr/systemPosition");
            if (childNode != null)
                p_Text = base.p_Text + ((XmlNode)childNode).InnerText + " - ";

            childNode = i_Node.SelectSingleNode("detailedFaultDescr/faultEquip");
            if (childNode != null)
                p_Text = base.p_Text + ((XmlNode)childNode).InnerText + " - ";

            childNode = i_Node.SelectSingleNode("detailedFaultDescr/faultMessageIndication");
            if (childNode != null)
                p_Text = base.p_Text + ((XmlNode)childNode).InnerText + " ";

            // The message body is appended with no separator, directly after the space left by the
            // indication.
            childNode = i_Node.SelectSingleNode("detailedFaultDescr/faultMessageBody");
            if (childNode != null)
                base.p_Text += ((XmlNode)childNode).InnerText;

            childNode = i_Node.SelectSingleNode("detailedFaultDescr/faultCond");
            if (childNode != null)
                p_Text = base.p_Text + " " + ((XmlNode)childNode).InnerText;

            childNode = i_Node.SelectSingleNode("detailedFaultDescr/systemLocation");
            if (childNode != null)
                p_Text = base.p_Text + " on " + ((XmlNode)childNode).InnerText;

            childNode = i_Node.SelectSingleNode("detailedFaultDescr/viewLocation");
            if (childNode != null)
            {
                // When the parent carries a subCategory attribute, its value is inserted with " on
                // " before the view location and the word page.
                if (i_Node.ParentNode.Attributes["subCategory"] != null)
                    p_Text = base.p_Text + " on " + ((XmlNode)i_Node.ParentNode.Attributes["subCategory"]).Value;

                p_Text = base.p_Text + " " + ((XmlNode)childNode).InnerText + " page";
            }

            var externalPubRefNodes = i_Node.SelectNodes("refs/externalPubRef");
            if (externalPubRefNodes.Count > 0)
            {
                // The literal adds a backslash followed by n, not a newline character, once before
                // the list and once more before each reference.
                base.p_Text += "\\n";
                foreach (XmlNode childNode2 in externalPubRefNodes)
                    p_Text = base.p_Text + "\\n" + new S1000D_ExternalPubRef(childNode2, i_DMContext)?.ToString();
            }
            
        }
    }
}
