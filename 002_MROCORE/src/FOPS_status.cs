/*
 * Container element of the "abnormalproc" layout, recorded under fwspage, with ecaminopsys,
 * otherinopsys, info and comment as children. Otherinopsys and info in turn list status as their
 * parent. The constructor records these names, and Perform defers drawing to the base class after
 * InitDisplay.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_status : FOPS_ELEMENT
	{
		public FOPS_status(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
		{
			// An invalid node returns before the layout, mode and lists are set.
			if ( !p_isValid ) return;
			p_RefLayout = "abnormalproc";
			p_XmlMode = "CONTAINER";
			var v_Self1 = this;
			var v_ParentLayouts = new List<String>();
			v_ParentLayouts.Add("abnormalproc");
			v_Self1.p_ParentLayouts = v_ParentLayouts;
			var v_Self2 = this;
			var v_ParentElements = new List<String>();
			v_ParentElements.Add("fwspage");
			v_Self2.p_ParentElements = v_ParentElements;
			var v_Self3 = this;
			var v_ChildsList = new List<String>();
			v_ChildsList.Add("ecaminopsys");
			v_ChildsList.Add("otherinopsys");
			v_ChildsList.Add("info");
			v_ChildsList.Add("comment");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_status.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_status.Perform

	} //End of class FOPS_status

} //End of namespace
