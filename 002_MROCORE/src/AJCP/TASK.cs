/*
 * Declares the TASK element for the AJCPPUB layout. It may sit under TCBODY, PGBLK or AJCPCONTEXT
 * and accepts a broad mix of children: titles, references, warnings, procedure blocks, subtasks,
 * tables, graphics and revision markers. Its attribute list is the longest in this group. The
 * class adds no state; each path checks its own init step, returns the given top if refused, and
 * otherwise lets the base class lay out the task.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	public class TASK : AJCP_ELEMENT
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

				// These are the three element names under which a TASK is accepted. TASKPROC, in
				// turn, lists TASK as one of its parents.
				lReturnedValue.Add("TCBODY");
				lReturnedValue.Add("PGBLK");
				lReturnedValue.Add("AJCPCONTEXT");
				return lReturnedValue;
			}
		}

		public override List<string> ChildsLists
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				// The permitted children include TASKPROC, SUBTASK, TABLE and TABDAT, which are
				// declared in their own classes.
				lReturnedValue.Add("EFFECT");
				lReturnedValue.Add("CHGDESC");
				lReturnedValue.Add("TITLE");
				lReturnedValue.Add("REFBLOCK");
				lReturnedValue.Add("GRPHCREF");
				lReturnedValue.Add("REFEXT");
				lReturnedValue.Add("REFINT");
				lReturnedValue.Add("NPA");
				lReturnedValue.Add("REGULATORY");
				lReturnedValue.Add("WARNING");
				lReturnedValue.Add("CAUTION");
				lReturnedValue.Add("NOTE");
				lReturnedValue.Add("ASSODATA");
				lReturnedValue.Add("TFMATR");
				lReturnedValue.Add("TOPIC");
				lReturnedValue.Add("TASKPROC");
				lReturnedValue.Add("FEC");
				lReturnedValue.Add("SUBTASK");
				lReturnedValue.Add("TABLE");
				lReturnedValue.Add("TABDAT");
				lReturnedValue.Add("GRAPHIC");
				lReturnedValue.Add("DELETED");
				lReturnedValue.Add("REVST");
				// REVST/REVEND and COCST/COCEND are accepted as separate child names, listed one
				// after another as start/end pairs.
				lReturnedValue.Add("REVEND");
				lReturnedValue.Add("COCST");
				lReturnedValue.Add("COCEND");
				lReturnedValue.Add("DOCUNIT");
				lReturnedValue.Add("HOTLINK");
				lReturnedValue.Add("COMMENT");
				return lReturnedValue;
			}
		}

		public override List<string> AttributesList
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				// Each entry is an attribute name followed by "*" and a letter. Every entry on
				// TASK uses N, while TASKCARD marks CARDNBR and MPROG with Y.
				lReturnedValue.Add("CHAPPREF*N");
				lReturnedValue.Add("CHAPNBR*N");
				lReturnedValue.Add("SECTNBR*N");
				lReturnedValue.Add("SUBJNBR*N");
				lReturnedValue.Add("FUNC*N");
				lReturnedValue.Add("SEQ*N");
				lReturnedValue.Add("CONFLTR*N");
				lReturnedValue.Add("VARNBR*N");
				lReturnedValue.Add("ALUNQI*N");
				lReturnedValue.Add("PGBLKNBR*N");
				lReturnedValue.Add("CONFNBR*N");
				lReturnedValue.Add("ID*N");
				lReturnedValue.Add("AWNID*N");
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
				lReturnedValue.Add("MOTORTYPE*N");
				lReturnedValue.Add("MANREVDATE*N");
				lReturnedValue.Add("MANREVISION*N");
				lReturnedValue.Add("AREVDATE*N");
				lReturnedValue.Add("MANUAL*N");
				lReturnedValue.Add("INSP*N");
				lReturnedValue.Add("FUNCLBL*N");
				lReturnedValue.Add("MECH*N");
				lReturnedValue.Add("BREAKNBR*N");
				lReturnedValue.Add("CONFGTXT*N");
				lReturnedValue.Add("TLKEY*N");
				return lReturnedValue;
			}
		}
		#endregion

		#region CONSTRUCTORS

		public TASK(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
			: base(i_Node,i_ParentElement)
		{
			bool b = p_isValid;
		}

		#endregion

		#region PUBLIC METHODS
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// If InitDisplay fails, the task is not drawn and i_Top is returned unchanged.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.Perform(i_Top, i_Left, i_Width);
		}

		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// This is the PDF path, gated by PDFInitDisplay in the same way before the base class
			// does the layout.
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}

		#endregion
	}
}
