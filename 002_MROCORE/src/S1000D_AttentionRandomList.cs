/*
 * Lays out an attention random list by rendering each attentionRandomListItem child in document
 * order, passing the running top from one item to the next and returning the final top.
 */
using System.Xml;

namespace MRO.CORE
{
	public class S1000D_AttentionRandomList : S1000D_ELEMENT
	{
		private S1000D_StyleEnum m_Style = S1000D_StyleEnum.Default;

		public S1000D_AttentionRandomList(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, S1000D_StyleEnum i_Style)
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
			foreach (XmlNode xNode in p_SourceNode.SelectNodes("attentionRandomListItem"))
			{
				// Every item gets the same applicability and style, and the top it returns is
				// where the next item starts.
				p_Top = (new S1000D_AttentionRandomListItem(xNode, p_DMContext, p_Applicability, m_Style)).Perform(p_Top, p_Left, p_Width);
			}
			return p_Top;
		}
	}
}
