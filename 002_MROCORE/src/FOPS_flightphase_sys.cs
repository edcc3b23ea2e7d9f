/*
 * Declares a container element of the "abnormalproc" layout, recorded under ecaminopsys, with sys,
 * condsys and comment as children. The constructor records these structure names. Perform hands
 * drawing to the base class once InitDisplay accepts the position.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_flightphase_sys : FOPS_ELEMENT
	{
		public FOPS_flightphase_sys(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
		{
			// When the base constructor marks the node invalid, the layout, XML mode and structure
			// lists are left as the base class set them.
			if ( !p_isValid ) return;
			p_RefLayout = "abnormalproc";
			p_XmlMode = "CONTAINER";
			var v_Self1 = this;
			var v_ParentLayouts = new List<String>();
			v_ParentLayouts.Add("abnormalproc");
			v_Self1.p_ParentLayouts = v_ParentLayouts;
			var v_Self2 = this;
			var v_ParentElements = new List<String>();
			v_ParentElements.Add("ecaminopsys");
			v_Self2.p_ParentElements = v_ParentElements;
			var v_Self3 = this;
			var v_ChildsList = new List<String>();
			v_ChildsList.Add("sys");
			v_ChildsList.Add("condsys");
			v_ChildsList.Add("comment");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_flightphase_sys.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_flightphase_sys.Perform

	} //End of class FOPS_flightphase_sys

} //End of namespace
