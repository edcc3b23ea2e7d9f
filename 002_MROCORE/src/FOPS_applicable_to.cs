/*
 * Represents a container element of the "approbation" layout, recorded under bulletin_data and
 * tr_data, whose children are para, unlist and numlist. Unlike its siblings, Perform lays out the
 * children itself instead of calling the base Perform.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_applicable_to : FOPS_ELEMENT
	{
		public FOPS_applicable_to(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
		{
			p_ProcessedBy = "CT";
			p_isReady = true;
			DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
			if ( !p_isValid ) return;
			p_RefLayout = "approbation";
			p_XmlMode = "CONTAINER";
			var v_Self1 = this;
			var v_ParentLayouts = new List<String>();
			v_ParentLayouts.Add("approbation");
			v_Self1.p_ParentLayouts = v_ParentLayouts;
			var v_Self2 = this;
			var v_ParentElements = new List<String>();
			v_ParentElements.Add("bulletin_data");
			v_ParentElements.Add("tr_data");
			v_Self2.p_ParentElements = v_ParentElements;
			var v_Self3 = this;
			var v_ChildsList = new List<String>();
			v_ChildsList.Add("para");
			v_ChildsList.Add("unlist");
			v_ChildsList.Add("numlist");
			v_Self3.p_ChildsList = v_ChildsList;
		} //End of method FOPS_applicable_to.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			// Each child's returned top becomes the start of the next child, so the children stack
			// downward. For example, if p_Top is 100 and the children return 120 and then 150,
			// this returns 150. Children receive the default style, not i_Style.
			foreach ( XmlNode v_Node in p_SourceNode.ChildNodes )
			{
				p_Top = GetElementFromNode(v_Node).Perform(p_Top, p_Left, p_Width);
			} //End of for
			return p_Top;
		} //End of method FOPS_applicable_to.Perform

	} //End of class FOPS_applicable_to

} //End of namespace
