/*
 * Renders a levelled paragraph: an optional numbered bullet, then its title, paras, notes, tables
 * and nested levelled paragraphs or alternative groups in document order. The constructor turns
 * each recognised child into an element, one level deeper except for the title. Perform draws them
 * with spacing chosen per kind, chaining each returned bottom as the next top. A paragraph whose
 * parent is a levelledParaAlts draws no bullet and skips InitDisplay, because that group writes
 * the bullet and offsets the content itself.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
     public class S1000D_LevelledPara : S1000D_ELEMENT
     {

        #region DATA
       private List<S1000D_ELEMENT> m_ElementList = new List<S1000D_ELEMENT>();
        #endregion

        #region CONSTRUCTORS
        public S1000D_LevelledPara (XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, int i_Level) : base (i_Node, i_DMContext, i_ParentApplicability)
       {
          p_Level = i_Level;

          // When the paragraph does not apply, no bullet is made and the element list stays empty.
          if (!p_IsApplicableOnCurrentContext)
             return;

          if (p_SourceNode.ParentNode.Name != "levelledParaAlts")
                p_Bullet = new S1000D_Bullet(p_Level, false);

          foreach (XmlNode l_ChildNode in p_SourceNode.ChildNodes)
          {
             switch (l_ChildNode.Name)
             {
                  case "title":
                     m_ElementList.Add(new S1000D_ELEMENT(l_ChildNode, p_DMContext, p_Applicability));
                     break;
                  case "note":
                     m_ElementList.Add(new S1000D_Note (l_ChildNode, p_DMContext, p_Applicability));
                     break;
                  case "para":
                     m_ElementList.Add(new S1000D_Para (l_ChildNode, p_DMContext, p_Applicability, p_Level + 1, S1000D_StyleEnum.Default));
                     break;
                  case "table":
                     m_ElementList.Add(new S1000D_Table (l_ChildNode, p_DMContext, p_Applicability));
                     break;
                  case "levelledPara":
                     m_ElementList.Add(new S1000D_LevelledPara (l_ChildNode, p_DMContext, p_Applicability, p_Level + 1));
                     break;
                  case "levelledParaAlts":
                     m_ElementList.Add(new S1000D_LevelledParaAlts (l_ChildNode, p_DMContext, p_Applicability, p_Level + 1));
                     break;
             }
          }
       }
        #endregion

       public override int Perform(int i_Top, int i_Left, int i_Width)
       {

          p_Top = i_Top;
          p_Left = i_Left;
          p_Width = i_Width;

          if (p_SourceNode.ParentNode.Name != "levelledParaAlts")
          {

                if (!InitDisplay(p_Top, p_Left, p_Width))
                    return p_Top;

                if (p_Bullet != null)
                {
                    p_Bullet.Write(p_Top, p_Left);
                    p_Left += p_Bullet.Width;
                    p_Width -= p_Bullet.Width;
                }
          }

           int l_index = 0;
          foreach (S1000D_ELEMENT l_Element in m_ElementList)
          {

            switch (l_Element.SourceNode.Name)
            {
                // The title is drawn from p_Title rather than by performing the title element, and
                // it uses the level-1 title style only at level 1.
                case "title":
                    if (p_Level == 1)
                    {
                        p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Level1_Title, p_Title, p_Top, p_Left, p_Width).Bottom;
                    }
                    else
                    {
                        p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, p_Title, p_Top, p_Left, p_Width).Bottom;
                    }
                    p_Top += S1000D_StylesManager.SpaceAfter;
                    break;
                case "para":
                    // Paras get half the usual space after them, while nested paragraphs and
                    // groups get space before them instead.
                    p_Top = l_Element.Perform(p_Top, p_Left, p_Width) + S1000D_StylesManager.SpaceAfter / 2;
                    break;
                case "table":
                    // A table that is the first child gets an empty row above it.
                    if (l_index == 0)
                        p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "", p_Top, p_Left, p_Width).Bottom;
                    
                    p_Top = l_Element.Perform(p_Top, p_Left, p_Width) + S1000D_StylesManager.SpaceAfter;
                    break;
                case "note":
                    p_Top = l_Element.Perform(p_Top, p_Left, p_Width) + S1000D_StylesManager.SpaceAfter;
                    break;
                case "levelledPara":
                    p_Top = l_Element.Perform(p_Top + S1000D_StylesManager.SpaceBefore, p_Left, p_Width);
                    break;
                case "levelledParaAlts":
                    p_Top = l_Element.Perform(p_Top + S1000D_StylesManager.SpaceBefore, p_Left, p_Width);
                    break;
            }
              //Append correction refs
              if (l_index == 0)
              {
                  // After the first child is drawn, at levels 2 and 3 the last row written gets a
                  // tag built from the id: the text after its first underscore, cut to three
                  // characters. For an id "par_abc12" the tag is "abc" and the caption gains "
                  // [abc]". Ids with no underscore, with the underscore first, or with fewer than
                  // three characters after it get no tag. The row's width is also set to the
                  // paragraph's content width.
                  if (p_Level == 2 || p_Level == 3)
                  {
                      int l_LastUnderscore = p_Id.IndexOf("_");
                      if (l_LastUnderscore > 0)
                      {
                          string l_RefPart = p_Id.Substring(l_LastUnderscore + 1);

                          if (l_RefPart.Length >= 3)
                          {
                              l_RefPart = l_RefPart.Substring(0, 3);

                              ROW_Text l_LastRow = RecordsetText.LastRow;
                              l_LastRow.Width = p_Width;
                              l_LastRow.SplittedCaption = l_LastRow.Caption + " [" + l_RefPart + "]";

                          }
                      }
                  }
              }
              l_index++;

          }

          return p_Top;
       }

    }
}
