/*
 * Container element of the "abnormalproc" layout, recorded under status, with allphase_sys,
 * comment and duref as children. The constructor sets the layout, XML mode and these name lists.
 * Perform defers to the base class after InitDisplay accepts the position.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_otherinopsys : FOPS_ELEMENT
	{
		public FOPS_otherinopsys(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
		{
			// For an invalid node this setup is skipped, so the layout, mode and lists remain as
			// the base constructor left them.
			if ( !p_isValid ) return;
			p_RefLayout = "abnormalproc";
			p_XmlMode = "CONTAINER";
			var v_Self1 = this;
			var v_ParentLayouts = new List<String>();
			v_ParentLayouts.Add("abnormalproc");
			v_Self1.p_ParentLayouts = v_ParentLayouts;
			var v_Self2 = this;
			var v_ParentElements = new List<String>();
			v_ParentElements.Add("status");
			v_Self2.p_ParentElements = v_ParentElements;
			var v_Self3 = this;
			var v_ChildsList = new List<String>();
			v_ChildsList.Add("allphase_sys");
			v_ChildsList.Add("comment");
			v_ChildsList.Add("duref");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_otherinopsys.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_otherinopsys.Perform

	} //End of class FOPS_otherinopsys

} //End of namespace
