/*
 * Holds the description text of a spare-part data row. When the base marks the node valid, the
 * constructor copies its inner text, and SPTDATA builds this element and reads that text for the
 * description cell. Perform and PDFPerform, for screen and PDF output, only run their own
 * initialisation check and then hand drawing to the base class.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	/// <summary>
	/// Class to process SPTDESC element
	/// Parent Node : SPTDATA
	/// Allowed Child Node(s) :  #PCDATA (Text only) (Final Node)
	/// </summary>
	public class SPTDESC : AJCP_ELEMENT
	{
		public override string ProcessedBy
		{
			get{ return "EZ"; }
		}

		public override DevStatusEnum DevStatus
		{
			get{ return DevStatusEnum.InProgress; }
		}
		
		public override ItemXmlModeEnum DtdXmlMode
		{
			get{ return ItemXmlModeEnum.TextOnly; }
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
				lList.Add("SPTDATA");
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
	
		public override List<string> AttributesList
		{
			get{ 
				List<string> lList = new List<string>();
				lList.Add("");
				return lList;
			}
		}
	
		public SPTDESC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			// Handling Completion/Valid Check
			if (!p_isValid) return;
			p_Text = GetInnerText(p_SourceNode);
		}

		#region "Plot Procedures"
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
			// Passes the caller's original i_Top to the base and returns whatever top the base
			// reports.
			return base.Perform(i_Top, i_Left, i_Width);
		}

		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// When PDF initialisation fails, the element draws nothing and returns the starting
			// top unchanged, so the next sibling starts at the same place.
			if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
			return base.PDFPerform(i_Top, i_Left, i_Width);
		}
		#endregion
	}
}
