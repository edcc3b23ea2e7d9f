/*
 * Declares the MPDITEM child AWLIMIT as a text-only element and leaves all of its layout, on
 * screen and in PDF, to the AJCP_ELEMENT base.
 */
using System.Collections.Generic;
using System.Xml;
using Android.App;
using Android.Content;
using Android.OS;

namespace MRO.CORE.AJCP
{
	public class AWLIMIT: AJCP_ELEMENT
	{
		public override string ProcessedBy { get { return ""; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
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
				S.Add("MPDITEM");
				return S;
			}
		}
		public override List<string> ChildsLists
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("#PCDATA");
				return S;
			}
		}
		/// <summary>
		/// Holds a single empty string, so the list is never empty.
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
	
		public AWLIMIT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			if (!p_isValid)
				return;
		}

		/// <summary>
		/// When InitDisplay returns false, i_Top is returned unchanged, so the element takes no
		/// vertical space and the caller's next element starts where this one would have.
		/// </summary>
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			return base.Perform(i_Top, i_Left, i_Width);
		}
		/// <summary>
		/// PDF output follows the same pattern through PDFInitDisplay and base.PDFPerform.
		/// </summary>
		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}
	}
}
