/*
 * Builds the applicability text for an element in one of two ways. Given an EFFECT XML node, it
 * parses the range from that node. Given no node, it inherits from the parent element's effect,
 * then from the current data unit's current effect, then from its DU-level effect, and finally
 * falls back to a range covering everything. The parsed EFFECTIVITY and the text in p_Text stay on
 * the instance, and Perform lays that text out as a single Applic-styled row.
 */
using System ;
using System.Xml ;
using System.Collections.Generic ;
using TALLEDOR.WRTL ;

namespace MRO.CORE.AJCP
{
	public class EFFECT : AJCP_ELEMENT
	{
		#region #----------------| MANUAL  DATA |----------------#
		/// <summary>
		/// Starts as EFFECTIVITY.ALL, so any construction path that does not overwrite it keeps
		/// ALL.
		/// </summary>
		private EFFECTIVITY m_Effectivity = EFFECTIVITY.ALL ;
		private List<SBEFF> m_SbEffList = new List<SBEFF>();
		private List<COCEFF> m_CocEffList = new List<COCEFF>();
		#endregion
		#region #----------------| MANUAL  PROPERTIES |----------------#
		public override string ProcessedBy { get { return "XY" ; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.InProgress ; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container ; } }
		public override List<string> AncestorLayouts { get { List<string> lr = new List<string>() ; lr.Add("AJCPPUB") ; return lr ; } }
		public override List<string> ParentElements { get { List<string> lr = new List<string>() ; lr.Add("TASKCARD") ; lr.Add("TASKPROC") ; lr.Add("PGBLK") ; lr.Add("PBFMATR") ; lr.Add("PRCLIST1") ; lr.Add("PRCITEM1") ; lr.Add("PRCITEM2") ; lr.Add("PRCITEM3") ; lr.Add("EQUDATA") ; lr.Add("SFTDATA") ; lr.Add("TASK") ; lr.Add("TPREREQ") ; lr.Add("PRETOPIC") ; lr.Add("TOPIC") ; lr.Add("SUBTASK") ; lr.Add("L1ITEM") ; lr.Add("REGULATORY") ; lr.Add("REGULATION") ; lr.Add("TABDAT") ; lr.Add("CBSUBLST") ; lr.Add("CBDATA") ; lr.Add("TABLE") ; lr.Add("ROW") ; lr.Add("GDESC") ; lr.Add("GRPHCREF") ; lr.Add("GRAPHIC") ; lr.Add("SHEET") ; lr.Add("WARNING") ; lr.Add("CAUTION") ; lr.Add("NOTE") ; lr.Add("EINDATA") ; lr.Add("REFINT") ; lr.Add("CHGDESC") ; lr.Add("REASON") ; lr.Add("DESC") ; lr.Add("NOTES") ; lr.Add("INSTR") ; return lr ; } }
		public override List<string> ChildsLists { get { List<string> lr = new List<string>() ; lr.Add("SBEFF") ; lr.Add("COCEFF") ; lr.Add("EFFSB") ; return lr ; } }
		public override List<string> AttributesList { get { List<string> lr = new List<string>() ; lr.Add("") ; return lr ; } }
		public EFFECTIVITY Effectivity { get { return m_Effectivity ; } }
		public List<SBEFF> SbEffList { get { return m_SbEffList ; } }
		public List<COCEFF> CocEffList { get { return m_CocEffList ; } }
		#endregion
		#region #----------------| CONSTRUCTORS |----------------#
		public EFFECT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			// Validity is forced to true here whatever the base constructor decided, including for
			// a null node.
			p_isValid = true ;
			ElementStyleName = StyleEnum.Applic ;
			// With no node, nothing is parsed and the element copies another effect. The chain
			// stops at the first source found, and the method returns before any attribute is
			// read.
			if (i_Node == null)
            {
				if (i_ParentElement != null)
				{
					m_Effectivity = i_ParentElement.ElementEffect.Effectivity ;
					p_Text = i_ParentElement.ElementEffect.Text ;

				}
				else
				{
					if (MRO_CONTEXT.CurrentAJCP_DU != null && MRO_CONTEXT.CurrentAJCP_DU.CurrentEffect != null)
					{
						m_Effectivity = MRO_CONTEXT.CurrentAJCP_DU.CurrentEffect.Effectivity;
						p_Text = MRO_CONTEXT.CurrentAJCP_DU.CurrentEffect.Text;

					}
					else if (MRO_CONTEXT.CurrentAJCP_DU != null && MRO_CONTEXT.CurrentAJCP_DU.DUEffect != null)
					{
						m_Effectivity = MRO_CONTEXT.CurrentAJCP_DU.DUEffect.Effectivity;
						p_Text = MRO_CONTEXT.CurrentAJCP_DU.DUEffect.Text;

					}
					else
					{
						m_Effectivity = EFFECTIVITY.ALL;
						p_Text = m_Effectivity.Description(MRO_CONTEXT.CurrentEffectivityLength.ToString());
					}
				}
				
				return ;
			}
			p_SourceNode = i_Node ;
            {
				// The EFFRG attribute value is parsed into the range object that the text logic
				// below inspects.
				m_Effectivity = new EFFECTIVITY(GetAttributeValue("EFFRG")) ;
			}
		
			// EFFTEXT takes precedence over the range: its value is appended to the existing
			// p_Text after "** ON A/C ". For example, EFFTEXT "X" adds "** ON A/C X".
			if (((XmlNode)p_SourceNode.Attributes["EFFTEXT"]) != null)
			{
				p_Text = p_Text + "** ON A/C " + ((XmlNode)p_SourceNode.Attributes["EFFTEXT"]).Value ;
			}
			else
			{
				// A range whose raw text contains "001999", "00019999" or "ALL" leaves p_Text as
				// it was. Any other range gets its description, formatted with the current
				// effectivity length.
				if(!m_Effectivity.RawRange.Contains("001999") && !m_Effectivity.RawRange.Contains("00019999") && !m_Effectivity.RawRange.Contains("ALL"))
					p_Text = m_Effectivity.Description(MRO_CONTEXT.CurrentEffectivityLength.ToString()) ;
			}
		}
		public EFFECT(string i_EffRange) : base(null, null)
		{
			p_isValid = true ;
			ElementStyleName = StyleEnum.Applic ;
			m_Effectivity = new EFFECTIVITY(i_EffRange) ;
			// Unlike the node constructor, this one always writes the description, even for a
			// range containing ALL.
			p_Text = m_Effectivity.Description(MRO_CONTEXT.CurrentEffectivityLength.ToString()) ;
		}
		#endregion
		#region #----------------| PDF MANUAL METHODS |----------------#
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// The effect flag is cleared before InitDisplay runs, so setup for this element
			// happens with the flag off.
			p_EffectEnabled = false ;
			if (! InitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			ROW_Text ln_Row = CreateRow(ElementStyleName, p_Text, p_Top, p_Left, p_Width) ;
			// p_Top moves to the row's bottom before ManageRevCocMark and AddRow run, and that
			// bottom is the value returned.
			p_Top = ln_Row.Bottom ;
			ManageRevCocMark() ;
			AddRow(ln_Row);
			return p_Top ;
		}
		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			if (! PDFInitDisplay(i_Top, i_Left, i_Width)) { return i_Top ; }
			return base.PDFPerform(i_Top, i_Left, i_Width) ;
		}
		#endregion
	}
}
