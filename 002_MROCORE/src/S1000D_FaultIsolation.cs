/*
 * Renders a fault isolation data module as a task: a heading with the module's formatted reference
 * and info name, then safety and preliminary requirements, an optional job set-up block, the
 * isolation procedure under a fault confirmation or fault isolation title, and an optional
 * close-up block. Each section is drawn by a child element built on the spot from an XPath below
 * the source node. Each call takes the current top and returns the new bottom, which becomes the
 * next section's top. Bulleted sections are indented by the width their bullet writes.
 */
using System.Xml;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
   public class S1000D_FaultIsolation : S1000D_ELEMENT
   {
        #region CONSTRUCTORS
         public S1000D_FaultIsolation (XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base (i_Node, i_DMContext, i_ParentApplicability)
       {
       }
        #endregion

       /// <summary>
       /// Returns the bottom of the last row drawn, or i_Top unchanged when InitDisplay returns
       /// false, in which case nothing is written.
       /// </summary>
       public override int Perform(int i_Top, int i_Left, int i_Width)
       {
          if (!InitDisplay(i_Top, i_Left, i_Width))
             return i_Top;

          int l_TasksetLeft = 0;
          int l_TasksetWidth = 0;

          p_Top = RecordsetText.S1000D_AddRow( S1000D_StyleEnum.Default, "TASK " + p_DMContext.FormattedReference, p_Top, p_Left, p_Width).Bottom;
          p_Top += S1000D_StylesManager.SpaceBefore;
          p_Top = RecordsetText.S1000D_AddRow( S1000D_StyleEnum.Default, p_DMContext.InfoName, p_Top, p_Left, p_Width).Bottom;
          p_Top += S1000D_StylesManager.SpaceAfter;

          //Safety
          p_Top = new S1000D_SafetyRqmts (p_SourceNode.SelectSingleNode("faultIsolationProcedure/isolationProcedure/preliminaryRqmts/reqSafety/safetyRqmts"), p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);

          p_Top=new S1000D_PreliminaryRqmts(p_SourceNode.SelectSingleNode("faultIsolationProcedure/isolationProcedure/preliminaryRqmts"), p_DMContext, p_Applicability).Perform(p_Top,p_Left,p_Width);
          

          //JOB SET UP
          //Condition
          if (p_SourceNode.SelectSingleNode("faultIsolationProcedure/isolationProcedure/preliminaryRqmts/reqCondGroup/noConds") == null)
          {
             // Job set-up is drawn only when the preliminary condition group does not declare
             // noConds. Its title and conditions sit to the right of a fresh level-1 bullet: for
             // example, if Write returns 20 at left 100, the content starts at 120 and the width
             // is cut by the bullet's width.
             p_Bullet = new S1000D_Bullet(1, false);
             l_TasksetLeft = p_Left + p_Bullet.Write(p_Top, p_Left);
             l_TasksetWidth = p_Width - p_Bullet.Width;

             p_Top = RecordsetText.S1000D_AddRow( S1000D_StyleEnum.Level1_Title, "Job Set-Up", p_Top, l_TasksetLeft, l_TasksetWidth).Bottom;
             p_Top += S1000D_StylesManager.SpaceAfter;

             p_Top = new S1000D_ReqCondGroup (p_SourceNode.SelectSingleNode("faultIsolationProcedure/isolationProcedure/preliminaryRqmts/reqCondGroup"), p_DMContext, p_Applicability).Perform (p_Top, l_TasksetLeft, l_TasksetWidth);
          }

          p_Top += S1000D_StylesManager.SpaceBefore;
          p_Bullet = new S1000D_Bullet(1, false);
          l_TasksetLeft = p_Left + p_Bullet.Write(p_Top, p_Left);
          l_TasksetWidth = p_Width - p_Bullet.Width;
          // Info code 429 changes only the section title; the same main procedure element follows
          // either way.
          if (p_DMContext.InfoCode == "429" /* Fault Confirmation */)
          {
              p_Top = RecordsetText.S1000D_AddRow( S1000D_StyleEnum.Level1_Title, "Fault Confirmation", p_Top, l_TasksetLeft, l_TasksetWidth).Bottom;
          }
          else
          {
              p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Level1_Title, "Fault Isolation", p_Top, l_TasksetLeft, l_TasksetWidth).Bottom;
          }
          p_Top += S1000D_StylesManager.SpaceAfter;

          p_Top = new S1000D_IsolationMainProcedure (p_SourceNode.SelectSingleNode("faultIsolationProcedure/isolationProcedure/isolationMainProcedure"), p_DMContext, p_Applicability).Perform(p_Top, l_TasksetLeft, l_TasksetWidth);

			 //Close end
          if (p_DMContext.InfoCode != "429" /* Fault Confirmation */)
          {
              // Close-up is skipped for fault confirmation modules and, otherwise, when the
              // closing condition group declares noConds.
              if (p_SourceNode.SelectSingleNode("faultIsolationProcedure/isolationProcedure/closeRqmts/reqCondGroup/noConds") == null)
              {
                  p_Top += S1000D_StylesManager.SpaceBefore;
                  p_Bullet = new S1000D_Bullet(1, false);
                  l_TasksetLeft = p_Left + p_Bullet.Write(p_Top, p_Left);
                  l_TasksetWidth = p_Width - p_Bullet.Width;
                  p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Level1_Title, "Close-up", p_Top, l_TasksetLeft, l_TasksetWidth).Bottom;
                  p_Top += S1000D_StylesManager.SpaceAfter;

                  p_Top = new S1000D_CloseRqmts(p_SourceNode.SelectSingleNode("faultIsolationProcedure/isolationProcedure/closeRqmts"), p_DMContext, p_Applicability).Perform(p_Top, l_TasksetLeft, l_TasksetWidth);
              }
          }

          // A row of two spaces is appended as trailing vertical space after the task, and its
          // bottom is what the caller receives.
          p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "  " , p_Top, p_Left, p_Width).Bottom;

		  return p_Top;
       }

   }
}
