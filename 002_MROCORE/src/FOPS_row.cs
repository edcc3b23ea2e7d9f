using System.Xml;

namespace MRO.CORE
	{
	public class FOPS_row : FOPS_ELEMENT
		{
		public FOPS_row(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
			{
			p_ProcessedBy = "DD";
			p_isReady = true;
			p_Text = "";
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
			// FOPS_row does not need to be performed on recordset, it's handled through the Cell_Header writing
			return i_Top;
			}

		}
	}
