/*
 * Represents a text element of the "approbation" layout, recorded under env_data and heading_data.
 * Besides setting its structure lists, the constructor copies the node's inner text into p_Text
 * and its "ac-set-type" attribute into Type. Perform draws through the base class once InitDisplay
 * succeeds.
 */
namespace MRO.CORE
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	public class FOPS_ac_set_value : FOPS_ELEMENT
	{
		public String Type = "";

		public FOPS_ac_set_value(XmlNode i_Node, FOPS_DU i_DUContext): base(i_Node, i_DUContext)
		{
			// These settings come before the validity check, so they also apply to nodes that the
			// base constructor marks invalid.
			p_ProcessedBy = "CT";
			p_isReady = true;
			DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
			if ( !p_isValid ) return;
			p_RefLayout = "approbation";
			p_XmlMode = "STRING";
			var v_Self1 = this;
			var v_ParentLayouts = new List<String>();
			v_ParentLayouts.Add("approbation");
			v_Self1.p_ParentLayouts = v_ParentLayouts;
			var v_Self2 = this;
			var v_ParentElements = new List<String>();
			v_ParentElements.Add("env_data");
			v_ParentElements.Add("heading_data");
			v_Self2.p_ParentElements = v_ParentElements;
			var v_Self3 = this;
			var v_ChildsList = new List<String>();
			v_ChildsList.Add("#TEXT");
			v_Self3.p_ChildsList = v_ChildsList;
			p_Text = GetInnerText(i_Node);
			// Uses "" when the attribute is missing. An invalid node never reaches this line and
			// keeps the field's initial value.
			this.Type = GetAttribute("ac-set-type", "");
		} //End of method FOPS_ac_set_value.New

		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if ( !InitDisplay(i_Top, i_Left, i_Width) ) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		} //End of method FOPS_ac_set_value.Perform

	} //End of class FOPS_ac_set_value

} //End of namespace
