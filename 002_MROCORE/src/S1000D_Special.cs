/*
 * Builds the common-information and main-procedure parts of a data module as trees of display
 * elements. Constructors read the XML and create child elements. Perform then lays them out from
 * top to bottom, passing each child the running p_Top and taking back the new one. A description
 * paragraph draws a bullet, then its title, nested paragraphs, paras, notes and tables, each
 * followed by SpaceAfter. The main procedure draws its top-level procedural steps in order.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_CommonInfo : S1000D_ELEMENT
    {
        private List<S1000D_CommonInfoDescrPara> m_CommonInfoList = new List<S1000D_CommonInfoDescrPara>();

        public S1000D_CommonInfo(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            // Only paragraphs under commonInfoDescrParaAlts are taken, all at level 1. Nested
            // paragraphs are created later by the paragraphs themselves.
            foreach (XmlNode l_CommonInfoNode in p_SourceNode.SelectNodes("commonInfoDescrParaAlts/commonInfoDescrPara"))
            {
                m_CommonInfoList.Add(new S1000D_CommonInfoDescrPara(l_CommonInfoNode, p_DMContext, p_Applicability, 1));
            }
        }
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            foreach (S1000D_CommonInfoDescrPara l_CommonInfo in m_CommonInfoList) {
                p_Top = l_CommonInfo.Perform(p_Top, p_Left, p_Width);
            }
            // One SpaceAfter is added after the last paragraph, even when there are no paragraphs.
            p_Top += S1000D_StylesManager.SpaceAfter;
            return p_Top;
        }
    }
    public class S1000D_CommonInfoDescrPara : S1000D_ELEMENT
    {
        public S1000D_CommonInfoDescrPara(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, int i_Level)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            p_Level = i_Level;
            p_Bullet = new S1000D_Bullet(p_Level, false);
        }
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            // The value returned by Write shifts the left edge, and the bullet width is taken off
            // the width, so every child is indented past the bullet.
            p_Left += p_Bullet.Write(p_Top, p_Left);
            p_Width -= p_Bullet.Width;
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                switch (l_Node.Name)
                {
                    case "title":
                        // Level-1 titles use the Level1_Title style and deeper ones use Default.
                        // The text comes from p_Title, not from l_Node.
                        if (p_Level == 1)
                        {
                            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Level1_Title, p_Title, p_Top, p_Left, p_Width, 0).Bottom;
                        }
                        else
                        {
                            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, p_Title, p_Top, p_Left, p_Width, 0).Bottom;
                        }
                        p_Top += S1000D_StylesManager.SpaceAfter;
                        break;
                    case "commonInfoDescrPara":
                        // Nested paragraphs are created during Perform one level deeper, so their
                        // title style follows the depth. para children also get p_Level + 1.
                        p_Top = new S1000D_CommonInfoDescrPara(l_Node, p_DMContext, p_Applicability, p_Level + 1).Perform(p_Top, p_Left, p_Width);
                        p_Top += S1000D_StylesManager.SpaceAfter;
                        break;
                    case "para":
                        p_Top = new S1000D_Para(l_Node, p_DMContext, p_Applicability, p_Level + 1, S1000D_StyleEnum.Default).Perform(p_Top, p_Left, p_Width);
                        p_Top += S1000D_StylesManager.SpaceAfter;
                        break;
                    case "note":
                        p_Top = new S1000D_Note(l_Node, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                        p_Top += S1000D_StylesManager.SpaceAfter;
                        break;
                    case "table":
                        p_Top = new S1000D_Table(l_Node, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                        p_Top += S1000D_StylesManager.SpaceAfter;
                        break;
                    // Other child names draw nothing.
                    default:
                        break;
                }
            }
            return p_Top;
        }
    }
    public class S1000D_MainProcedure : S1000D_ELEMENT
    {
        private List<S1000D_ProceduralStep> m_ProceduralStepList = new List<S1000D_ProceduralStep>();
        private List<S1000D_Figure> m_FigureList = new List<S1000D_Figure>();

        public S1000D_MainProcedure(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            //Process Content
            foreach (XmlNode l_ProceduralStepNode in p_SourceNode.SelectNodes("proceduralStep"))
            {
                // A new level-1 bullet is made for each step and passed to it, so p_Bullet ends up
                // holding the last one.
                p_Bullet = new S1000D_Bullet(1, false);
                m_ProceduralStepList.Add(new S1000D_ProceduralStep(l_ProceduralStepNode, p_DMContext, p_Applicability, 1, p_Bullet));
            }
            // The //figure path starts at the document root, so it collects every figure in the
            // document, not only those inside this procedure.
            foreach (XmlNode l_FigureNode in p_SourceNode.SelectNodes("//figure"))
            {
                m_FigureList.Add(new S1000D_Figure(l_FigureNode, p_DMContext, p_Applicability));
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            // Each step starts where the previous one ended.
            foreach (S1000D_ProceduralStep l_ProceduralStep in m_ProceduralStepList)
            {
                p_Top = l_ProceduralStep.Perform(p_Top, p_Left, p_Width);
            }
            return p_Top;
        }
    }
}
