/*
 * Renders a data module's identification and status header as label, colon and value tables read
 * from dmAddress and dmStatus. The first table gets a row for each field whose node is present. A
 * second table is drawn only when revision marking is on; it holds revision status and reasons for
 * update and gets a revision mark over its height. A third table holds remarks. Each table starts
 * at the top the previous one returned, and the final top is returned.
 */
using System.Collections.Generic;

namespace MRO.CORE {
	public class S1000D_DmStatus : S1000D_ELEMENT
	{
		public S1000D_DmStatus(System.Xml.XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
			: base(i_Node, i_DMContext, i_ParentApplicability)
		{
		}

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			System.Xml.XmlNode xNode = null;
			System.Xml.XmlNodeList xNodes = null;
			// Columns take 15%, 2% and 68% of the width with integer division, so a width of 1000
			// gives 150, 20 and 680, and a width of 50 gives 7, 1 and 34.
			int DM_CODE_WIDTH = (15 * p_Width) / 100;
			int DM_SEPARATOR_WIDTH = (2 * p_Width) / 100;
			int TEXT_WIDTH = (68 * p_Width) / 100;

			// All three tables share these widths and the bold-label styles, so their columns line
			// up.
			S1000D_SimpleTable xTable = new S1000D_SimpleTable(p_Top, p_Left, new List<int> { DM_CODE_WIDTH, DM_SEPARATOR_WIDTH, TEXT_WIDTH });
			xTable.SetStyles(new List<S1000D_StyleEnum> { S1000D_StyleEnum.Bold, S1000D_StyleEnum.Bold, S1000D_StyleEnum.Default });

			xNode = p_SourceNode.SelectSingleNode("dmAddress/dmIdent/dmCode");
			// Each row is added only when its source node exists, so a missing field leaves no
			// blank row; row order is fixed by this code, not by the document.
			if (xNode != null)
			{
				xTable.AddRow(0, new List<string> { "DM Code", ":", (new S1000D_DmCode(xNode)).Text });
			}
			xNode = p_SourceNode.SelectSingleNode("dmAddress/dmIdent/identExtension");
			if (xNode != null)
			{
				xTable.AddRow(0, new List<string> { "Airline", ":", GetAttributeValue(xNode, "extensionCode") });
			}
			xNode = p_SourceNode.SelectSingleNode("dmAddress/dmIdent/issueInfo");
			if (xNode != null)
			{
				xTable.AddRow(0, new List<string> { "Issue Number", ":", GetAttributeValue(xNode, "issueNumber") });
			}
			xNode = p_SourceNode.SelectSingleNode("dmAddress/dmAddressItems/issueDate");
			if (xNode != null)
			{
				xTable.AddRow(0, new List<string> { "Issue Date", ":", (new S1000D_issueDate(xNode)).Text });
			}
			xNode = p_SourceNode.SelectSingleNode("dmAddress/dmAddressItems/dmTitle/techName");
			if (xNode != null)
			{
				xTable.AddRow(0, new List<string> { "Breakdown Title", ":", GetInnerText(xNode) });
			}
			xNode = p_SourceNode.SelectSingleNode("dmAddress/dmAddressItems/dmTitle/infoName");
			if (xNode != null)
			{
				xTable.AddRow(0, new List<string> { "DM Title", ":", GetInnerText(xNode) });
			}
			// Applicability comes from the data module context, not from this node.
			if (p_DMContext.Applicability != null)
			{
				xTable.AddRow(0, new List<string> { "Applicability", ":", p_DMContext.Applicability.ApplicText });
			}
			xNode = p_SourceNode.SelectSingleNode("dmStatus/systemBreakdownCode");
			if (xNode != null)
			{
				xTable.AddRow(0, new List<string> { "Aircraft Type", ":", (new S1000D_systemBreakdownCode(xNode)).Text });
			}
			string strDmProducer = "";
			xNode = p_SourceNode.SelectSingleNode("dmStatus/originator");
			if (xNode != null)
			{
				strDmProducer = GetAttributeValue(xNode, "enterpriseCode");
				xTable.AddRow(0, new List<string> { "DM Producer", ":", strDmProducer });
			}
			xNode = p_SourceNode.SelectSingleNode("dmStatus/responsiblePartnerCompany");
			if (xNode != null)
			{
				xTable.AddRow(0, new List<string> { "Component Responsible", ":", GetAttributeValue(xNode, "enterpriseCode") });
			}
			xNode = p_SourceNode.SelectSingleNode("dmAddress/dmIdent/language");
			if (xNode != null)
			{
				// Only en and sx become names; any other code, including an empty value, is shown
				// as read.
				switch (GetAttributeValue(xNode, "languageIsoCode"))
				{
					case "en":
						xTable.AddRow(0, new List<string> { "Language", ":", "English" });
						break;
					case "sx":
						xTable.AddRow(0, new List<string> { "Language", ":", "Simplified English" });
						break;
					default:
						xTable.AddRow(0, new List<string> { "Language", ":", GetAttributeValue(xNode, "languageIsoCode") });
						break;
				}
			}
			xNode = p_SourceNode.SelectSingleNode("dmStatus/dataRestrictions/restrictionInfo/copyright");
			if (xNode != null)
			{
				xTable.AddRow(0, new List<string> { "Copyright", ":", (new S1000D_copyright(xNode)).Text });
			}
			// Perform draws the table and returns its bottom, which becomes the top for what
			// follows.
			p_Top = xTable.Perform(null);

			if (p_DMContext.RevisionMarkEnabled == true)
			{
				xTable = new S1000D_SimpleTable(p_Top, p_Left, new List<int> { DM_CODE_WIDTH, DM_SEPARATOR_WIDTH, TEXT_WIDTH });
				xTable.SetStyles(new List<S1000D_StyleEnum> { S1000D_StyleEnum.Bold, S1000D_StyleEnum.Bold, S1000D_StyleEnum.Default });

				// The start is kept so that the revision mark spans exactly the height of this
				// second table.
				int intTop = p_Top;
				xNode = p_SourceNode.SelectSingleNode("dmStatus");
				if (xNode != null)
				{
					xTable.AddRow(0, new List<string> { "Revision Status", ":", GetAttributeValue(xNode, "issueType") });
				}
				xNodes = p_SourceNode.SelectNodes("dmStatus/reasonForUpdate");
				if (xNodes.Count > 0)
				{
					string strReasonForChange = "";
					foreach (System.Xml.XmlNode xReasonForUpdate in xNodes)
					{
						if (strReasonForChange != "")
						{
							// Entries are separated by the two characters backslash and n, not by
							// a newline character.
							strReasonForChange += "\\n";
						}
						// Only the first child of each reasonForUpdate is read.
						strReasonForChange += GetInnerText(xReasonForUpdate.FirstChild);
					}
					xTable.AddRow(0, new List<string> { "Reason for Change", ":", strReasonForChange });
				}
				// If neither dmStatus nor any reasonForUpdate is found, this table is not drawn
				// and no revision mark is added.
				if (xTable.Rows.Count > 0)
				{
					p_Top = xTable.Perform(null);
					Recordsets.RecordsetText.S1000D_AddRevMark(intTop, p_Top - intTop);
				}
			}

			xNodes = p_SourceNode.SelectNodes("dmStatus/remarks");
			if (xNodes.Count > 0)
			{
				xTable = new S1000D_SimpleTable(p_Top, p_Left, new List<int> { DM_CODE_WIDTH, DM_SEPARATOR_WIDTH, TEXT_WIDTH });
				xTable.SetStyles(new List<S1000D_StyleEnum> { S1000D_StyleEnum.Bold, S1000D_StyleEnum.Bold, S1000D_StyleEnum.Default });

				string strRemarks = "";
				foreach (System.Xml.XmlNode xRemarks in xNodes)
				{
					if (strRemarks != "")
					{
						strRemarks += "\\n";
					}
					// As with reasons for update, only each remark's first child adds text.
					strRemarks += GetInnerText(xRemarks.FirstChild);
				}
				xTable.AddRow(0, new List<string> { "Remarks", ":", strRemarks });

				if (xTable.Rows.Count > 0)
				{
					p_Top = xTable.Perform(null);
				}
			}
			return p_Top;
		}
	}
}
