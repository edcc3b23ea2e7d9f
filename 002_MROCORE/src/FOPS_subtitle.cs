using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
	{
	public class FOPS_subtitle : FOPS_ELEMENT
		{
		public FOPS_subtitle(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
			{
			if (!p_isValid)
				return;

			p_ProcessedBy = "CT";
			p_isReady = true;
			p_RefLayout = "TRANSVERSE";
			p_XmlMode = "MIXED";
			p_ParentLayouts = new List<string> { "normalproc", "abnormalproc", "emergencyproc", "malfunctionassessment" };
			p_ParentElements = new List<string> { "xtitle" };
			p_ChildsList = new List<string> { "#TEXT", "emph" };
			SetText();
			}

		/// <summary>
		/// Elements with Element.Displaymode = FOPS_ElementDisplayModes.PERFORM_ONLY are performed on the recordset,
		/// but then the returned top MUST be equals to i_Top parameter
		/// </summary>
		/// <param name="i_Top"></param>
		/// <param name="i_Left"></param>
		/// <param name="i_Width"></param>
		/// <returns></returns>
		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
			{
			// If InitDisplay return false, because the layout does not allow the display of this element, but may be some childs elements that are allowed
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			return base.Perform(i_Top, i_Left, i_Width, i_Style);
			}



		/// <summary>
		/// When a style is passed in, it is modified in place by the colour switch.
		/// </summary>
		private void SetText(FOPS_Style i_style=null)
			{
			p_Text = "";
			foreach (XmlNode xNode in p_SourceNode.ChildNodes)
				{
				var xNodeName = xNode.Name;
				if (xNodeName=="#whitespace" || xNodeName== "#text")
					p_Text = p_Text.TrimEnd() + " " + GetInnerText(xNode);
				else
					p_Text = p_Text + GetElementFromNode(xNode).Text;
				}

			FOPS_Style xStyle;

			if (i_style == null)
				xStyle = new FOPS_Style()
					{
					Forecolor = "000000000",
					BackColor = "255255255",
					BackGroundType = 0, // 0 : No filling, 1 : filling
					TextAlign = 2,
					FontStyle = 1,
					FontSizeDef = "A100",
					FontName = "Arial",
					ParaSpacingDef = "A50",
					PaddingLeft = 0
					};
			else
				xStyle = i_style;

			// Manage colours from "ecamimportance" attribute
			var xAttrVal = GetAttribute("ecamimportance","");
			switch (xAttrVal)
				{
				case "A":
					xStyle.Forecolor = "252179034";
					break;
				case "C":
					xStyle.Forecolor = "058222230";
					break;
				case "M":
					xStyle.Forecolor = "255051204";
					break;
				case "G":
					xStyle.Forecolor = "000255000";
					break;
				case "R":
					xStyle.Forecolor = "255000000";
					break;
				case "W":
					xStyle.Forecolor = "255255255";
					xStyle.BackColor = "166166166";
					xStyle.BackGroundType = 1;
					break;
				case "BK":
					xStyle.Forecolor = "000000000";
					xStyle.BackColor = "204204204";
					xStyle.BackGroundType = 1;
					break;
				case "GY":
					xStyle.Forecolor = "153153153";
					break;
				case "Y":
					xStyle.Forecolor = "255225000";
					break;
				case "BU":
					xStyle.Forecolor = "000000255";
					break;

				default:
					break;
				}

			// Apply the style to the text when the "ecam" attribute is set
			var xAttrVal2 = GetAttribute("ecam", "");
			if (xAttrVal2=="true")
				{
				p_Text = FOPS_StylesManager.SetStyleForText(xStyle, p_Text);
				}

			}
		}
	}
