using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
	{
	public class FOPS_requirement : FOPS_ELEMENT
		{
		public FOPS_requirement(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
			{
			// Manage the "normal_dispcond" element that is written in this form : <requirement><normal_dispcond>...</normal_dispcond></requirement>
			p_ProcessedBy = "CT";
			p_isReady = true; // The structure of this element is not handled by the PhkFOPS_node.Perform method and it must be manually switched to PERFORMED !
			DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

			if (!p_isValid)
				return;

			p_RefLayout = "TRANSVERSE";
			p_XmlMode = "CONTAINER";
			p_ParentLayouts = new List<string> { "cdlitem", "dispatchitem" };
			p_ParentElements = new List<string> { "requirementblock", "addrequ", "remark" };
			p_ChildsList = new List<string> { "para", "note", "maintenance_ref", "opsproc_ref", "unlist", "qualifiers" };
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
			// If InitDisplay return false, beacause the layout does not allow the display of this element, but may be some childs elements that are allowed
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

            // Go the first element childs, and perform them
            foreach (XmlNode xChild in p_SourceNode.ChildNodes)
                {
                var xTop = p_Top;
                p_Top = GetElementFromNode(xChild).Perform(p_Top, p_Left, p_Width);
                // For opsproc and maintenance ref element, clear the spacebefore introduced by the reference display
                if (xChild.Name=="maintenance-ref" || xChild.Name == "opsproc-ref")
                    {
                    p_Left += Recordsets.RecordsetText.LastRow.Width*2;
                    p_Width -= Recordsets.RecordsetText.LastRow.Width*2;
                    p_Top = (int)xTop;
                    }
                }

			return p_Top;
			}
		}
	}
