using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
	/// <summary>
	/// Redirection to other data units. The duref entries are stacked and joined by the optional
	/// "operator" attribute, and notes are interleaved.
	/// </summary>
	public class FOPS_dispatch_redirection : FOPS_ELEMENT
	{
		public FOPS_dispatch_redirection(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			p_ProcessedBy = "CT";
			p_isReady = true;
			DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

			if (!p_isValid)
			{
				return;
			}

			p_RefLayout = "dispatchitem";
			p_XmlMode = "CONTAINER";
			p_ParentLayouts = new List<string>
			{
				"dispatchitem"
			};

			p_ParentElements = new List<string>
			{
				"dispcond"
			};

			p_ChildsList = new List<string>
			{
				"duref",
				"note"
			};
		}

		// ********************************************************************************
		/// <summary>
		/// Performs the DISPLAYING of the data coming with the structured message. 
		/// according to spec TP4179
		/// </summary>
		/// <returns>The end of the print area (top of the next element)</returns>
		/// <param name="i_Top">Where to display inside the printing area</param>
		/// <param name="i_Left">Where to display inside the printing area</param>
		/// <param name="i_Width">Where to display inside the printing area</param>
		/// <param name="i_Style">optional : Use if style differs from parent style</param>
		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			String l_Operator = "";
			if (p_SourceNode.Attributes["operator"] != null)
            {
                l_Operator = ((XmlNode)p_SourceNode.Attributes["operator"]).Value;
			}
			// l_FixedX keeps the original left edge, because p_Left is moved after an operator
			// prefix.
			Int32 l_FixedX = p_Left;

            Int32 l_BuilderCount = 0;
			foreach (XmlNode l_CurrentNode in p_SourceNode.ChildNodes)
			{
                if (l_CurrentNode.Name == "duref")
                {
                    // The operator goes before every duref except the first. Because
                    // l_BuilderCount counts only durefs and never reaches the total child count
                    // when other children exist, the Count test seldom excludes anything.
                    if (l_Operator != "" && l_BuilderCount != 0 && l_BuilderCount != p_SourceNode.ChildNodes.Count)
                    {
                        ROW_Text l_FopsRow = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, l_Operator + " ", p_Top, p_Left, p_Width);
                        // p_Left is not restored afterwards. Every later duref is offset by the
                        // operator width.
                        p_Left = l_FixedX + l_FopsRow.Width + (FOPS_StylesManager.SpaceAfter / 2);
                    }
                    String l_Text = new FOPS_duref(l_CurrentNode, p_DUContext).Text;
                    p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, l_Text, p_Top, p_Left, p_Width).Bottom;
                    p_Top += FOPS_StylesManager.SpaceAfter;
                    l_BuilderCount++;
                }
                else
                {
                    // Any child that is not a duref is drawn as a note at the fixed original left.
                    p_Top = new FOPS_note(l_CurrentNode, p_DUContext).Perform(p_Top, l_FixedX, p_Width);
                }
			}
			return p_Top;
		}
	}
}
