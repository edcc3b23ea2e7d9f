using System.Xml;

namespace MRO.CORE
{
	/// <summary>
	/// Renders the note children of a safety requirements node; other children are ignored.
	/// </summary>
	public class S1000D_SafetyRqmts : S1000D_ELEMENT
	{
		//**************************************************************
		// Constructor
		//**************************************************************
		#region Constructor
		public S1000D_SafetyRqmts(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability)
		{
		}
		#endregion

		//**************************************************************
		// Implements S1000D_ELEMENT::Perform
		//**************************************************************
		public override int Perform (int i_Top, int i_Left, int i_Width)
		{
			// Verify if we are supposed to display this element, compute the top and set members
			if (InitDisplay(i_Top, i_Left, i_Width) == false)
			{
				return i_Top;
			}
			// Supposed to contains only note : the workarea must be aware of the note which is not in a cell
			foreach(XmlNode l_Source in p_SourceNode.SelectNodes("note"))
			{
				// Each note is drawn directly in the working area below the previous one, not
				// inside a table cell.
				p_Top = new S1000D_Note(l_Source, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
			}
			return p_Top;
		}
	}
}
