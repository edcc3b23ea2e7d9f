/*
 * Prints a spare-parts kit by walking its XML children in document order and letting each
 * recognised child print itself. The running top is threaded through every child's Perform, so
 * each child starts where the previous one ended.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	/// <summary>
	/// Class to process SPTKIT element
	/// Parent Node : SPTLIST
	/// Child Node(s) : KITNBR,SPTDATA,SPTCMT,EFFECT
	/// </summary>
	public class SPTKIT : AJCP_ELEMENT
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
			get{ return ItemXmlModeEnum.Container; }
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
				return lList;
			}
		}
	
		public override List<string> ChildsLists
		{
			get{ 
				List<string> lList = new List<string>();
				lList.Add("KITNBR");
				lList.Add("SPTDATA");
				lList.Add("SPTCMT");
				lList.Add("EFFECT");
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
	
		public SPTKIT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			if (!p_isValid) return;
		}

		#region "Plot Procedures"
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
			AJCP_ELEMENT lElement = this;
			// Only KITNBR, SPTDATA and SPTCMT nodes are printed; EFFECT, text nodes and any other
			// child fall through the switch and are skipped. With no printable children, the
			// current p_Top is returned as it is.
			foreach (XmlNode lNode in p_SourceNode.ChildNodes)
			{
				string lElementName = lNode.Name;
				switch(lElementName)
				{
					case "KITNBR":
					case "SPTDATA":
					case "SPTCMT":
						// GetElementFromNode builds the element object for the node; lElement
						// starts as this and is replaced before each use.
						lElement = GetElementFromNode(lNode, this);
						p_Top = lElement.Perform(p_Top, p_Left, p_Width);
						break;
				}
			}
			return p_Top;
		}
		#endregion
	}
}
