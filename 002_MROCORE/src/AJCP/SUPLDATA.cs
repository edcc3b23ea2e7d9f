/*
 * Describes the SUPLDATA element kind to the layout engine. Fixed property lists name the layout
 * it belongs to, the element that may contain it, and the children and attributes it accepts.
 * Parsing and the validity check are left to the base constructor. Both rendering paths first run
 * their own init step. If that step refuses, they return the incoming top unchanged; otherwise the
 * base class does the whole layout.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	public class SUPLDATA : AJCP_ELEMENT
	{
		
		public override string ProcessedBy
		{
			get { return ""; }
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

				lReturnedValue.Add("MPDITEM");
				return lReturnedValue;
			}
		}

		public override List<string> ChildsLists
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				lReturnedValue.Add("MANHOURS");
				lReturnedValue.Add("NBRPEOPL");
				lReturnedValue.Add("ELAPTIME");
				lReturnedValue.Add("TCMANHOURS");
				lReturnedValue.Add("TCNBRPEOPL");
				lReturnedValue.Add("TCELAPTIME");
				lReturnedValue.Add("TASKCTGY");
				lReturnedValue.Add("FEFTCTGY");
				return lReturnedValue;
			}
		}

		public override List<string> AttributesList
		{
			get 
			{
				List<string> lReturnedValue = new List<string>();

				// A single empty entry stands for no declared attributes. Each getter builds a new
				// list on every read, so a caller that edits the result does not affect later
				// reads.
				lReturnedValue.Add("");
				return lReturnedValue;
			}
		}




		public SUPLDATA(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
			: base(i_Node,i_ParentElement)
		{
			bool b = p_isValid;
		}

		#region PUBLIC METHODS

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// When InitDisplay fails, nothing is drawn and i_Top is returned as is, so the
			// caller's vertical position does not move.
			if (!InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.Perform(i_Top, i_Left, i_Width);
		}

		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			// This is the PDF counterpart of Perform and follows the same gate, using
			// PDFInitDisplay instead of InitDisplay.
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}

		#endregion
	}
}
