/*
 * Element of the "abnormalproc" layout, recorded under procbody, with XML mode "EMPTY" rather than
 * "CONTAINER" or "STRING". The constructor records the layout and lists, and Perform hands drawing
 * to the base class after InitDisplay.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_starting_point : FOPS_ELEMENT
	{
		public FOPS_starting_point(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
		{
			if ( !p_isValid ) return;
			p_RefLayout = "abnormalproc";
			p_XmlMode = "EMPTY";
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
			// The child list gets one empty-string entry rather than staying empty, so it holds
			// exactly one item.
			v_ChildsList.Add("");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_starting_point.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_starting_point.Perform

	} //End of class FOPS_starting_point

} //End of namespace
