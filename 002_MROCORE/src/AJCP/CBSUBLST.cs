/*
 * Declares CBSUBLST, the container between CBLST and CBDATA, which may also hold EFFECT, EIN,
 * EINMFR and EQUNAME. Screen and PDF layout both go to the AJCP_ELEMENT base after the display
 * checks.
 */
using System.Collections.Generic;
using System.Xml;
using Android.App;
using Android.Content;
using Android.OS;

namespace MRO.CORE.AJCP
{
	public class CBSUBLST : AJCP_ELEMENT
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
				S.Add("CBLST");
				return S;
			}
		}
		/// <summary>
		/// Of these five names, CBDATA is the one whose own class lists CBSUBLST as its parent.
		/// </summary>
		public override List<string> ChildsLists
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("EFFECT");
				S.Add("EIN");
				S.Add("EINMFR");
				S.Add("EQUNAME");
				S.Add("CBDATA");
				return S;
			}
		}
		public override List<string> AttributesList
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("");
				return S;
			}
		}
	
		public CBSUBLST(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			if (!p_isValid)
				return;
		}

		/// <summary>
		/// When InitDisplay returns false, i_Top is returned unchanged, so no height is used and
		/// the base is not called.
		/// </summary>
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			return base.Perform(i_Top, i_Left, i_Width);
		}
		/// <summary>
		/// Same early return for PDF output.
		/// </summary>
		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}
	}
}
