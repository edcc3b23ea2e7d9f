/*
 * Renders the accomplishment instructions section: a level-one heading, then each eoTopic,
 * proceduralStep and para child in document order. Each child is drawn at the bottom returned by
 * the one before it, so p_Top carries the layout down the page.
 */
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// The accomplishment instructions of an engineering order: a heading, then its topics and
    /// procedural steps.
    /// </summary>
    public class S1000D_eoAccomplishmentInstructions : S1000D_ELEMENT
    {
        public S1000D_eoAccomplishmentInstructions(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            // Uses the node's own title when it has one, otherwise the fixed heading, and adds
            // SpaceAfter below it.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Level1_Title, (p_Title != "") ? p_Title : "ACCOMPLISHMENT INSTRUCTIONS", p_Top, p_Left, p_Width).Bottom + S1000D_StylesManager.SpaceAfter;
            // Called once, before any child is drawn, so it applies to every procedural step in
            // this section.
            S1000D_Bullet.ResetLevel(1);
            // Children with other names are skipped. Only paragraphs get extra SpaceAfter here.
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                switch (l_Node.Name)
                {
                    case "eoTopic":
                        p_Top = new S1000D_eoTopic(l_Node, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                        break;
                    case "proceduralStep":
                        p_Top = new S1000D_ProceduralStep(l_Node, p_DMContext, p_Applicability, 1, new S1000D_Bullet(1, false)).Perform(p_Top, p_Left, p_Width);
                        break;
                    case "para":
                        p_Top = new S1000D_Para(l_Node, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width) + S1000D_StylesManager.SpaceAfter;
                        break;
                }
            }
            return p_Top;
        }
    }
}
