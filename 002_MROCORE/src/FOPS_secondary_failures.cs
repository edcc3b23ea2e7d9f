/*
 * Container element of the "abnormalproc" layout, recorded under procbody, with ecampage and
 * comment as children, the same lists that not_avail records. The constructor records these names
 * with the layout and XML mode. Perform delegates drawing to the base class after InitDisplay.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_secondary_failures : FOPS_ELEMENT
	{
		public FOPS_secondary_failures(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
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
			v_ParentElements.Add("procbody");
			v_Self2.p_ParentElements = v_ParentElements;
			var v_Self3 = this;
			var v_ChildsList = new List<String>();
			v_ChildsList.Add("ecampage");
			v_ChildsList.Add("comment");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_secondary_failures.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			// A false InitDisplay leaves the position unchanged by returning i_Top; otherwise the
			// base class returns the new top.
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_secondary_failures.Perform

	} //End of class FOPS_secondary_failures

} //End of namespace
