/*
 * Declares TASKPROC, the procedure block accepted under TCBODY or TASK. TASK lists it among its
 * children. It may contain titles, references, subtasks, paragraphs, lists, both table forms,
 * warnings and graphics, and it declares a single ALT attribute. There is no state of its own.
 * Each rendering path checks its init step, returns the given top if refused, and otherwise lets
 * the base class lay out the contents.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	public class TASKPROC : AJCP_ELEMENT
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

				// TCBODY and TASK are the two accepted parents, so a procedure can sit directly in
				// a card body or inside a task.
				lReturnedValue.Add("TCBODY");
				lReturnedValue.Add("TASK");
				return lReturnedValue;
			}
		}

		public override List<string> ChildsLists
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				lReturnedValue.Add("TITLE");
				lReturnedValue.Add("REFBLOCK");
				lReturnedValue.Add("GRPHCREF");
				lReturnedValue.Add("REFEXT");
				lReturnedValue.Add("REFINT");
				lReturnedValue.Add("FEC");
				lReturnedValue.Add("SUBTASK");
				lReturnedValue.Add("PARA");
				// TABDAT and TABLE both name TASKPROC among their parents, matching these two
				// entries.
				lReturnedValue.Add("TABDAT");
				lReturnedValue.Add("TABLE");
				lReturnedValue.Add("UNLIST");
				lReturnedValue.Add("NUMLIST");
				lReturnedValue.Add("WARNING");
				lReturnedValue.Add("CAUTION");
				lReturnedValue.Add("NOTE");
				lReturnedValue.Add("LIST1");
				lReturnedValue.Add("GRAPHIC");
				lReturnedValue.Add("ADDRESS");
				lReturnedValue.Add("EFFECT");
				return lReturnedValue;
			}
		}

		public override List<string> AttributesList
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				// ALT is the only attribute declared here, and it carries the N suffix.
				lReturnedValue.Add("ALT*N");
				return lReturnedValue;
			}
		}
		#endregion

		#region CONSTRUCTORS

		public TASKPROC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
			: base(i_Node,i_ParentElement)
		{
			bool b = p_isValid;
		}

		#endregion

		#region PUBLIC METHODS

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// A false InitDisplay returns i_Top unchanged, so a procedure that is not drawn takes
			// no vertical space.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.Perform(i_Top, i_Left, i_Width);
		}

		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// The PDF path repeats the gate with PDFInitDisplay before base.PDFPerform.
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}

		#endregion
	}
}
