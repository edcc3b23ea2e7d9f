using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Manage eoAdditionalInfo S1000D element
    /// </summary>
    public class S1000D_eoAdditionalInfo : S1000D_ELEMENT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">Where the element acts as a node, contained in the S1000D DM</param>
        /// <param name="i_DMContext">Which S1000D DM is being parsed</param>
        /// <param name="i_ParentApplicability">(nullable) applicability of parent element(s) or any others to consider</param>
        public S1000D_eoAdditionalInfo(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability) 
        {
        }

        /// <summary>
        /// Method to perform the report building
        /// </summary>
        /// <param name="i_Top">Where it begins on the IETD</param>
        /// <param name="i_Left">Where it begins on the IETD</param>
        /// <param name="i_Width">Where it begins on the IETD</param>
        /// <returns>The Top line after all this is written</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When the base display setup refuses this element, nothing is written and the
            // caller's top is handed back unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // The introductory paragraph is written only when no noInfo child exists, so the extra
            // SpaceAfter gap is skipped along with it.
            if (p_SourceNode.SelectSingleNode("noInfo") == null)
            {
                p_Top = new S1000D_Para(p_SourceNode.SelectSingleNode("para"), p_DMContext, p_Applicability, 3, S1000D_StyleEnum.Default).Perform(p_Top, p_Left, p_Width);
                p_Top += S1000D_StylesManager.SpaceAfter;
            }

            // Topics are written after the paragraph, in document order, each one starting at the
            // bottom of the previous one.
            foreach (XmlNode aNode in p_SourceNode.SelectNodes("eoTopic"))
                p_Top = new S1000D_eoTopic(aNode, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);

            return p_Top;
        }
    }
}
