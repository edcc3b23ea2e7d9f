/*
 * Declares TASKLOC, a text-only leaf whose only parent is MPDITEM. It accepts character data only
 * and declares no attributes. Both rendering paths return the given top unchanged when their init
 * step fails and otherwise hand the layout to the base class.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	public class TASKLOC : AJCP_ELEMENT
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
			// TextOnly mode goes with the "#PCDATA"-only child list declared below.
			get { return ItemXmlModeEnum.TextOnly; }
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

				// MPDITEM is the only parent; SUPLDATA and TASKDESC declare the same one.
				lReturnedValue.Add("MPDITEM");
				return lReturnedValue;
			}
		}

		public override List<string> ChildsLists
		{
			get 
			{
				List<string> lreturnedValue = new List<string>();

				// Character data only; no child elements are accepted.
				lreturnedValue.Add("#PCDATA");
				return lreturnedValue;
			}
		}

		public override List<string> AttributesList
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				lReturnedValue.Add("");
				return lReturnedValue;
			}
		}
		#endregion

		#region CONSTRUCTORS

		public TASKLOC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
			: base(i_Node,i_ParentElement)
		{
			bool b = p_isValid;
		}

		#endregion

		#region PUBLIC METHODS

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// If InitDisplay fails, nothing is drawn and the caller's top does not move.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.Perform(i_Top, i_Left, i_Width);
		}

		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// This is the PDF counterpart, gated by PDFInitDisplay.
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}

		#endregion
	}
}
