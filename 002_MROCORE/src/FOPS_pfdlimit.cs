/*
 * Container element of the "abnormalproc" layout, recorded under limitations, whose only child
 * name is allphase_limit. The constructor records the layout, XML mode and both name lists, and
 * Perform draws through the base class when InitDisplay succeeds.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_pfdlimit : FOPS_ELEMENT
	{
		public FOPS_pfdlimit(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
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
			v_ParentElements.Add("limitations");
			v_Self2.p_ParentElements = v_ParentElements;
			var v_Self3 = this;
			var v_ChildsList = new List<String>();
			v_ChildsList.Add("allphase_limit");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_pfdlimit.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			// On failure the unchanged i_Top is returned, so no vertical space is used and the
			// next sibling starts at the same top.
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_pfdlimit.Perform

	} //End of class FOPS_pfdlimit

} //End of namespace
