/*
 * Container element of the "abnormalproc" layout, recorded under fwspage, whose children are
 * ecammemo and pfdmemo. The constructor stores these names along with the layout and XML mode.
 * Perform passes drawing to the base class after InitDisplay.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_memopage : FOPS_ELEMENT
	{
		public FOPS_memopage(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
		{
			// For an invalid node the constructor stops here, leaving the layout and list fields
			// as the base constructor set them.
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
			v_ChildsList.Add("ecammemo");
			v_ChildsList.Add("pfdmemo");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_memopage.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_memopage.Perform

	} //End of class FOPS_memopage

} //End of namespace
