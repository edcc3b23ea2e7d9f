/*
 * Container element of the "abnormalproc" layout, recorded under fwspage, whose children are
 * ecamlimit, comment and pfdlimit. The constructor fills in the layout name, XML mode and parent
 * and child lists, and Perform draws through the base class.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_limitations : FOPS_ELEMENT
	{
		public FOPS_limitations(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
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
			v_ParentElements.Add("fwspage");
			v_Self2.p_ParentElements = v_ParentElements;
			var v_Self3 = this;
			var v_ChildsList = new List<String>();
			v_ChildsList.Add("ecamlimit");
			v_ChildsList.Add("comment");
			v_ChildsList.Add("pfdlimit");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_limitations.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			// Returns the top coordinate below the element. If InitDisplay refuses the position,
			// it returns i_Top unchanged, so the next sibling starts where this one would have.
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_limitations.Perform

	} //End of class FOPS_limitations

} //End of namespace
