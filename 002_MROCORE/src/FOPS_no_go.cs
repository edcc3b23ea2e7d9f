using System;
using System.Collections.Generic;
using System.Xml;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    /// <summary>
    /// No-go block. It draws a fixed three-column table, then the para text or "NO DISPATCH", then
    /// the notes.
    /// </summary>
    public class FOPS_no_go : FOPS_ELEMENT
    {
        public FOPS_no_go(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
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
                "ditembody"
            };

            p_ChildsList = new List<string>
            {
                "note",
                "para"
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

            // store top
            Int32 l_NoGotop = p_Top;
            Int32 l_NoGoleft = p_Left;

			// perform the table
			// the only difference with the admin procedures 'yes_go' tables are
			// - no header
			// - each cell has the same size (default is 100/3)
			List<Int32> polyList = new List<Int32>();
			// Integer division may leave up to two pixels of p_Width unused. For example, a width
			// of 100 gives three columns of 33.
			polyList.Add(p_Width / 3);
			polyList.Add(p_Width / 3);
			polyList.Add(p_Width / 3);

			FOPS_SimpleTable l_Table = new FOPS_SimpleTable(l_NoGotop, l_NoGoleft, polyList);
            // ---------------------------------------------------
            // Definition of the content of the table
            String l_RepInterv = "N/A";
            // Reads nb-installed from the parent node, and uses that value as the required count
            // too.
            String l_Installed = ((XmlNode)p_SourceNode.ParentNode.Attributes["nb-installed"]).Value;
            String l_Required = l_Installed;

            // This first row is styled as a header.
            l_Table.AddRow(FOPS_StyleEnum.TableHeader, new List<String> { "Repair Interval", "Nbr Installed", "Nbr Required" });
            l_Table.AddRow(FOPS_StyleEnum.TableContent, new List<String> { l_RepInterv, l_Installed, l_Required });

            // perform only calculates
            p_Top = l_Table.Perform();
            p_Top += (FOPS_StylesManager.SpaceAfter * 2);

            // ---------------------------------------------------
            // display the para or "No Dispatch" rows
            XmlNode l_Child = p_SourceNode.SelectSingleNode("para");

            // The first para child is examined. Without a para, "NO DISPATCH" is shown.
            if (l_Child != null && l_Child.Name == "para")
            {
                // A para with empty text also counts as no dispatch.
                if (l_Child.InnerText != "")
                {
                    // go display
                    p_Top = new FOPS_para(l_Child, p_DUContext).Perform(p_Top, p_Left, p_Width);
                }
                else
                {
                    // no-go display
                    p_Text = "NO DISPATCH";
                    p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, p_Text, p_Top, p_Left, p_Width).Bottom;
                }
            }
            else
            {
                // no-go display
                p_Text = "NO DISPATCH";
                p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, p_Text, p_Top, p_Left, p_Width).Bottom;
            }

            // ---------------------------------------------------
            // &note : display note(s) inside p_SourceNode
            foreach (XmlNode l_CurrentNode in p_SourceNode.ChildNodes)
            {
                if (l_CurrentNode.Name == "note")
                {
                    p_Top = GetElementFromNode(l_CurrentNode).Perform(p_Top, p_Left, p_Width, FOPS_StyleEnum.Italic);
                }
            }
            return p_Top;
        }
    }
}
