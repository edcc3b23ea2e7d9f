using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
	{
	public class FOPS_remark : FOPS_ELEMENT
		{
		public FOPS_remark(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
			{
			if (!p_isValid)
				return;

            p_ProcessedBy = "CR";
			p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "cdlitem", "dispatchitem" };
			p_ParentElements = new List<string> { "normal_dispcond" };
            p_ChildsList = new List<string> { "requirementblock", "requirement", "note" };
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

            // First, check if the element have a specific opsproc-ref, and perform it
            XmlNode xChild = p_SourceNode.SelectSingleNode("./opsproc-ref");
            if (xChild != null)
            p_Top = new FOPS_opsproc_ref(xChild, p_DUContext).Perform(p_Top, p_Left, p_Width);
            
			foreach (XmlNode xChild2 in p_SourceNode.ChildNodes)
                if(xChild2.Name!="opsproc-ref")
				p_Top = GetElementFromNode(xChild2).Perform(p_Top, p_Left, p_Width);

			return p_Top;
			}
		}
	}
