/*
 * Declares the structure of the STD element, which mixes free text with STDNBR and STDNAME
 * children in ComplexText mode. It accepts the same twenty-five parents as SPTOOL. This class
 * never creates its children itself, so any rendering of STDNBR and STDNAME is up to the base
 * class once the initialisation guard passes.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	public class STD : AJCP_ELEMENT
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
			// ComplexText matches ChildsLists below, which allows both #PCDATA and the two child
			// elements.
			get{ return ItemXmlModeEnum.ComplexText; }
		}
		
		public override List<string> AncestorLayouts
		{
			get{ 
				List<string> lList = new List<string>();
				lList.Add("AJCPPUB");
				return lList;
			}
		}
	
		/// <summary>
		/// These are the same twenty-five entries as SPTOOL: levels 1 to 4 of six item families
		/// give 24, plus PARA.
		/// </summary>
		public override List<string> ParentElements
		{
			get{ 
				List<string> lList = new List<string>();
				lList.Add("I1ITEM");
				lList.Add("I2ITEM");
				lList.Add("I3ITEM");
				lList.Add("I4ITEM");
				lList.Add("R1ITEM");
				lList.Add("R2ITEM");
				lList.Add("R3ITEM");
				lList.Add("R4ITEM");
				lList.Add("OP1ITEM");
				lList.Add("OP2ITEM");
				lList.Add("OP3ITEM");
				lList.Add("OP4ITEM");
				lList.Add("PRO1ITEM");
				lList.Add("PRO2ITEM");
				lList.Add("PRO3ITEM");
				lList.Add("PRO4ITEM");
				lList.Add("REM1ITEM");
				lList.Add("REM2ITEM");
				lList.Add("REM3ITEM");
				lList.Add("REM4ITEM");
				lList.Add("REF1ITEM");
				lList.Add("REF2ITEM");
				lList.Add("REF3ITEM");
				lList.Add("REF4ITEM");
				lList.Add("PARA");
				return lList;
			}
		}
	
		public override List<string> ChildsLists
		{
			get{ 
				List<string> lList = new List<string>();
				lList.Add("#PCDATA");
				lList.Add("STDNBR");
				lList.Add("STDNAME");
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
	
		public STD(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement) 
	        {
	            if (!p_isValid) return;
	        }
		
		#region "Plot Procedures"
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// A refused initialisation returns the caller's top untouched; otherwise the base
			// draws the element and reports the new top.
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
			// The PDF path uses PDFInitDisplay as its guard; when it fails, nothing is written and
			// i_Top is returned.
			if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
			return base.PDFPerform(i_Top, i_Left, i_Width);
		}
        #endregion
    }
}
