/*
 * Container element of the "abnormalproc" layout, recorded under procbody, with ecampage and
 * comment as children; secondary_failures records the same parent and child lists. The constructor
 * stores the structure names, and Perform hands drawing to the base class.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_not_avail : FOPS_ELEMENT
	{
		public FOPS_not_avail(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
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
		} //End of method FOPS_not_avail.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			// Returns i_Top without drawing when InitDisplay fails; otherwise the base class
			// result becomes the new top.
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_not_avail.Perform

	} //End of class FOPS_not_avail

} //End of namespace
