/*
 * Builds a one-line change-authority label. It joins an optional parent condValue, condTypeName
 * and a trimmed condNumber, then may add a manufacturer link and the node's inner text in
 * parentheses.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_ChangeAuthority : S1000D_TEXT_ELEMENT
    {
        public S1000D_ChangeAuthority(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null)
                return;

            p_Text = i_Node.Attributes["condTypeName"].Value;

            string lQualifier;
            if (i_Node.ParentNode.Attributes["condValue"] != null)
                lQualifier = i_Node.ParentNode.Attributes["condValue"].Value;
            else
                lQualifier = "";

            string lRefNumber = i_Node.Attributes["condNumber"].Value;

            // Replace strips every occurrence of these prefixes, not just a leading one.
            if (MRO_CONTEXT.CurrentRepository.ShortName == "QUATALIX")
            {
                lRefNumber = lRefNumber.Replace("SB-", "");
                lRefNumber = lRefNumber.Replace("CONC-", "");
                lRefNumber = lRefNumber.Replace("COC-", "");
            }
            else
            {
                // Keeps the text after the first hyphen, so "SB-72-001" becomes "72-001". VSB
                // numbers are left whole.
                if (p_Text != "VSB" && lRefNumber.Contains("-"))
                    lRefNumber = lRefNumber.Substring(lRefNumber.IndexOf("-") + 1);
            }

            // With condValue "Post", type "SB" and number "72-001", this gives "Post SB 72-001".
            if (lQualifier != "")
                p_Text = lQualifier + " " + p_Text + " " + lRefNumber;
            else
                p_Text = p_Text + " " + lRefNumber;

            if (i_Node.Attributes["manufacturerCodeValue"] != null)
                p_Text = p_Text + " (" + S1000D_LINK.GetEnterpriseLink(i_Node.Attributes["manufacturerCodeValue"].Value, i_DMContext) + ")";

            // Checks the raw attribute because p_Text has already been rewritten by this point.
            if (i_Node.InnerText != "" && i_Node.Attributes["condTypeName"].Value != "CONC")
                p_Text = p_Text + " (" + i_Node.InnerText + ")";
        }
    }
}
