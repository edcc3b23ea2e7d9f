/*
 * Builds a step's child elements at construction and lays them out in Perform. The constructor
 * keeps warnings, cautions, notes, paragraphs, tables, figures, multimedia, sub-steps and step
 * alternatives in document order, and drops other children. Paragraphs, sub-steps and alternatives
 * receive level + 1. Perform writes the bullet, narrows the area to its right, writes the title in
 * bold and then each element.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// One step of a procedure: its bullet, title, warnings, cautions, notes, paragraphs, figures,
    /// tables and sub-steps one level deeper, drawn in document order right of the bullet.
    /// </summary>
    public class S1000D_ProceduralStep : S1000D_ELEMENT
    {
        /// <summary>
        /// Filled once by the constructor and read by Perform in the same order.
        /// </summary>
        private List<S1000D_ELEMENT> m_ElementList = new List<S1000D_ELEMENT>();

        public S1000D_ProceduralStep(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, int i_Level, S1000D_Bullet i_Bullet)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            p_Level = i_Level;
            p_Bullet = i_Bullet;
            // A step that does not apply gets no children.
            if (!p_IsApplicableOnCurrentContext) { return; }

            foreach (XmlNode l_ChildNode in p_SourceNode.ChildNodes)
            {
                switch (l_ChildNode.Name)
                {
                    case "warning":
                        m_ElementList.Add(new S1000D_Warning(l_ChildNode, p_DMContext, p_Applicability));
                        break;
                    case "caution":
                        m_ElementList.Add(new S1000D_Caution(l_ChildNode, p_DMContext, p_Applicability));
                        break;
                    case "note":
                        m_ElementList.Add(new S1000D_Note(l_ChildNode, p_DMContext, p_Applicability));
                        break;
                    case "para":
                        m_ElementList.Add(new S1000D_Para(l_ChildNode, p_DMContext, p_Applicability, p_Level + 1, S1000D_StyleEnum.Default));
                        break;
                    case "table":
                        m_ElementList.Add(new S1000D_Table(l_ChildNode, p_DMContext, p_Applicability));
                        break;
                    case "figure":
                        m_ElementList.Add(new S1000D_Figure(l_ChildNode, p_DMContext, p_Applicability));
                        break;
                    case "multimedia":
                        m_ElementList.Add(new S1000D_Multimedia(l_ChildNode, p_DMContext, p_Applicability));
                        break;
                    case "proceduralStep":
                        // Each sub-step gets its own bullet at the deeper level.
                        m_ElementList.Add(new S1000D_ProceduralStep(l_ChildNode, p_DMContext, p_Applicability, p_Level + 1, new S1000D_Bullet(p_Level + 1, false)));
                        break;
                    case "proceduralStepAlts":
                        m_ElementList.Add(new S1000D_ProceduralStepAlts(l_ChildNode, p_DMContext, p_Applicability, p_Level + 1));
                        break;
                }
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            if (p_Bullet != null)
            {
                // The bullet is drawn at the current position and the content starts to the right
                // of it. Subtracting Width keeps the right edge: left 100, width 500 and a bullet
                // 30 wide whose Write returns 30 give left 130 and width 470.
                p_Left += p_Bullet.Write(p_Top, p_Left);
                p_Width -= p_Bullet.Width;
            }
            if (p_Title != "")
            {
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, p_Title, p_Top, p_Left, p_Width).Bottom;
                // A full SpaceAfter follows the title, twice the gap used between elements.
                p_Top += S1000D_StylesManager.SpaceAfter;
            }
            foreach (S1000D_ELEMENT l_Element in m_ElementList)
            {
                // Figures are not performed here. Only an applicable figure with a title adds a
                // bold row, and continue skips the spacing too.
                if (l_Element is S1000D_Figure)
                {
                    // The figure is shown in the illustration area; the text gives its title.
                    if (l_Element.IsApplicableOnCurrentContext && l_Element.Title != "")
                    {
                        p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, l_Element.Title, p_Top, p_Left, p_Width).Bottom;
                    }
                    continue;
                }
                // Half of SpaceAfter separates elements, by integer division: 10 gives 5 and 7
                // gives 3.
                p_Top = l_Element.Perform(p_Top, p_Left, p_Width) + S1000D_StylesManager.SpaceAfter / 2;
            }
            PerformChangeMark();
            return p_Top;
        }
    }
}
