/*
 * Declares the EFFDATA container found under EFFXREF, whose children are seven identifying fields
 * from CUS to ACN. The class keeps no state beyond the base element, and rendering is a guarded
 * pass-through to the base Perform and PDFPerform.
 */
using System.Xml;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE.AJCP
{
	public class EFFDATA : AJCP_ELEMENT
	{
		#region #----------------| MANUAL  PROPERTIES |----------------#
		public override string ProcessedBy { get { return "" ; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown ; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container ; } }
		public override List<string> AncestorLayouts { get { List<string> lr = new List<string>() ; lr.Add("AJCPPUB") ; return lr ; } }
		public override List<string> ParentElements { get { List<string> lr = new List<string>() ; lr.Add("EFFXREF") ; return lr ; } }
		/// <summary>
		/// The seven child names are kept in this order, and the list is rebuilt on every read.
		/// </summary>
		public override List<string> ChildsLists { get { List<string> lr = new List<string>() ; lr.Add("CUS") ; lr.Add("MODTYPE") ; lr.Add("CEC") ; lr.Add("LINENBR") ; lr.Add("VENBR") ; lr.Add("MSNBR") ; lr.Add("ACN") ; return lr ; } }
		public override List<string> AttributesList { get { List<string> lr = new List<string>() ; lr.Add("") ; return lr ; } }
		#endregion
		#region #----------------| CONSTRUCTORS |----------------#
		public EFFDATA(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			// Nothing follows the validity check, so an invalid node ends construction early with
			// only the base state set.
			if (! p_isValid) { return ; }
		}
		#endregion
		#region #----------------| PDF MANUAL METHODS |----------------#
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// Returning i_Top on failed setup keeps the caller's running position where it was.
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
