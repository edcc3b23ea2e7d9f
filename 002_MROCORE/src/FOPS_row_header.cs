/*
 * Renders a table row header as bold text. Text runs and the text of most child elements are
 * gathered into a buffer, which is written as one bold row whenever a measure child is reached and
 * once more at the end. Each write moves the shared top downwards.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
	{
	public class FOPS_row_header : FOPS_ELEMENT
		{
		private string m_TmpTextBuffer = "";

		public FOPS_row_header(XmlNode i_Node, FOPS_DU i_DUContext) :base(i_Node, i_DUContext)
			{
			p_ProcessedBy = "CT";
			p_isReady = true;
			DisplayMode = FOPS_ElementDisplayModes.TEXT_ONLY;

			if (!p_isValid)
				return;

			p_RefLayout = "TRANSVERSE";
			p_XmlMode = "MIXED";
			p_ParentLayouts = new List<string> { "normalproc", "description", "opsproc", "abnormalproc", "performance" };
			p_ParentElements = new List<string> { "entry" };
			p_ChildsList = new List<string> { "measure", "#TEXT", "abb", "if_installed" };

			}

		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
			{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			m_TmpTextBuffer = "";
			foreach (XmlNode xChild in p_SourceNode.ChildNodes)
				switch (xChild.Name)
					{
					case "#whitespace":
					case "#text":
						m_TmpTextBuffer += GetInnerText(xChild);
						break;
					case "measure":
						// Flushing first keeps the buffered text above the measure, which is then
						// laid out on its own rows in bold.
						if (m_TmpTextBuffer != "")
							PerformTmpBuffer();
						p_Top = GetElementFromNode(xChild).Perform(p_Top, p_Left, p_Width, FOPS_StyleEnum.Bold);
						break;
					default:
						m_TmpTextBuffer += GetElementFromNode(xChild).Text;
						break;
					}

			PerformTmpBuffer();

			return p_Top;
			}


		private void PerformTmpBuffer()
			{
			if (m_TmpTextBuffer == "")
				return;
			// Moves p_Top to the bottom of the added row so the next row or measure starts below
			// it. An empty buffer adds no row, as checked above.
			p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, m_TmpTextBuffer, p_Top, p_Left, p_Width, 0).Bottom;
			m_TmpTextBuffer = "";
			}
		}
	}
