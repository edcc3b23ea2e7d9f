/*
 * Declares TASKCARD, whose parent list holds only an empty entry. It accepts heading elements
 * (MAINHEAD, CCHEAD), a TCBODY and revision markers as children. TCBODY is the parent name that
 * both TASK and TASKPROC accept. Drawing adds nothing beyond the usual init gate on each path
 * before the base class takes over.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	public class TASKCARD : AJCP_ELEMENT
	{
		#region PROPERTIES

		public override string ProcessedBy
		{
			get { return "";}
		}

		public override DevStatusEnum DevStatus
		{
			get { return DevStatusEnum.Unknown; }
		}

		public override ItemXmlModeEnum DtdXmlMode
		{
			get { return ItemXmlModeEnum.Container; }
		}

		public override List<string> AncestorLayouts
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				lReturnedValue.Add("AJCPPUB");
				return lReturnedValue;
			}
		}

		public override List<string> ParentElements
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				// A single empty entry means no parent element is declared for TASKCARD. This is
				// the same convention used for empty attribute lists.
				lReturnedValue.Add("");
				return lReturnedValue;
			}
		}

		public override List<string> ChildsLists
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				lReturnedValue.Add("EFFECT");
				lReturnedValue.Add("CHGDESC");
				lReturnedValue.Add("MAINHEAD");
				lReturnedValue.Add("CCHEAD");
				// TCBODY is the child through which TASK and TASKPROC, both of which list TCBODY
				// as a parent, can appear inside a card.
				lReturnedValue.Add("TCBODY");
				lReturnedValue.Add("GRAPHIC");
				lReturnedValue.Add("DELETED");
				lReturnedValue.Add("REVST");
				lReturnedValue.Add("REVEND");
				lReturnedValue.Add("COCST");
				lReturnedValue.Add("COCEND");
				lReturnedValue.Add("HOTLINK");
				return lReturnedValue;
			}
		}

		public override List<string> AttributesList
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				// CARDNBR and MPROG are the only entries with the Y suffix, both here and in the
				// other attribute lists in this group.
				lReturnedValue.Add("CARDNBR*Y");
				lReturnedValue.Add("ETOPSIND*N");
				lReturnedValue.Add("MPROG*Y");
				lReturnedValue.Add("AWNID*N");
				lReturnedValue.Add("MANREVDATE*N");
				lReturnedValue.Add("MANUAL*N");
				lReturnedValue.Add("KEY*N");
				lReturnedValue.Add("REVDATE*N");
				lReturnedValue.Add("POSKEY*N");
				lReturnedValue.Add("CUSS*N");
				lReturnedValue.Add("VARNBRS*N");
				lReturnedValue.Add("CONFNBRS*N");
				lReturnedValue.Add("ALUNQIS*N");
				lReturnedValue.Add("AIL-REVDATE*N");
				lReturnedValue.Add("AIL-AUTHOR*N");
				lReturnedValue.Add("AIL-REASON*N");
				lReturnedValue.Add("AIL-COMMENT*N");
				lReturnedValue.Add("REWORK-COMMENT*N");
				return lReturnedValue;
			}
		}
		#endregion

		#region CONSTRUCTORS

		public TASKCARD(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
			: base(i_Node,i_ParentElement)
		{
			bool b = p_isValid;
		}

		#endregion

		#region PUBLIC METHODS

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// A refused InitDisplay returns i_Top as is, so a card that is not drawn uses no
			// vertical space.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.Perform(i_Top, i_Left, i_Width);
		}

		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// The PDF path is gated by PDFInitDisplay in the same way.
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}

		#endregion
	}
}
