/*
 * Declares TABGROUP, the layer between a TABDAT and its table parts: column specs, span specs,
 * head, foot and body. TABDAT is its only permitted parent. Both Perform and PDFPerform skip
 * drawing and return the given top when their init step fails; otherwise they defer entirely to
 * the base class.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	public class TABGROUP : AJCP_ELEMENT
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

				// Only a TABDAT may contain a TABGROUP. In turn, TABODY names TABGROUP as its only
				// parent.
				lReturnedValue.Add("TABDAT");
				return lReturnedValue;
			}
		}

		public override List<string> ChildsLists
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				// These are the permitted children. TABODY, listed here, is the body element
				// declared in its own class.
				lReturnedValue.Add("COLSPEC");
				lReturnedValue.Add("SPANSPEC");
				lReturnedValue.Add("THEAD");
				lReturnedValue.Add("TFOOT");
				lReturnedValue.Add("TABODY");
				return lReturnedValue;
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

		public TABGROUP(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
			: base(i_Node,i_ParentElement)
		{
			bool b = p_isValid;
		}

		#endregion

		#region PUBLIC METHODS

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// If InitDisplay fails, i_Top is returned as is and no rows are added.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.Perform(i_Top, i_Left, i_Width);
		}

		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}

		#endregion
	}
}
