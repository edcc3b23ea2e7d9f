/*
 * Prints one spare-part data row as a single five-cell table row. Perform builds the item, number,
 * description and quantity elements from the first matching XML child of each. It reads the text
 * each one captured when it was built and writes those texts into the row. EFFECT is declared as
 * an allowed child, but it gets no cell here, and the fifth cell is always empty.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	/// <summary>
	/// Class to process SPTDATA element
	/// Parent Node : SPTLIST,SPTKIT
	/// Child Node(s) : SPTITEM,SPTNUM,SPTDESC,SPTQTY,EFFECT
	/// </summary>
	public class SPTDATA : AJCP_ELEMENT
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
				lList.Add("SPTKIT");
				return lList;
			}
		}
	
		public override List<string> ChildsLists
		{
			get{ 
				List<string> lList = new List<string>();
				lList.Add("SPTITEM");
				lList.Add("SPTNUM");
				lList.Add("SPTDESC");
				lList.Add("SPTQTY");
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
	
		public SPTDATA(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
		}

		#region "Plot Procedures"
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
			// Column widths come from SPTLIST.MASTER_TABLE_COLSPEC, so every SPTDATA row uses the
			// same column layout.
			SimpleTable lSimpleTable = new SimpleTable(p_Top, p_Left, p_Width,SPTLIST.MASTER_TABLE_COLSPEC);
			// There is one style per cell, in cell order: item and quantity centered, and number,
			// description and the trailing cell standard.
			lSimpleTable.SetStyles(new List<StyleEnum>{StyleEnum.Cell_Std_Centered,StyleEnum.Cell_Standard,StyleEnum.Cell_Standard,StyleEnum.Cell_Std_Centered,StyleEnum.Cell_Standard});
			// The children are built here only to read their text; their own Perform is never
			// called.
			SPTITEM lSPTITEM = new SPTITEM(p_SourceNode.SelectSingleNode("SPTITEM"), this);
			SPTNUM lSPTNUM = new SPTNUM(p_SourceNode.SelectSingleNode("SPTNUM"), this);
			SPTDESC lSPTDESC = new SPTDESC(p_SourceNode.SelectSingleNode("SPTDESC"), this);
			SPTQTY lSPTQTY = new SPTQTY(p_SourceNode.SelectSingleNode("SPTQTY"), this);
			// Only the first matching child of each name is read, so a second SPTNUM, for example,
			// adds nothing to the row.
			lSimpleTable.AddRow(StyleEnum.Cell_Standard,new List<string>{lSPTITEM.Text,lSPTNUM.Text,lSPTDESC.Text,lSPTQTY.Text,""});
			lSimpleTable.isSecable = true;	// To avoid situation where Tables border is splitted on 2 pages
			p_Top = lSimpleTable.Perform(DUContext);
			return p_Top;
		}
		#endregion
	}
}
