using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Task-type text element. It may appear under MAINHEAD or CCHEAD in an AJCPPUB layout and
    /// holds text only. It draws through both the screen path and the PDF path.
    /// </summary>
    public class TASKTYPE : AJCP_ELEMENT
    {
	    #region "Dialog Definition"

        /// <returns>The description of the amto-processing-unit process designed to treat this element.</returns>
        public override string ProcessedBy { get { return ""; } }

	    /// <returns>The current development status of the code used by the amto-processing-unit for this element.</returns>
	    public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown; } }

        /// <returns>The xml-content-specification used for this element.</returns>
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }

	    public override List<string> AncestorLayouts { get { List<string> ret = new List<string>(); ret.Add("AJCPPUB"); return ret; } }
	    public override List<string> ParentElements { get { List<string> ret = new List<string>(); ret.Add("MAINHEAD"); ret.Add("CCHEAD"); return ret; } }
        public override List<string> ChildsLists { get { List<string> ret = new List<string>(); ret.Add("#PCDATA"); return ret; } }
        public override List<string> AttributesList { get { List<string> ret = new List<string>(); ret.Add(""); return ret; } }
        #endregion

        public TASKTYPE(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            // An invalid node stops here, so nothing further is set up for it.
            if (!p_isValid)
            {
                return;
            }
        }

        #region "Perform"

        /// <summary>The reading, interpretation and execution of XML instructions and AJCPDIRMPlegend commands that need the display to happen.</summary>
        /// <param name="i_Top">The vertical coordinate of the starting position</param>
        /// <param name="i_Left">The horizontal coordinate of the starting position</param>
        /// <param name="i_Width">The horizontal dimension allocated</param>
        /// <returns>The next vertical position to process after this element</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // A failed InitDisplay returns i_Top unchanged, so the element takes no vertical space
            // on screen.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.Perform(i_Top, i_Left, i_Width);
        }
        #endregion

        #region "PDFPerform"

        /// <summary>The reading, interpretation and execution of XML instructions and AJCPDIRMPlegend commands that need the display to happen.</summary>
        /// <param name="i_Top">The vertical coordinate of the starting position</param>
        /// <param name="i_Left">The horizontal coordinate of the starting position</param>
        /// <param name="i_Width">The horizontal dimension allocated</param>
        /// <returns>The next vertical position to process after this element</returns>
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            // The PDF path has its own init gate. A failed PDFInitDisplay returns i_Top unchanged,
            // independent of the screen path.
            if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
        #endregion

    }
}
