using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
	{
	public class FOPS_systempage : FOPS_ELEMENT
		{
		public FOPS_systempage(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
			{
			if (!p_isValid)
				return;

			p_RefLayout = "TRANSVERSE";
			p_XmlMode = "CONTAINER";
			p_ParentLayouts = new List<string> { "functionrecoveryproc", "abnormalproc" };
			p_ParentElements = new List<string> { "systempagecall" };
			p_ChildsList = new List<string> { "symbol", "para" };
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
