/*
 * Text element of the "abnormalproc" layout, with XML mode "STRING" and a single "#TEXT" child
 * entry, recorded under allphase_sys, flightphase_sys and condsysbody. The constructor only
 * records these structure rules, and Perform draws through the base class once InitDisplay
 * succeeds.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_sys : FOPS_ELEMENT
	{
		public FOPS_sys(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
		{
			if ( !p_isValid ) return;
			p_RefLayout = "abnormalproc";
			p_XmlMode = "STRING";
			var v_Self1 = this;
			var v_ParentLayouts = new List<String>();
			v_ParentLayouts.Add("abnormalproc");
			v_Self1.p_ParentLayouts = v_ParentLayouts;
			var v_Self2 = this;
			var v_ParentElements = new List<String>();
			v_ParentElements.Add("allphase_sys");
			v_ParentElements.Add("flightphase_sys");
			v_ParentElements.Add("condsysbody");
			v_Self2.p_ParentElements = v_ParentElements;
			var v_Self3 = this;
			var v_ChildsList = new List<String>();
			v_ChildsList.Add("#TEXT");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_sys.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			// Returns i_Top unchanged when InitDisplay fails, so no vertical space is taken.
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_sys.Perform

	} //End of class FOPS_sys

} //End of namespace
