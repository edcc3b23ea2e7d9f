using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
	{
	public class FOPS_role : FOPS_ELEMENT
		{
		public FOPS_role(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
			{
			p_ProcessedBy = "DD";
			DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;
			p_isReady = true;

			if (!p_isValid) return;

			p_RefLayout = "TRANSVERSE";
			p_XmlMode = "EMPTY";
			p_ParentLayouts = new List<string> { "abnormalproc", "procsynthesis" };
			p_ParentElements = new List<string> { "entry" };
			p_ChildsList = new List<string> { "" };

			p_Text = GetAttribute("name", "");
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
			return i_Top;
			}
		}
	}
