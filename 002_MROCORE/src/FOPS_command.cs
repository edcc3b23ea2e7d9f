/*
 * Lays out a command inside an action by drawing each child element in source order with a style
 * chosen by the caller. The style reaches the children through the shared Dynamic slot of the
 * styles table, which Perform overwrites before the loop. The overload taking a FOPS_Style stores
 * the style first and then runs the standard Perform.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_command : FOPS_ELEMENT
    {
        private bool m_Ecam = false;
        /// <summary>
        /// This style is used when Perform is called without the overload; it is built from the
        /// Default style.
        /// </summary>
        private FOPS_Style m_Style = new FOPS_Style(FOPS_StylesManager.Styles[FOPS_StyleEnum.Default]);

        // Constructor
        public FOPS_command(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
                return;
            p_ProcessedBy = "CT";
            p_isReady = true;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "functionrecoveryproc", "normalproc", "cdlitem", "abnormalproc", "emergencyproc", "summaryitem", "procsynthesis", "opsproc", "malfunctionassessment" };
            p_ParentElements = new List<string> { "action", "complementary_actions" };
            p_ChildsList = new List<string> { "unlist", "para", "graphref", "numlist", "note", "table", "warning", "launcher", "caution", "equal" };
        }
        // Methods
        public int Perform(int i_Top, int i_Left, int i_Width, FOPS_Style i_Style, bool i_Ecam)
        {
            m_Ecam = i_Ecam;
            m_Style = i_Style;
            return Perform(i_Top, i_Left, i_Width);
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            FOPS_StylesManager.Styles[FOPS_StyleEnum.Dynamic] = m_Style;
            foreach (XmlNode Node in p_SourceNode.ChildNodes)
                p_Top = GetElementFromNode(Node).Perform(p_Top, p_Left, p_Width, FOPS_StyleEnum.Dynamic);
            return p_Top;
        }
    }
}
