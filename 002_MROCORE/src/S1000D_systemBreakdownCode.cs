/*
 * Turns a system breakdown code into display text by prefix: four exact TF- codes map to fixed
 * names, and SERIE-, PROJECT- and TA- codes are rewritten by replacement.
 */
using System.Xml;

namespace MRO.CORE
{
	public class S1000D_systemBreakdownCode : S1000D_TEXT_ELEMENT
	{
		public S1000D_systemBreakdownCode(XmlNode i_Node)
		{
			string strCode = i_Node.InnerText;
			// An unlisted TF code, or one with no matching prefix, leaves p_Text unassigned here.
			if (strCode.StartsWith("TF"))
			{
				switch (strCode)
				{
					case "TF-N":
						p_Text = "A320 family";
						break;
					case "TF-F":
						p_Text = "A330 family";
						break;
					case "TF-L":
						p_Text = "A380";
						break;
					case "TF-P":
						p_Text = "A350 XWB";
						break;
				}
			}
			else if (strCode.StartsWith("SERIE"))
			{
				// Replace acts on every occurrence, so SERIE-X1 becomes AX1.
				p_Text = strCode.Replace("SERIE-", "A");
			}
			else if (strCode.StartsWith("PROJECT"))
			{
				p_Text = strCode.Replace("PROJECT-", "");
			}
			else if (strCode.StartsWith("TA"))
			{
				p_Text = strCode.Replace("TA-", "");
			}
		}
	}
}
