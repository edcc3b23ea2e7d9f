/*
 * Text element of the "abnormalproc" layout: its XML mode is "STRING" and its single child entry
 * is "#TEXT". Three parents are recorded: ecammemo, condmemobody and pfdmemo. Perform draws
 * through the base class after InitDisplay.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_memo : FOPS_ELEMENT
	{
		public FOPS_memo(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
		{
			// Only structure information is set here; this constructor reads no text or attribute
			// from the node.
			if ( !p_isValid ) return;
			p_RefLayout = "abnormalproc";
			p_XmlMode = "STRING";
			var v_Self1 = this;
			var v_ParentLayouts = new List<String>();
			v_ParentLayouts.Add("abnormalproc");
			v_Self1.p_ParentLayouts = v_ParentLayouts;
			var v_Self2 = this;
			var v_ParentElements = new List<String>();
			v_ParentElements.Add("ecammemo");
			v_ParentElements.Add("condmemobody");
			v_ParentElements.Add("pfdmemo");
			v_Self2.p_ParentElements = v_ParentElements;
			var v_Self3 = this;
			var v_ChildsList = new List<String>();
			v_ChildsList.Add("#TEXT");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_memo.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_memo.Perform

	} //End of class FOPS_memo

} //End of namespace
