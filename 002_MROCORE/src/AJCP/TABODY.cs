/*
 * Declares TABODY, the body part of a TABGROUP, which is its only allowed parent. It may contain
 * ROW and SUBTASK elements. It keeps no state of its own. Screen and PDF drawing each return the
 * given top untouched when their init step fails; otherwise they delegate to the base class.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	public class TABODY : AJCP_ELEMENT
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

				lReturnedValue.Add("TABGROUP");
				return lReturnedValue;
			}
		}

		public override List<string> ChildsLists
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				// SUBTASK is accepted here alongside ROW, so body content is not limited to table
				// rows.
				lReturnedValue.Add("SUBTASK");
				lReturnedValue.Add("ROW");
				return lReturnedValue;
			}
		}

		public override List<string> AttributesList
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				// A single empty entry marks that no attributes are declared for TABODY.
				lReturnedValue.Add("");
				return lReturnedValue;
			}
		}
		#endregion

		#region CONSTRUCTORS

		public TABODY(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
			: base(i_Node,i_ParentElement)
		{
			bool b = p_isValid;
		}

		#endregion

		#region PUBLIC METHODS

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// A false InitDisplay leaves the caller's top where it was, and nothing of the body is
			// drawn.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.Perform(i_Top, i_Left, i_Width);
		}

		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// This is the same gate as Perform, but for the PDF path, using PDFInitDisplay.
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}


		#endregion
	}
}
