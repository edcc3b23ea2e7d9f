/*
 * Draws a procedure's extended title by letting the base Perform draw each child in turn, one
 * below the other. With no Text of its own, it goes through the base Perform's children path.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Extended title of a procedure: its title, subtitles and ECAM system lines, one below the
    /// other.
    /// </summary>
    public class FOPS_xtitle : FOPS_ELEMENT
    {
        public FOPS_xtitle(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid) return;
            p_RefLayout = "TRANSVERSE";
            // CONTAINER mode and empty Text send base Perform to the children loop. Blank text
            // between children adds no row, and a title child drawn with the Default style takes
            // the level 1 title style, followed by its spacing.
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "normalproc", "abnormalproc", "emergencyproc", "malfunctionassessment" };
            p_ChildsList = new List<string> { "title", "subtitle", "ecamsystem" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
