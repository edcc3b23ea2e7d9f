/*
 * Draws a group of alternative levelled paragraphs that share one bullet level, showing an
 * applicability banner when the applicability text changes. The constructor keeps only applicable
 * paragraphs, built at the group's own level; because their parent is the group, they draw no
 * bullet of their own. Perform writes the group's bullet beside each paragraph, then lets it draw
 * indented by the bullet's width.
 */
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
   public class S1000D_LevelledParaAlts : S1000D_ELEMENT
   {
      #region DATA
      public List<S1000D_LevelledPara> LevelledParaList {get {return m_LevelledParaList;}}
      private List<S1000D_LevelledPara> m_LevelledParaList = new List<S1000D_LevelledPara>();
      #endregion

        #region CONSTRUCTORS

      public S1000D_LevelledParaAlts (XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, int i_Level) : base (i_Node, i_DMContext, i_ParentApplicability)
       {
          if (!p_Applicability.IsApplicableOnCurrentContext)
             return;

          p_Level = i_Level;

          // Numbering at this level restarts unless the previous sibling is also a
          // levelledParaAlts, so back-to-back groups continue one sequence.
          if (p_SourceNode.PreviousSibling == null || p_SourceNode.PreviousSibling.Name != "levelledParaAlts")
             S1000D_Bullet.ResetLevel(p_Level);

          p_Bullet = new S1000D_Bullet(p_Level, false);

          // Under eoTopicContent no bullet is drawn and the paragraphs use the full width.
          if (p_SourceNode.ParentNode.Name == "eoTopicContent")
            p_Bullet = null;

          foreach (XmlNode l_ChildNode in p_SourceNode.SelectNodes("levelledPara"))
          {
             // The next level is reset before each paragraph is built, so sub-numbering restarts
             // inside every alternative.
             S1000D_Bullet.ResetLevel(p_Level + 1);

             S1000D_LevelledPara l_LevelledPara = new S1000D_LevelledPara (l_ChildNode, p_DMContext, p_Applicability, p_Level);
             if (l_LevelledPara.IsApplicableOnCurrentContext)
                m_LevelledParaList.Add (l_LevelledPara);
          }
       }
        #endregion

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {

            p_Top = i_Top;
            p_Left = i_Left;
            p_Width = i_Width;
            p_TopReference = p_Top;

            foreach (S1000D_LevelledPara l_LevelledPara in m_LevelledParaList)
            {
                // The banner is skipped for empty text and for text already recorded as displayed
                // in the data module. Once shown, it becomes the recorded text, so consecutive
                // paragraphs with the same applicability show it once.
                if (l_LevelledPara.Applicability.ApplicText != "" && l_LevelledPara.Applicability.ApplicText != p_DMContext.DisplayedApplicText)
                {
                    p_Top += S1000D_StylesManager.SpaceBefore;
                    p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Applic, l_LevelledPara.Applicability.ApplicText, p_Top, p_Left, p_Width).Bottom;
                    p_Top += S1000D_StylesManager.SpaceAfter;
                    p_DMContext.DisplayedApplicText = l_LevelledPara.Applicability.ApplicText;
                }

                int l_BulletWidth = 0;
                if (p_Bullet != null)
                    l_BulletWidth = p_Bullet.Write(p_Top, p_Left);
                p_Top = l_LevelledPara.Perform(p_Top, p_Left + l_BulletWidth, p_Width - l_BulletWidth);

            }

            return p_Top;
        }
    }
}
