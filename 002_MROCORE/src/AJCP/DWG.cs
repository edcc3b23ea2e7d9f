/*
 * Represents a DWG text-only node that can sit under 26 listed parents, from the numbered item
 * kinds through PARA and CSN. The constructor captures the node's inner text, and both render
 * paths check display setup before handing off to the base element.
 */
using System.Xml ;
using System.Collections.Generic ;
using TALLEDOR.WRTL ;
namespace MRO.CORE.AJCP
{
	public class DWG : AJCP_ELEMENT
	{
		#region #----------------| MANUAL  PROPERTIES |----------------#
		public override string ProcessedBy { get { return "" ; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown ; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly ; } }
		public override List<string> AncestorLayouts { get { List<string> lr = new List<string>() ; lr.Add("AJCPPUB") ; return lr ; } }
		public override List<string> ParentElements { get { List<string> lr = new List<string>() ; lr.Add("I1ITEM") ; lr.Add("I2ITEM") ; lr.Add("I3ITEM") ; lr.Add("I4ITEM") ; lr.Add("R1ITEM") ; lr.Add("R2ITEM") ; lr.Add("R3ITEM") ; lr.Add("R4ITEM") ; lr.Add("OP1ITEM") ; lr.Add("OP2ITEM") ; lr.Add("OP3ITEM") ; lr.Add("OP4ITEM") ; lr.Add("PRO1ITEM") ; lr.Add("PRO2ITEM") ; lr.Add("PRO3ITEM") ; lr.Add("PRO4ITEM") ; lr.Add("REM1ITEM") ; lr.Add("REM2ITEM") ; lr.Add("REM3ITEM") ; lr.Add("REM4ITEM") ; lr.Add("REF1ITEM") ; lr.Add("REF2ITEM") ; lr.Add("REF3ITEM") ; lr.Add("REF4ITEM") ; lr.Add("PARA") ; lr.Add("CSN") ; return lr ; } }
		/// <summary>
		/// Having #PCDATA as the only child marks the node as holding character data only, matching
		/// the TextOnly mode declared above.
		/// </summary>
		public override List<string> ChildsLists { get { List<string> lr = new List<string>() ; lr.Add("#PCDATA") ; return lr ; } }
		public override List<string> AttributesList { get { List<string> lr = new List<string>() ; lr.Add("") ; return lr ; } }
		#endregion
		#region #----------------| CONSTRUCTORS |----------------#
		public DWG(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			if (! p_isValid) { return ; }
			// Text is read only when the base constructor left the element valid; an invalid node
			// keeps whatever p_Text the base set.
			p_Text = GetInnerText(p_SourceNode) ;
		}
		#endregion
		#region #----------------| PDF MANUAL METHODS |----------------#
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// A failed InitDisplay returns i_Top untouched, so nothing is laid out and the
			// position does not move.
			if (! InitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			return base.Perform(i_Top, i_Left, i_Width) ;
		}
		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			if (! PDFInitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			return base.PDFPerform(i_Top, i_Left, i_Width) ;
		}
		#endregion
	}
}
