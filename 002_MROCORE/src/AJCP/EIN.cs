/*
 * Declares EIN, a text-only node holding character data that can appear under seven parents, such
 * as EQUDATA, PARA and TITLE. The constructor does no work beyond the base element, and rendering
 * checks display setup before returning the base result.
 */
using System.Xml;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE.AJCP
{
	public class EIN : AJCP_ELEMENT
	{
		#region #----------------| MANUAL  PROPERTIES |----------------#
		public override string ProcessedBy { get { return "" ; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown ; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly ; } }
		public override List<string> AncestorLayouts { get { List<string> lr = new List<string>() ; lr.Add("AJCPPUB") ; return lr ; } }
		public override List<string> ParentElements { get { List<string> lr = new List<string>() ; lr.Add("EQUDATA") ; lr.Add("SFTDATA") ; lr.Add("CBSUBLST") ; lr.Add("PARA") ; lr.Add("EINMFR") ; lr.Add("EINDATA") ; lr.Add("TITLE") ; return lr ; } }
		public override List<string> ChildsLists { get { List<string> lr = new List<string>() ; lr.Add("#PCDATA") ; return lr ; } }
		/// <summary>
		/// AttributesList holds one empty entry, so its Count is 1 rather than 0.
		/// </summary>
		public override List<string> AttributesList { get { List<string> lr = new List<string>() ; lr.Add("") ; return lr ; } }
		#endregion
		#region #----------------| CONSTRUCTORS |----------------#
		public EIN(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			if (p_isValid)
			{
				return ;
			}
		}
		#endregion
		#region #----------------| PDF MANUAL METHODS |----------------#
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// If InitDisplay fails, i_Top comes back unchanged and the node takes no vertical
			// space.
			if (! InitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			return base.Perform(i_Top, i_Left, i_Width) ;
		}
		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// PDF rendering has its own guard, PDFInitDisplay, and otherwise passes on the base
			// result.
			if (! PDFInitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			return base.PDFPerform(i_Top, i_Left, i_Width) ;
		}
		#endregion
	}
}
