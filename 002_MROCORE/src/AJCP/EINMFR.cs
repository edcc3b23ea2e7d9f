/*
 * Models EINMFR, a container pairing EIN and MFR children that can appear under six parents,
 * including EQUDATA, PARA, EINDATA and TITLE. The constructor adds nothing to the base element,
 * and each render method checks display setup before deferring to the base.
 */
using System.Xml;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE.AJCP
{
	public class EINMFR : AJCP_ELEMENT
	{
		#region #----------------| MANUAL  PROPERTIES |----------------#
		public override string ProcessedBy { get { return "" ; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown ; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container ; } }
		public override List<string> AncestorLayouts { get { List<string> lr = new List<string>() ; lr.Add("AJCPPUB") ; return lr ; } }
		public override List<string> ParentElements { get { List<string> lr = new List<string>() ; lr.Add("EQUDATA") ; lr.Add("SFTDATA") ; lr.Add("CBSUBLST") ; lr.Add("PARA") ; lr.Add("EINDATA") ; lr.Add("TITLE") ; return lr ; } }
		public override List<string> ChildsLists { get { List<string> lr = new List<string>() ; lr.Add("EIN") ; lr.Add("MFR") ; return lr ; } }
		public override List<string> AttributesList { get { List<string> lr = new List<string>() ; lr.Add("") ; return lr ; } }
		#endregion
		#region #----------------| CONSTRUCTORS |----------------#
		/// <summary>
		/// Construction is left wholly to the base element; this body performs no extra step.
		/// </summary>
		public EINMFR(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
		}
		#endregion
		#region #----------------| PDF MANUAL METHODS |----------------#
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// On a failed InitDisplay the incoming top is returned unchanged.
			if (! InitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			return base.Perform(i_Top, i_Left, i_Width) ;
		}
		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// PDF rendering uses its own guard and otherwise returns the base PDFPerform result.
			if (! PDFInitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			return base.PDFPerform(i_Top, i_Left, i_Width) ;
		}
		#endregion
	}
}
