/*
 * Collects the dmRef entries under refs whose applicability holds in the current context. When at
 * least two remain, it renders a header from the data module's formatted reference and info name,
 * then one applicability line and one reference line per entry. The filtering happens once in the
 * constructor, so Perform works only from that list.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
	public class S1000D_Container : S1000D_ELEMENT 
	{
		private List<S1000D_DmRef> m_ReferenceList = new List<S1000D_DmRef>();
		public List<S1000D_DmRef> ReferenceList 
		{ 
			get 
			{ 
				return m_ReferenceList;
			} 
		}

		public S1000D_Container(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
			: base(i_Node, i_DMContext, i_ParentApplicability)
		{
			// References not applicable in the current context are dropped here, so they are never
			// displayed or exposed through ReferenceList.
			foreach (object objRef in p_SourceNode.SelectNodes("refs/dmRef"))
			{
				S1000D_DmRef xRef = new S1000D_DmRef((XmlNode)objRef, i_DMContext, true);
				if (xRef.Applicability.IsApplicableOnCurrentContext == true)
				{
					m_ReferenceList.Add(xRef);
				}
			}
		}

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// With zero or one applicable reference nothing is drawn, and the top is returned
			// unchanged before InitDisplay runs.
			if (m_ReferenceList.Count < 2)
			{
				return i_Top;
			}
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}
			p_Left += S1000D_StylesManager.SpaceBefore;
			p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, p_DMContext.FormattedReference, p_Top, p_Left, p_Width).Bottom;
			p_Top += S1000D_StylesManager.SpaceAfter;
			p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, p_DMContext.InfoName, p_Top, p_Left, p_Width).Bottom;
			p_Top += S1000D_StylesManager.SpaceAfter;

			foreach (S1000D_DmRef xRef in m_ReferenceList)
			{
				p_Top += S1000D_StylesManager.SpaceBefore;
				p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Applic, xRef.Applicability.ApplicText, p_Top, p_Left, p_Width).Bottom;
				// The reference text is indented by SpaceAfter relative to its applicability line.
				p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, xRef.Text, p_Top, p_Left + S1000D_StylesManager.SpaceAfter, p_Width).Bottom;
				p_Top += S1000D_StylesManager.SpaceAfter;
			}
		return p_Top;
		}
	}
}
