/*
 * Lays out the main isolation procedure by drawing its step alternatives and then its
 * procedure-end alternatives, each kind kept in document order. The constructor builds all child
 * objects once. Perform draws only those applicable in the current context, chaining each returned
 * bottom as the next top, with no indentation of its own.
 */
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
   public class S1000D_IsolationMainProcedure : S1000D_ELEMENT
   {

      private List<S1000D_IsolationStepAlts> m_StepAltsList = new List<S1000D_IsolationStepAlts>();
      private List<S1000D_IsolationProcedureEndAlts> m_ProcEndAltsList = new List<S1000D_IsolationProcedureEndAlts>();

      #region CONSTRUCTORS
      public S1000D_IsolationMainProcedure (XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base (i_Node, i_DMContext, i_ParentApplicability)
       {
          // Steps and ends are collected in separate lists, so every step is drawn before any end
          // even if the XML interleaves them.
          foreach (XmlNode l_ChildNode in p_SourceNode.SelectNodes("isolationStepAlts"))
          {
             m_StepAltsList.Add(new S1000D_IsolationStepAlts (l_ChildNode, p_DMContext, p_Applicability));
          }

          foreach (XmlNode l_ChildNode in p_SourceNode.SelectNodes("isolationProcedureEndAlts"))
          {
             m_ProcEndAltsList.Add(new S1000D_IsolationProcedureEndAlts (l_ChildNode, p_DMContext, p_Applicability));
          }
       }
        #endregion

       public override int Perform(int i_Top, int i_Left, int i_Width)
       {
          if (!InitDisplay(i_Top, i_Left, i_Width))
             return i_Top;

          foreach (S1000D_IsolationStepAlts l_StepAlts in m_StepAltsList)
          {
             if (l_StepAlts.IsApplicableOnCurrentContext)
                p_Top = l_StepAlts.Perform(p_Top, p_Left, p_Width);
          }

          foreach (S1000D_IsolationProcedureEndAlts l_ProcEndAlts in m_ProcEndAltsList)
          {
             if (l_ProcEndAlts.IsApplicableOnCurrentContext)
                p_Top = l_ProcEndAlts.Perform(p_Top, p_Left, p_Width);
          }

          return p_Top;
       }
    }

}
