/*
 * Lays out an XML node's optional child sections one below another. Each of the seven known child
 * elements that is present gets its own renderer, built with this element's document context and
 * applicability. Each renderer draws at the current top and returns the next free top, which the
 * next section then starts from. The section order is therefore fixed by the sequence of checks in
 * Perform, not by the order of the children in the XML.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using System.Xml;

namespace MRO.CORE
{
	public class S1000D_EO : S1000D_ELEMENT
	{
		
		public static int EO_currentFIgureAltNB;

		#region METHODS ==================================================================


		public S1000D_EO(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base (i_Node, i_DMContext, i_ParentApplicability)
		{
			
		}

		/// <summary>
		/// Returns the vertical position just below everything drawn, so the caller can stack the
		/// next element under it.
		/// </summary>
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// When InitDisplay declines, the input top is returned unchanged: nothing is drawn and
			// no trailing space is added.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			// The plain name selects only the first direct child with that name, so repeated or
			// nested sections of the same name are not drawn.
			if (this.p_SourceNode.SelectSingleNode("eoManagementInfo") != null)
			{
				S1000D_eoManagementInfo s1000D_eoManagementInfo = new S1000D_eoManagementInfo(p_SourceNode.SelectSingleNode("eoManagementInfo"), this.p_DMContext, this.p_Applicability);
				p_Top = s1000D_eoManagementInfo.Perform(p_Top, p_Left, p_Width);
			}

			if (this.p_SourceNode.SelectSingleNode("eoRevisionInfo") != null)
			{
				S1000D_eoRevisionInfo s1000D_eoRevisionInfo = new S1000D_eoRevisionInfo(p_SourceNode.SelectSingleNode("eoRevisionInfo"), this.p_DMContext, this.p_Applicability);
				p_Top = s1000D_eoRevisionInfo.Perform(p_Top, p_Left, p_Width);
			}

			if (this.p_SourceNode.SelectSingleNode("eoSummary") != null)
			{
				S1000D_eoSummary s1000D_eoSummary = new S1000D_eoSummary(p_SourceNode.SelectSingleNode("eoSummary"), this.p_DMContext, this.p_Applicability);
				p_Top = s1000D_eoSummary.Perform(p_Top, p_Left, p_Width);
			}

			if (this.p_SourceNode.SelectSingleNode("eoPlanningInfo") != null)
			{
				S1000D_eoPlanningInfo s1000D_eoPlanningInfo = new S1000D_eoPlanningInfo(p_SourceNode.SelectSingleNode("eoPlanningInfo"), this.p_DMContext, this.p_Applicability);
				p_Top = s1000D_eoPlanningInfo.Perform(p_Top, p_Left, p_Width);
			}

			if (this.p_SourceNode.SelectSingleNode("eoMaterialInfo") != null)
			{
				S1000D_eoMaterialInfo s1000D_eoMaterialInfo = new S1000D_eoMaterialInfo(p_SourceNode.SelectSingleNode("eoMaterialInfo"), this.p_DMContext, this.p_Applicability);
				p_Top = s1000D_eoMaterialInfo.Perform(p_Top, p_Left, p_Width);
			}

			if (this.p_SourceNode.SelectSingleNode("eoAccomplishmentInstructions") != null)
			{
				S1000D_eoAccomplishmentInstructions s1000D_eoAccomplishmentInstructions = new S1000D_eoAccomplishmentInstructions(p_SourceNode.SelectSingleNode("eoAccomplishmentInstructions"), this.p_DMContext, this.p_Applicability);
				p_Top = s1000D_eoAccomplishmentInstructions.Perform(p_Top, p_Left, p_Width);
			}

			if (this.p_SourceNode.SelectSingleNode("eoAdditionalInfo") != null)
			{
				S1000D_eoAdditionalInfo s1000D_eoAdditionalInfo = new S1000D_eoAdditionalInfo(p_SourceNode.SelectSingleNode("eoAdditionalInfo"), this.p_DMContext, this.p_Applicability);
				p_Top = s1000D_eoAdditionalInfo.Perform(p_Top, p_Left, p_Width);
			}

			// The spacing is added once even when no section exists. For example, a top of 100
			// with no children returns 100 plus SpaceAfter.
			p_Top += S1000D_StylesManager.SpaceAfter;

			return p_Top;
		}
		#endregion
	}
}
