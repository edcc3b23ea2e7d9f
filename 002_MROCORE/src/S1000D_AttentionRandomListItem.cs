/*
 * Renders one attention list item as a dash-labelled entry for each attentionListItemPara child,
 * with the paragraph text indented past the dash and stacked downward.
 */
using System.Xml;

namespace MRO.CORE
{
	public class S1000D_AttentionRandomListItem : S1000D_ELEMENT
	{
		private S1000D_StyleEnum m_Style = S1000D_StyleEnum.Default;

		public S1000D_AttentionRandomListItem(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability,
			S1000D_StyleEnum i_Style)
			: base(i_Node, i_DMContext, i_ParentApplicability)
		{
			m_Style = i_Style;
		}

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}
			foreach (XmlNode xNode in p_SourceNode.SelectNodes("attentionListItemPara"))
			{
				// The dash row's Bottom is ignored, so the text row starts at the same top as the
				// dash; the indent is the dash width plus 5, so a dash 10 wide gives an indent of
				// 15.
				int intLabelWidth = 5 + Recordsets.RecordsetText.S1000D_AddRow(m_Style, "- ", p_Top, p_Left, p_Width, 0).Width;
				p_Top = Recordsets.RecordsetText.S1000D_AddRow(m_Style, (new S1000D_AttentionListItemPara(xNode, p_DMContext)).Text, p_Top, p_Left + intLabelWidth, p_Width - intLabelWidth).Bottom;
			}
			return p_Top;
		}
	}
}
