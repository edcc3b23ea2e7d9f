/*
 * Renders an engineering-order topic: an optional bold title, then its para, note, warning,
 * caution, table and nested eoTopic children in document order. Each child is placed at the
 * previous element's bottom plus SpaceAfter. Nested topics recurse through this same method, so
 * the drawing depth follows the XML nesting. Every child shares this topic's data module context
 * and applicability.
 */
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// A topic of an engineering order: its title and then its paragraphs, notes, warnings,
    /// cautions, tables and sub-topics in document order.
    /// </summary>
    public class S1000D_eoTopic : S1000D_ELEMENT
    {
        public S1000D_eoTopic(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            // An empty title draws nothing and adds no space, so the first child starts at the top
            // passed in.
            if (p_Title != "")
            {
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, p_Title, p_Top, p_Left, p_Width).Bottom + S1000D_StylesManager.SpaceAfter;
            }
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                S1000D_ELEMENT l_Element = null;
                switch (l_Node.Name)
                {
                    case "para":
                        l_Element = new S1000D_Para(l_Node, p_DMContext, p_Applicability);
                        break;
                    case "note":
                        l_Element = new S1000D_Note(l_Node, p_DMContext, p_Applicability);
                        break;
                    case "warning":
                        l_Element = new S1000D_Warning(l_Node, p_DMContext, p_Applicability);
                        break;
                    case "caution":
                        l_Element = new S1000D_Caution(l_Node, p_DMContext, p_Applicability);
                        break;
                    case "table":
                        l_Element = new S1000D_Table(l_Node, p_DMContext, p_Applicability);
                        break;
                    case "eoTopic":
                        l_Element = new S1000D_eoTopic(l_Node, p_DMContext, p_Applicability);
                        break;
                }
                // Children with any other name leave l_Element null and are skipped without moving
                // p_Top.
                if (l_Element != null)
                {
                    p_Top = l_Element.Perform(p_Top, p_Left, p_Width) + S1000D_StylesManager.SpaceAfter;
                }
            }
            return p_Top;
        }
    }
}
