/*
 * Lays out an EFFLIST container under APPROVAL. An empty list prints a single "None" row.
 * Otherwise its ACSET, ENGSET and CMPSET children are built and rendered one after another, each
 * starting at the previous one's bottom, and then the text group is performed.
 */
using System.Xml ;
using System.Collections.Generic ;
using TALLEDOR.WRTL ;
namespace MRO.CORE.AJCP
{
	public class EFFLIST : AJCP_ELEMENT
	{
		#region #----------------| MANUAL  PROPERTIES |----------------#
		public override string ProcessedBy { get { return "XY" ; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Done ; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container ; } }
		public override List<string> AncestorLayouts { get { List<string> lr = new List<string>() ; lr.Add("AJCPPUB") ; return lr ; } }
		public override List<string> ParentElements { get { List<string> lr = new List<string>() ; lr.Add("APPROVAL") ; return lr ; } }
		public override List<string> ChildsLists { get { List<string> lr = new List<string>() ; lr.Add("CHGDESC") ; lr.Add("ACSET") ; lr.Add("ENGSET") ; lr.Add("CMPSET") ; return lr ; } }
		public override List<string> AttributesList { get { List<string> lr = new List<string>() ; lr.Add("") ; return lr ; } }
		#endregion
		#region #----------------| CONSTRUCTORS |----------------#
		/// <summary>
		/// The constructor adds nothing, so construction is entirely the base element's.
		/// </summary>
		public EFFLIST(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
		}
		#endregion
		#region #----------------| PDF MANUAL METHODS |----------------#
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (! InitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			// An ISEMPTY child, or no child nodes at all, counts as empty. In that case the "None"
			// row's bottom is returned directly and the text group is skipped.
			if (((XmlNode)(p_SourceNode.SelectSingleNode("ISEMPTY"))) != null || p_SourceNode.ChildNodes.Count == 0)
			{
				return AddRow(StyleEnum.Default, "None", p_Top, p_Left, p_Width).Bottom ;
			}
			XmlNodeList xn_items ; 
			// Children are handled by kind, not in document order: all ACSETs first, then all
			// ENGSETs, then all CMPSETs. So an ENGSET written before an ACSET still prints after
			// it. Each child gets this element as its parent, and p_Top is passed from one child
			// to the next.
			if ((xn_items = p_SourceNode.SelectNodes("ACSET")) != null) { foreach (XmlNode xn_item in xn_items) { p_Top = new ACSET(xn_item, this).Perform(p_Top, p_Left, p_Width) ; } }
			if ((xn_items = p_SourceNode.SelectNodes("ENGSET")) != null) { foreach (XmlNode xn_item in xn_items) { p_Top = new ENGSET(xn_item, this).Perform(p_Top, p_Left, p_Width) ; } }
			if ((xn_items = p_SourceNode.SelectNodes("CMPSET")) != null) { foreach (XmlNode xn_item in xn_items) { p_Top = new CMPSET(xn_item, this).Perform(p_Top, p_Left, p_Width) ; } }
			p_Top = PerformTextGroup() ;
			return p_Top ;
		}
		#endregion
	}
}
