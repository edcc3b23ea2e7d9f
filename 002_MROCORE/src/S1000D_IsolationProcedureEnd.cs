/*
 * Renders one end of a fault isolation procedure: its note, table and action children in document
 * order, then an optional question with its answer. The constructor also registers the element in
 * the data module's anchor table under its id, so references can resolve to it.
 */
using System;
using System.Xml;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
   public class S1000D_IsolationProcedureEnd : S1000D_ELEMENT
   {
        #region CONSTRUCTORS
      public S1000D_IsolationProcedureEnd (XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base (i_Node, i_DMContext, i_ParentApplicability)
       {
          // Each end is numbered as a level-2 step, after the steps built before it.
          p_Bullet = new S1000D_Bullet(2, false);
          // Only the first element with a given id is registered; a later duplicate is left out of
          // the table, and an element without an id gets no anchor.
          if (p_SourceNode.Attributes["id"] != null && !p_DMContext.AnchorTable.ContainsKey(((XmlNode)p_SourceNode.Attributes["id"]).Value))
          {
             S1000D_ANCHOR l_ANCHOR = new S1000D_ANCHOR (((XmlNode)p_SourceNode.Attributes["id"]).Value, p_SourceNode.Name, p_DMContext);
             l_ANCHOR.AnchoredElement = this;
             p_DMContext.AnchorTable.Add(l_ANCHOR.InternalId, l_ANCHOR);
          }

       }
        #endregion

       public override int Perform(int i_Top, int i_Left, int i_Width)
       {
			 if (!InitDisplay(i_Top, i_Left, i_Width))
             return i_Top;
          
          // Children with other names, including the question and answer, are skipped here and
          // handled after the loop.
          foreach (XmlNode l_ChildNode in p_SourceNode.ChildNodes)
          {
             switch (l_ChildNode.Name)
             {
                 case "note":
                    p_Top = new S1000D_Note (l_ChildNode, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                     break;
                 case "table":
                    p_Top = new S1000D_Table (l_ChildNode, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                     break;
                  case "action":
                     p_Top = new S1000D_Para (l_ChildNode, p_DMContext, p_Applicability, 3, S1000D_StyleEnum.Default).Perform(p_Top, p_Left, p_Width);
                     break;
             }
          }

          // An empty question text means neither a question row nor an answer is drawn.
          string l_Question = new S1000D_IsolationStepQuestion(p_SourceNode.SelectSingleNode("isolationStepQuestion")).Text;
          if (l_Question != "")
          {
             ROW_Text l_LastRow = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Question, p_Top, p_Left, p_Width);
             S1000D_IsolationStepAnswer l_Answer = new S1000D_IsolationStepAnswer(p_SourceNode.SelectSingleNode("isolationStepAnswer"), p_DMContext);
             // A yes/no answer goes on the question's line, starting one bullet width to the right
             // of it, and the result is the lower of the two bottoms so the next content clears
             // both. With a question right edge of 300 and a bullet width of 20, the answer starts
             // at 320. Other answers go below the question, indented one bullet width.
             if (l_Answer.Type == "yesNoAnswer")
                 p_Top = Math.Max(l_LastRow.Bottom, RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Answer.Text, p_Top, l_LastRow.Right + S1000D_Bullet.BULLET_WIDTH, p_Width - l_LastRow.Width - S1000D_Bullet.BULLET_WIDTH).Bottom);
             else
                 p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Answer.Text, l_LastRow.Bottom, p_Left + S1000D_Bullet.BULLET_WIDTH, p_Width - S1000D_Bullet.BULLET_WIDTH).Bottom;
             
          }

          p_Top += S1000D_StylesManager.SpaceAfter;

          return p_Top;
       }
   }
}
