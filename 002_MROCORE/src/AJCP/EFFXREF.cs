/*
 * Represents EFFXREF, a container under EO or SEWC that accepts a TITLE, the usual block kinds and
 * EFFDATA entries. It keeps no fields of its own and renders by checking display setup, then
 * deferring to the base Perform or PDFPerform.
 */
using System.Xml;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE.AJCP
{
	public class EFFXREF : AJCP_ELEMENT
	{
		#region #----------------| MANUAL  PROPERTIES |----------------#
		public override string ProcessedBy { get { return "" ; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown ; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container ; } }
		public override List<string> AncestorLayouts { get { List<string> lr = new List<string>() ; lr.Add("AJCPPUB") ; return lr ; } }
		public override List<string> ParentElements { get { List<string> lr = new List<string>() ; lr.Add("EO") ; lr.Add("SEWC") ; return lr ; } }
		/// <summary>
		/// Thirteen child names are accepted, with EFFDATA last, and each read returns a fresh
		/// list.
		/// </summary>
		public override List<string> ChildsLists { get { List<string> lr = new List<string>() ; lr.Add("TITLE") ; lr.Add("PARA") ; lr.Add("TABDAT") ; lr.Add("TABLE") ; lr.Add("UNLIST") ; lr.Add("NUMLIST") ; lr.Add("WARNING") ; lr.Add("CAUTION") ; lr.Add("NOTE") ; lr.Add("LIST1") ; lr.Add("GRAPHIC") ; lr.Add("ADDRESS") ; lr.Add("EFFDATA") ; return lr ; } }
		public override List<string> AttributesList { get { List<string> lr = new List<string>() ; lr.Add("") ; return lr ; } }
		#endregion
		#region #----------------| CONSTRUCTORS |----------------#
		public EFFXREF(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			if (!p_isValid) { return; }
		}
		#endregion
		#region #----------------| PDF MANUAL METHODS |----------------#
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// On a failed InitDisplay the incoming top is returned, so the caller resumes at the
			// same position.
			if (! InitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			return base.Perform(i_Top, i_Left, i_Width) ;
		}
		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// The PDF path mirrors the screen path but uses PDFInitDisplay as its guard.
			if (! PDFInitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			return base.PDFPerform(i_Top, i_Left, i_Width) ;
		}
		#endregion
	}
}
