/*
 * Groups alternative procedure ends and draws each applicable one after its own level-2 bullet.
 * Ends are built only when the group applies in the current context. The group registers itself as
 * an anchor under its id, as the individual ends do.
 */
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
   public class S1000D_IsolationProcedureEndAlts : S1000D_ELEMENT
   {
      private List<S1000D_IsolationProcedureEnd> m_StepList = new List<S1000D_IsolationProcedureEnd>();

      #region CONSTRUCTORS
      public S1000D_IsolationProcedureEndAlts (XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base (i_Node, i_DMContext, i_ParentApplicability)
      {
         // When the group does not apply, no end is made; Perform is only called for applicable
         // groups.
         if (!p_IsApplicableOnCurrentContext)
            return;

         foreach (XmlNode l_ChildNode in p_SourceNode.SelectNodes("isolationProcedureEnd"))
         {
            m_StepList.Add(new S1000D_IsolationProcedureEnd(l_ChildNode, p_DMContext, p_Applicability));
         }

          // Registration comes after the ends are built, so any anchors the ends hold are added
          // first. An id already in the table is not added again.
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

         // Applicability is checked again for each end, since each end carries its own
         // applicability within an applicable group.
         foreach (S1000D_IsolationProcedureEnd l_Step in m_StepList)
         {
            if (l_Step.IsApplicableOnCurrentContext)
            {
                // Each applicable end is laid out to the right of its own level-2 number,
                // narrowed by the bullet width.
                int l_BulletLeft = p_Left + l_Step.Bullet.Write(p_Top, p_Left);
                int l_BulletWidth = p_Width - l_Step.Bullet.Width;
                p_Top = l_Step.Perform(p_Top, l_BulletLeft, l_BulletWidth);
            }
         }

         return p_Top;
      }
   }
}
