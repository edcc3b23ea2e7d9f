using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	/// <summary>
	/// Class to process SPTNUM element
	/// Parent Node : SPTDATA
	/// Allowed Child Node(s) :  #PCDATA (Text only) (Final Node)
	/// </summary>
	public class SPTNUM : AJCP_ELEMENT
	{
		public override string ProcessedBy
		{
			get{ return ""; }
		}

		public override DevStatusEnum DevStatus
		{
			get{ return DevStatusEnum.Unknown; }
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
	
		public SPTNUM(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			// Handling Completion/Valid Check
			if (!p_isValid) return;
			// Captured at construction because SPTDATA reads Text directly for the second column
			// of its row. An invalid node skips this step.
			p_Text = GetInnerText(p_SourceNode);
		}

		#region "Plot Procedures"
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// Returns i_Top unchanged when display setup fails, so nothing after this element
			// moves.
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
			return base.Perform(i_Top, i_Left, i_Width);
		}

		/// <summary>
		/// Performs the code related to printing element Item
		/// </summary>
		/// <param name="i_Top">Where element should be displayed (Top)</param>
		/// <param name="i_Left">Where element should be displayed (Left)</param>
		/// <param name="i_Width">Element Width</param>
		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// PDF counterpart: the same early return, using the PDF setup before the base layout.
			if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
			return base.PDFPerform(i_Top, i_Left, i_Width);
		}
		#endregion
	}
}
