/*
 * Renders a caution block: a CAUTION: label on the left, then each warningAndCautionPara child in
 * Caution style in a column to the right of the label, with paragraph spacing added above and
 * below.
 */
using System.Xml;

namespace MRO.CORE
{
	public class S1000D_Caution : S1000D_ELEMENT
	{
		public S1000D_Caution(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
			: base(i_Node, i_DMContext, i_ParentApplicability)
		{
		}

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}
			p_Top += S1000D_StylesManager.Styles[S1000D_StyleEnum.Warning].ParaSpacing;

			int intLabelWidth = 5 + Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Caution_Label, "CAUTION:", p_Top, p_Left, p_Width, 0).Width;
			// Left and width stay shifted for the rest of Perform, so every paragraph sits in the
			// narrowed column; the label's height is not added to the top.
			p_Left = p_Left + intLabelWidth;
			p_Width = p_Width - intLabelWidth;

			foreach (XmlNode xCaution in p_SourceNode.SelectNodes("warningAndCautionPara"))
			{

				p_Top = (new S1000D_WarningAndCautionPara(xCaution, p_DMContext, p_Applicability, S1000D_StyleEnum.Caution)).Perform(p_Top, p_Left, p_Width);
			}
			p_Top += S1000D_StylesManager.Styles[S1000D_StyleEnum.Warning].ParaSpacing;
			return p_Top;
		}
	}
}
