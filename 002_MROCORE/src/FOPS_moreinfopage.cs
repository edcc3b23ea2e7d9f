/*
 * Container element of the "abnormalproc" layout, recorded under fwspage, whose children are
 * redund_loss and moreinfo. Both of those children list moreinfopage as their parent. The
 * constructor records these names with the layout and XML mode, and Perform draws through the base
 * class.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_moreinfopage : FOPS_ELEMENT
	{
		public FOPS_moreinfopage(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
		{
			// An invalid node returns before any structure list is assigned, so those lists keep
			// the base class values.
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
			v_ChildsList.Add("redund_loss");
			v_ChildsList.Add("moreinfo");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_moreinfopage.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_moreinfopage.Perform

	} //End of class FOPS_moreinfopage

} //End of namespace
