/*
 * Models a DUPROW container node for the AJCP layout, placed under DUPLICATE and holding DUPITEM
 * and DUPDESC. Its properties declare the allowed structure, and its two render methods check
 * display initialisation before deferring to the shared element logic.
 */
using System.Xml;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE.AJCP
{
	public class DUPROW : AJCP_ELEMENT
	{
		#region #----------------| MANUAL  PROPERTIES |----------------#
		public override string ProcessedBy { get { return "" ; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown ; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container ; } }
		/// <summary>
		/// Each list property builds a new List on every read, so a caller that edits the result
		/// changes nothing kept by the element.
		/// </summary>
		public override List<string> AncestorLayouts { get { List<string> lr = new List<string>() ; lr.Add("AJCPPUB") ; return lr ; } }
		public override List<string> ParentElements { get { List<string> lr = new List<string>() ; lr.Add("DUPLICATE") ; return lr ; } }
		public override List<string> ChildsLists { get { List<string> lr = new List<string>() ; lr.Add("DUPITEM") ; lr.Add("DUPDESC") ; return lr ; } }
		public override List<string> AttributesList { get { List<string> lr = new List<string>() ; lr.Add("") ; return lr ; } }
		#endregion
		#region #----------------| CONSTRUCTORS |----------------#
		public DUPROW(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			if (! p_isValid) { return ; }
		}
		#endregion
		#region #----------------| PDF MANUAL METHODS |----------------#
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// When screen-display setup fails, i_Top is returned unchanged, so the caller's
			// vertical position does not advance.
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
