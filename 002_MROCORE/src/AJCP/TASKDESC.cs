/*
 * Declares TASKDESC, a container whose only parent is MPDITEM. That is the same parent SUPLDATA
 * and TASKLOC declare. It accepts paragraphs, lists, tables, warnings, graphics and an ADDRESS. It
 * declares no attributes and keeps no state. Both drawing paths check their init step, return the
 * given top if refused, and otherwise delegate to the base class.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	public class TASKDESC : AJCP_ELEMENT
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

				// MPDITEM is the only permitted parent.
				lReturnedValue.Add("MPDITEM");
				return lReturnedValue;
			}
		}

		public override List<string> ChildsLists
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				lReturnedValue.Add("PARA");
				// Both table forms, TABDAT and TABLE, are accepted here. Each of them lists
				// TASKDESC among its own parents.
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
				lReturnedValue.Add("ITEM");
				return lReturnedValue;
			}
		}

		public override List<string> AttributesList
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				// The single empty entry means no attributes are declared.
				lReturnedValue.Add("");
				return lReturnedValue;
			}
		}
		#endregion

		#region CONSTRUCTORS

		public TASKDESC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
			: base(i_Node,i_ParentElement)
		{
			bool b = p_isValid;
		}

		#endregion

		#region PUBLIC METHODS

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// When InitDisplay fails, nothing is drawn and i_Top is returned, leaving the caller's
			// layout position unchanged.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.Perform(i_Top, i_Left, i_Width);
		}

		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// The PDF output follows the same gate through PDFInitDisplay before base.PDFPerform.
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}

		#endregion
	}
}
