using System;
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
	{
	public class FOPS_response : FOPS_ELEMENT
		{

		public FOPS_response(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
			{
			if (!p_isValid)
				return;

			p_ProcessedBy = "CT";
			p_isReady = true;
			p_RefLayout = "TRANSVERSE";
			p_XmlMode = "MIXED";
			p_ParentLayouts = new List<string> { "abnormalproc", "normalproc", "functionrecoveryproc", "cdlitem", "summaryitem", "procsynthesis", "emergencyproc", "opsproc" };
			p_ParentElements = new List<string> { "cr_action" };
			p_ChildsList = new List<string> { "#TEXT", "field", "abb", "tech_label", "measure", "emph" };
			p_Text = "";
			foreach (XmlNode xNode in p_SourceNode.ChildNodes)
				switch (xNode.Name)
					{
					case "#whitespace":
					// Text runs are appended as they are, so the blanks between child
					// elements and the following words are kept.
					case "#text":
					p_Text = p_Text +  GetInnerText(xNode);
					break;
					default:
					p_Text = p_Text + GetElementFromNode(xNode).Text;
					break;
					}
			p_Text = p_Text.Trim();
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
		}
	}
