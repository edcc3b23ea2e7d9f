/*
 * Holds the applicable proceduralStep children of one XML node and lays them out one below
 * another. The constructor gives up early when the node itself is not applicable in the current
 * context, so the list stays empty and Perform draws nothing and returns the top it was given.
 * Otherwise it fixes the level and builds one bullet that every child step receives. Perform then
 * chains each step's returned bottom into the next step's top.
 */
using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE
{
	public class S1000D_ProceduralStepAlts : S1000D_ELEMENT
	{
		// Internal Attributes
		private List<S1000D_ProceduralStep> m_ProceduralStepList = new List<S1000D_ProceduralStep>();

		//**************************************************************
		// Public Members
		//**************************************************************
		#region Public Members
		public List<S1000D_ProceduralStep> ProceduralStepList
		{
			get
			{
				return m_ProceduralStepList;
			}
		}
		#endregion
		//**************************************************************
		// Constructor
		//**************************************************************
		#region Constructor
		public S1000D_ProceduralStepAlts(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, int i_Level /* level based on xml levelParas */) : base(i_Node, i_DMContext, i_ParentApplicability)
		{
			// Some verification
			if (p_IsApplicableOnCurrentContext == false)
			{
				// Returning here leaves the level and bullet unset and the step list empty.
				return;
			}
			p_Level = i_Level;
			// This single bullet object is handed to every child step built below.
			p_Bullet = new S1000D_Bullet(p_Level, false);
			// Then store the PARA element need to output them
			foreach(XmlNode l_Node in p_SourceNode.SelectNodes("proceduralStep"))
			{
				S1000D_ProceduralStep l_ProceduralStep = new S1000D_ProceduralStep(l_Node, p_DMContext, p_Applicability, p_Level, p_Bullet);
				// Steps that are not applicable in the current context are dropped, so Perform
				// never sees them.
				if (l_ProceduralStep.IsApplicableOnCurrentContext == true)
				{
					m_ProceduralStepList.Add(l_ProceduralStep);
				}
			}
		}
		#endregion
		//**************************************************************
		// Overridden Super Class Methods
		//**************************************************************
		#region Overidden Super Class Methods
		//**************************************************************
		///  FUNCTION: Perform
		///==============================================================
		/// HISTORY: 15 Sep 2010 : Creation
		///==============================================================
		public override int Perform (int i_Top, int i_Left, int i_Width)
		{
			// The group's reference position is its starting top, recorded before any step is
			// drawn.
			p_TopReference = i_Top;
			p_Top = i_Top;
			p_Left = i_Left;
			p_Width = i_Width;
			// Perform the group
			foreach(S1000D_ProceduralStep l_ProceduralStep in m_ProceduralStepList)
			{
				// Each step returns its bottom, which becomes the next step's top; e.g. starting
				// at 100, a step ending at 140 makes the next one start at 140.
				p_Top = l_ProceduralStep.Perform(p_Top, p_Left, p_Width);
			}
			return p_Top;
		}
		#endregion
	}
}
