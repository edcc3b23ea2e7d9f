/*
 * Declares CCHEAD, a container whose only listed parent is TASKCARD and whose ten listed children
 * run from SKILL and WORKAREA to ZONE and ACDATA. It defers layout to the AJCP_ELEMENT base.
 */
using System.Collections.Generic;
using System.Xml;
using Android.App;
using Android.Content;
using Android.OS;

namespace MRO.CORE.AJCP
{
	public class CCHEAD : AJCP_ELEMENT
	{
		public override string ProcessedBy { get { return ""; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
		public override List<string> AncestorLayouts
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("AJCPPUB");
				return S;
			}
		}
		public override List<string> ParentElements
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("TASKCARD");
				return S;
			}
		}
		public override List<string> ChildsLists
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("SKILL");
				S.Add("WORKAREA");
				S.Add("RELTASK");
				S.Add("SPECNOTE");
				S.Add("TASKTYPE");
				S.Add("TITLE");
				S.Add("APAPDATA");
				S.Add("ENAPDATA");
				S.Add("ZONE");
				S.Add("ACDATA");
				return S;
			}
		}
		/// <summary>
		/// One empty-string entry rather than an empty list, so checks on Count see 1.
		/// </summary>
		public override List<string> AttributesList
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("");
				return S;
			}
		}
	
		public CCHEAD(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			if (!p_isValid)
				return;
		}

		/// <summary>
		/// When InitDisplay returns false, i_Top is returned as is and the base layout is skipped.
		/// The value returned is the top for the next element.
		/// </summary>
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			return base.Perform(i_Top, i_Left, i_Width);
		}
		/// <summary>
		/// The PDF path mirrors this with PDFInitDisplay.
		/// </summary>
		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}
	}
}
