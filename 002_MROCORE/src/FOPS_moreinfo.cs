/*
 * Container element of the "abnormalproc" layout, recorded under moreinfopage, with infobody,
 * info_cond and comment as children; redund_loss records the same lists. The constructor fills in
 * these lists, and Perform defers to the base class once InitDisplay succeeds.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_moreinfo : FOPS_ELEMENT
	{
		public FOPS_moreinfo(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
		{
			if ( !p_isValid ) return;
			p_RefLayout = "abnormalproc";
			p_XmlMode = "CONTAINER";
			var v_Self1 = this;
			var v_ParentLayouts = new List<String>();
			v_ParentLayouts.Add("abnormalproc");
			v_Self1.p_ParentLayouts = v_ParentLayouts;
			var v_Self2 = this;
			var v_ParentElements = new List<String>();
			v_ParentElements.Add("moreinfopage");
			v_Self2.p_ParentElements = v_ParentElements;
			var v_Self3 = this;
			var v_ChildsList = new List<String>();
			v_ChildsList.Add("infobody");
			v_ChildsList.Add("info_cond");
			v_ChildsList.Add("comment");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_moreinfo.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			// A failed InitDisplay returns i_Top, so the caller continues from the same vertical
			// position.
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_moreinfo.Perform

	} //End of class FOPS_moreinfo

} //End of namespace
