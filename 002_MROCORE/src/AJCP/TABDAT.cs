/*
 * Declares the TABDAT container for the AJCPPUB layout. It may sit under a long list of note,
 * task, list-item and warning elements. Its children include TABGROUP, the element that TABGROUP
 * in turn names as its only parent. TABDAT also appears among its own parents and children, so one
 * TABDAT may hold another. There is no extra state: construction and drawing go through the base
 * class after the usual init gate on each path.
 */
using System.Collections.Generic;
using System.Xml;
using MRO.CORE;

namespace MRO.CORE.AJCP
{
	public class TABDAT : AJCP_ELEMENT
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

				lReturnedValue.Add("SPECNOTE");
				lReturnedValue.Add("INTNOTE");
				lReturnedValue.Add("APAPNOTE");
				lReturnedValue.Add("EAPPNOTE");
				lReturnedValue.Add("ACPANOTE");
				lReturnedValue.Add("TASKPROC");
				lReturnedValue.Add("TASKDESC");
				lReturnedValue.Add("TASK");
				lReturnedValue.Add("TPREREQ");
				lReturnedValue.Add("SUBTASK");
				lReturnedValue.Add("L1ITEM");
				lReturnedValue.Add("L2ITEM");
				lReturnedValue.Add("L3ITEM");
				lReturnedValue.Add("L4ITEM");
				lReturnedValue.Add("L5ITEM");
				lReturnedValue.Add("L6ITEM");
				lReturnedValue.Add("L7ITEM");
				// Listing TABDAT as a parent of itself is what allows TABDAT blocks to nest. The
				// same name also appears in ChildsLists below.
				lReturnedValue.Add("TABDAT");
				lReturnedValue.Add("ACTION");
				lReturnedValue.Add("RESULT");
				lReturnedValue.Add("EFFXREF");
				lReturnedValue.Add("FTNOTE");
				lReturnedValue.Add("GDESC");
				lReturnedValue.Add("WARNING");
				lReturnedValue.Add("CAUTION");
				lReturnedValue.Add("NOTE");
				lReturnedValue.Add("RSNHGLT");
				lReturnedValue.Add("RSNCNT");
				lReturnedValue.Add("DESCHGLT");
				lReturnedValue.Add("DESCCNT");
				lReturnedValue.Add("NOTES");
				lReturnedValue.Add("REVDATA");				
				lReturnedValue.Add("MATLIST");
				lReturnedValue.Add("SPTLIST");
				lReturnedValue.Add("INSTSECT");
				lReturnedValue.Add("INSTCNT");
				return lReturnedValue;
			}
		}

		/// <summary>
		/// These are the element names accepted directly under a TABDAT. TABGROUP holds the column
		/// specs and the table head, body and foot, while TITLE and FTNOTE belong to the TABDAT
		/// itself.
		/// </summary>
		public override List<string> ChildsLists
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				lReturnedValue.Add("EFFECT");
				lReturnedValue.Add("TITLE");
				lReturnedValue.Add("TABGROUP");
				lReturnedValue.Add("FTNOTE");
				lReturnedValue.Add("GRAPHIC");
				lReturnedValue.Add("DELETED");
				lReturnedValue.Add("CHGDESC");
				lReturnedValue.Add("TABDAT");
				return lReturnedValue;
			}
		}

		public override List<string> AttributesList
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				// The single empty string is the convention in these classes for "no attributes
				// declared".
				lReturnedValue.Add("");
				return lReturnedValue;
			}
		}

		#endregion

		#region CONSTRUCTORS

		public TABDAT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
			: base(i_Node,i_ParentElement)
		{
			bool b = p_isValid;
		}

		#endregion

		#region PUBLIC METHODS

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// A refused init returns i_Top unchanged, so a TABDAT that is not drawn takes up no
			// vertical space.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.Perform(i_Top, i_Left, i_Width);
		}

		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// The PDF path mirrors the screen path: it is gated by PDFInitDisplay and then handed
			// to base.PDFPerform.
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}

		#endregion
	}
}
