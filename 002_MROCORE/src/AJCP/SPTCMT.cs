/*
 * Prints a comment text inside a spare-parts list or kit as one table cell that spans the
 * element's width. The constructor captures the node's inner text once, and only when the base
 * constructor has marked the node valid. Perform later places that stored text, so the constructor
 * must have run first.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	/// <summary>
	/// Class to process SPTCMT element
	/// Parent Node : SPTLIST,SPTKIT
	/// Child Node(s) : #PCDATA
	/// </summary>
	public class SPTCMT : AJCP_ELEMENT
	{
		public override string ProcessedBy
		{
			get{ return "DD"; }
		}

		public override DevStatusEnum DevStatus
		{
			get{ return DevStatusEnum.Done; }
		}
		
		public override ItemXmlModeEnum DtdXmlMode
		{
			get{ return ItemXmlModeEnum.Mixed; }
		}
		
		public override List<string> AncestorLayouts
		{
			get{ 
				List<string> lList = new List<string>();
				lList.Add("AJCPPUB");
				return lList;
			}
		}
	
		public override List<string> ParentElements
		{
			get{ 
				List<string> lList = new List<string>();
				lList.Add("SPTLIST");
				lList.Add("SPTKIT");
				return lList;
			}
		}
	
		public override List<string> ChildsLists
		{
			get{ 
				List<string> lList = new List<string>();
				lList.Add("#PCDATA");
				return lList;
			}
		}
	
		/// <summary>
		/// Returns a list that holds one empty string rather than an empty list, so its count is
		/// one, not zero.
		/// </summary>
		public override List<string> AttributesList
		{
			get{ 
				List<string> lList = new List<string>();
				lList.Add("");
				return lList;
			}
		}
	
		public SPTCMT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			// Handling Completion/Valid Check
			if (!p_isValid) return;
			p_Text = GetInnerText(p_SourceNode);
		}
		
		#region "Plot Procedures"
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// If InitDisplay refuses the element, nothing is drawn and the caller's top comes back
			// unchanged.
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
			// One column of p_Width, so the comment takes the full width of the element.
			SimpleTable lSimpleTable = new SimpleTable(p_Top, p_Left, new List<int>{p_Width});
			lSimpleTable.AddRow(StyleEnum.Cell_Standard, new List<string>{p_Text});
			// The table returns the vertical position below itself, and that becomes this
			// element's new top and the value handed back to the caller.
			p_Top = lSimpleTable.Perform(DUContext);
			return p_Top;
		}
		#endregion
    }
}
