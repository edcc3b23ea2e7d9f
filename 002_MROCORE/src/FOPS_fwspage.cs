/*
 * Container element of the "abnormalproc" layout whose recorded parent has the same name as its
 * layout. Its children are limitations, deferredproc, status, moreinfopage, memopage and comment.
 * The constructor only fills in these lists, and Perform hands drawing to the base class.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_fwspage : FOPS_ELEMENT
	{
		public FOPS_fwspage(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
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
			v_ParentElements.Add("abnormalproc");
			v_Self2.p_ParentElements = v_ParentElements;
			var v_Self3 = this;
			var v_ChildsList = new List<String>();
			v_ChildsList.Add("limitations");
			v_ChildsList.Add("deferredproc");
			v_ChildsList.Add("status");
			v_ChildsList.Add("moreinfopage");
			v_ChildsList.Add("memopage");
			v_ChildsList.Add("comment");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_fwspage.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			// A false result from InitDisplay returns i_Top unchanged, so nothing is drawn and the
			// caller's vertical position does not advance.
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_fwspage.Perform

	} //End of class FOPS_fwspage

} //End of namespace
