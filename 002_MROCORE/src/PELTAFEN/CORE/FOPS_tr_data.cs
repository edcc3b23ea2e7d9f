using System.Collections.Generic;
using System.Xml;
#if STRUCTURE
using PELTAFEN;
#else
#endif

using MRO.CORE;
namespace PELTAFEN.CORE
{
	/// <summary>
	 /// tr_data
	/// </summary>
	public class FOPS_tr_data : FOPS_ELEMENT
	{
		public FOPS_tr_data(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			p_ProcessedBy = "CT";
			p_isReady = true;
			DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

			if (!p_isValid)
				return;
			p_RefLayout = "approbation";
			p_XmlMode = "CONTAINER";

			p_ParentLayouts = new List<string> { "approbation" };
			p_ParentElements = new List<string> { "approbation" };
			p_ChildsList = new List<string> { "subject", "reason_for_revision", "reason_for_issue", "applicable_to", "information", "cancelled_by" };
		}

		#region Methods
		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			p_Top += FOPS_StylesManager.SpaceAfter;
			int top = p_Top, left = p_Left;
			XmlNode tempnode;
			List<int> columns;
			columns = new List<int> {
				 p_Width * 23 / 100,
				 p_Width * 77 / 100 };
			var table = new FOPS_SimpleTable(top, left, columns);

			tempnode = p_SourceNode.SelectSingleNode("./subject");
			if (tempnode != null)
			{
				var style = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], "Subject: ");
				table.AddRow(0, new List<string> { style, tempnode.InnerText });
			}
			tempnode = p_SourceNode.SelectSingleNode("./reason-for-revision");
			if (tempnode != null)
			{
				var style = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], "Reason for revision: ");
				table.AddRow(0, new List<object> { style, tempnode });
			}
			tempnode = p_SourceNode.SelectSingleNode("./reason-for-issue");
			if (tempnode != null)
			{
				var style = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], "Reason for issue: ");
				table.AddRow(0, new List<object> { style, tempnode });
			}
			tempnode = p_SourceNode.SelectSingleNode("./applicable-to");
			if (tempnode != null)
			{
				var style = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], "Applicable to: ");
				table.AddRow(0, new List<object> { style, tempnode });
			}
			tempnode = p_SourceNode.SelectSingleNode("./information");
			if (tempnode != null)
			{
				var style = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], "Information: ");
				table.AddRow(0, new List<object> { style, tempnode });
			}
			tempnode = p_SourceNode.SelectSingleNode("./cancelled-by");
			if (tempnode != null)
			{
				var style = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Bold], "Cancelled by: ");
				table.AddRow(0, new List<string> { style, tempnode.InnerText });
			}

			p_Top = table.Perform(p_DUContext);
			return p_Top + FOPS_StylesManager.SpaceAfter;
		}

		#endregion // methods

	}
}
