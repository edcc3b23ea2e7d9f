/*
 * Describes an EAPPNOTE container under ENAPDATA whose allowed children are eleven block kinds,
 * such as PARA, TABLE, the lists, the notices, GRAPHIC and ADDRESS. It adds no parsing of its own.
 * Both renderers return the incoming top when display setup fails, and the base element's result
 * otherwise.
 */
using System.Xml;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE.AJCP
{
	public class EAPPNOTE : AJCP_ELEMENT
	{
		#region #----------------| MANUAL  PROPERTIES |----------------#
		public override string ProcessedBy { get { return "" ; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown ; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container ; } }
		public override List<string> AncestorLayouts { get { List<string> lr = new List<string>() ; lr.Add("AJCPPUB") ; return lr ; } }
		public override List<string> ParentElements { get { List<string> lr = new List<string>() ; lr.Add("ENAPDATA") ; return lr ; } }
		public override List<string> ChildsLists { get { List<string> lr = new List<string>() ; lr.Add("PARA") ; lr.Add("TABDAT") ; lr.Add("TABLE") ; lr.Add("UNLIST") ; lr.Add("NUMLIST") ; lr.Add("WARNING") ; lr.Add("CAUTION") ; lr.Add("NOTE") ; lr.Add("LIST1") ; lr.Add("GRAPHIC") ; lr.Add("ADDRESS") ; return lr ; } }
		/// <summary>
		/// The attribute list holds one empty-string entry instead of being empty, so its Count is
		/// 1.
		/// </summary>
		public override List<string> AttributesList { get { List<string> lr = new List<string>() ; lr.Add("") ; return lr ; } }
		#endregion
		#region #----------------| CONSTRUCTORS |----------------#
		public EAPPNOTE(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			if (! p_isValid) { return ; }
		}
		#endregion
		#region #----------------| PDF MANUAL METHODS |----------------#
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (! InitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			return base.Perform(i_Top, i_Left, i_Width) ;
		}
		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// PDF output uses its own setup check, PDFInitDisplay, separate from the screen path
			// in Perform.
			if (! PDFInitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			return base.PDFPerform(i_Top, i_Left, i_Width) ;
		}
		#endregion
	}
}
