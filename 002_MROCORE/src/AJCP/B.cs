/*
 * Keeps the text content of a B node under PARA and can return that text wrapped in the Bold
 * style; layout itself is left to the AJCP_ELEMENT base once the display checks pass.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
	public class B : AJCP_ELEMENT
	{
		public override string ProcessedBy { get { return "Tvance"; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.InProgress; } }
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
				S.Add("PARA");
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
		public override List<string> AttributesList
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("");
				return S;
			}
		}
		
		/// <summary>
		/// p_Text is filled only for a valid node; when the base marks the node invalid, the
		/// constructor returns before reading its inner text.
		/// </summary>
		public B(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			if (!p_isValid)
				return;

			p_Text = GetInnerText(p_SourceNode);
		}
        /// <summary>
        /// Builds a new Style from the Bold entry of StylesManager.Styles and sets its BackColor
        /// from this element's ElementStyle; the assignment lands on the new object, not on the
        /// shared Styles entry.
        /// </summary>
        public string CreateEmphasis()
        {
            return StylesManager.SetStyleForText(new Style(StylesManager.Styles[StyleEnum.Bold]) { BackColor = ElementStyle.BackColor }, p_Text);
        }

		/// <summary>
		/// Returns i_Top unchanged when InitDisplay returns false.
		/// </summary>
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			return base.Perform(i_Top, i_Left, i_Width);
		}
		public override int PDFPerform(int i_Top, int i_Left, int i_Width)
		{
			if (!PDFInitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			return base.PDFPerform(i_Top, i_Left, i_Width);
		}
	}
}
