/*
 * Declares CAR as a text-only element that can appear under 27 parent element names and hands its
 * screen and PDF layout to the AJCP_ELEMENT base.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	public class CAR : AJCP_ELEMENT
	{
		public override string ProcessedBy { get { return ""; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
		public override List<string> AncestorLayouts
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("AJCPPUB");
				return S;
			}
		}
		/// <summary>
		/// Twenty-four of these parents are the numbered variants 1 to 4 of six ITEM families (I,
		/// R, OP, PRO, REM, REF); PARA, REFEXT and REFINT complete the list.
		/// </summary>
		public override List<string> ParentElements
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("I1ITEM");
				S.Add("I2ITEM");
				S.Add("I3ITEM");
				S.Add("I4ITEM");
				S.Add("R1ITEM");
				S.Add("R2ITEM");
				S.Add("R3ITEM");
				S.Add("R4ITEM");
				S.Add("OP1ITEM");
				S.Add("OP2ITEM");
				S.Add("OP3ITEM");
				S.Add("OP4ITEM");
				S.Add("PRO1ITEM");
				S.Add("PRO2ITEM");
				S.Add("PRO3ITEM");
				S.Add("PRO4ITEM");
				S.Add("REM1ITEM");
				S.Add("REM2ITEM");
				S.Add("REM3ITEM");
				S.Add("REM4ITEM");
				S.Add("REF1ITEM");
				S.Add("REF2ITEM");
				S.Add("REF3ITEM");
				S.Add("REF4ITEM");
				S.Add("PARA");
				S.Add("REFEXT");
				S.Add("REFINT");
				return S;
			}
		}
		public override List<string> ChildsLists
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("#PCDATA");
				return S;
			}
		}
		/// <summary>
		/// A single empty string, not an empty list.
		/// </summary>
		public override List<string> AttributesList
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("");
				return S;
			}
		}
	
		public CAR(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			if (!p_isValid)
				return;
		}

		/// <summary>
		/// When InitDisplay returns false, the position stays at i_Top, so the element consumes no
		/// height.
		/// </summary>
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			return base.Perform(i_Top, i_Left, i_Width);
		}
		/// <summary>
		/// The same gate applies to PDF output, through PDFInitDisplay.
		/// </summary>
		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
				return i_Top;
			
			return base.PDFPerform(i_Top, i_Left, i_Width);
		}
	}
}
