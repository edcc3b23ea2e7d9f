/*
 * Renders a malfunction item as a one-column table. A header row holds the title text, and a
 * second row holds the malfunctionbody node itself; the table receives the DU context when
 * performed.
 */
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.Recordsets;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_malfunctionitem : FOPS_ELEMENT
    {
        public FOPS_malfunctionitem(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid)
                return;
            p_RefLayout = "malfunctionassessment";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "malfunctionassessment" };
            p_ParentElements = new List<string>() { "malfunctionassessment" };
            p_ChildsList = new List<string>() { "title", "malfunctionbody" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            FOPS_SimpleTable tmp1 = new FOPS_SimpleTable(p_Top, p_Left, p_Width, 1);
            // The title element is built only to read its Text and is not performed, so its text
            // appears only in the table's header cell.
            string z = new FOPS_title(p_SourceNode.SelectSingleNode("title"), p_DUContext).Text;
            tmp1.AddRow(FOPS_StyleEnum.TableHeader, new List<string>() { z });
            XmlNode tmp3 = p_SourceNode.SelectSingleNode("malfunctionbody");
            tmp1.AddRow(FOPS_StyleEnum.Default, new List<object>() { tmp3 });
            p_Top = tmp1.Perform(p_DUContext);

            // Twice SpaceAfter is added below the table to separate it from the next item.
            return p_Top + FOPS_StylesManager.SpaceAfter * 2;
        }
    }
}
