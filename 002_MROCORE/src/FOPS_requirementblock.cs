using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;


namespace MRO.CORE
	{
	public class FOPS_requirementblock : FOPS_ELEMENT
		{
		public FOPS_requirementblock(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
			{
			p_ProcessedBy = "CT";
			p_isReady = true; // The structure of this element is not handled by the PhkFOPS_node.Perform method and it must be manually switched to PERFORMED !
			DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

			if (!p_isValid)
				return;

			p_RefLayout = "TRANSVERSE";
			p_XmlMode = "CONTAINER";
			p_ParentLayouts = new List<string> { "cdlitem", "dispatchitem" };
			p_ParentElements = new List<string> { "remark" };
			p_ChildsList = new List<string> { "requirement", "dispperfo", "dispproc", "displimit", "addrequ" };
			}

		/// <summary>
		/// Elements with Element.Displaymode = FOPS_ElementDisplayModes.PERFORM_ONLY are performed on the recordset,
		/// but then the returned top MUST be equals to i_Top parameter
		/// </summary>
		/// <param name="i_Top"></param>
		/// <param name="i_Left"></param>
		/// <param name="i_Width"></param>
		/// <param name="i_Style"></param>
		/// <returns></returns>
		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
			{
			// If InitDisplay return false, beacause the layout does not allow the display of this element, but may be some childs elements that are allowed
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			p_Top += FOPS_StylesManager.SpaceBefore;

            // Perform the first "requirement element
            var xRequ = p_SourceNode.SelectSingleNode("./requirement");
            p_Top = new FOPS_requirement(xRequ, p_DUContext).Perform(p_Top, p_Left, p_Width);
            
			p_Top += FOPS_StylesManager.SpaceBefore;

			// manage additionnal requirements : Display a x) indice with a 2char indent + The requirement fitted on the 2nd half of this line, so + (projected) 1char left indent)
			var xAddreq = p_SourceNode.SelectNodes("./addrequ");


			for (int i=0;i< xAddreq.Count; i++)
				{
				// Each addition starts two SpaceBefore below the previous one. Its "n) " index
				// sits one indent in, and its body one and a half indents in, with the width
				// reduced by the same amount.
				p_Top += 2 * FOPS_StylesManager.SpaceBefore;
				string xIndice = (i + 1) + ") ";
				var xNodeAddition = xAddreq.Item(i);
				Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, xIndice, p_Top, (int)(p_Left+ p_DUContext.Indent), p_Width - (int)p_DUContext.Indent, 0);

				p_Top = new FOPS_addrequ(xNodeAddition, p_DUContext).Perform(p_Top, (int)(p_Left +  3*p_DUContext.Indent/2), p_Width - (int)(3 * p_DUContext.Indent / 2));
				}


			// Go the first element childs, and perform it
			foreach (XmlNode xChild in p_SourceNode.ChildNodes)
				{
				// Requirement and addrequ children were already drawn above. SpaceAfter is still
				// added for them, so the gap grows with every child.
				if(xChild.Name!="requirement" && xChild.Name != "addrequ")
					p_Top = GetElementFromNode(xChild).Perform(p_Top, p_Left, p_Width, FOPS_StyleEnum.Italic);

				p_Top+=FOPS_StylesManager.SpaceAfter;
				}

			return p_Top;
			}
		}
	}
