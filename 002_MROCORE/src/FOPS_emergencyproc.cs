/*
 * Maps an emergencyproc XML node to an element that, when valid, uses the emergencyproc layout in
 * CONTAINER mode and takes xtitle, procdesc, procbody and annunciation children. Perform checks
 * InitDisplay before handing off to the base rendering.
 */
using System.Collections.Generic;
using System.Xml;
using PELTAFEN.CORE;

namespace MRO.CORE
{
    public class FOPS_emergencyproc : FOPS_ELEMENT
    {
        #region CONSTRUCTORS
        public FOPS_emergencyproc(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // An invalid node returns here, before any layout or tree setting is assigned.
            if (!p_isValid)
                return;

            // --- LAYOUT
            p_RefLayout = "emergencyproc";
            p_XmlMode = "CONTAINER";
            
            // -- TREE
            p_ParentLayouts = new List<string> { "emergencyproc" };
            p_ParentElements = new List<string> { "emergencyproc" };
            p_ChildsList = new List<string> { "xtitle", "procdesc", "procbody", "annunciation" };
        }
        #endregion

        #region METHODS
        /// <summary>
        /// If InitDisplay fails, i_Top comes back unchanged, so the caller's vertical position does
        /// not move; otherwise the base result is returned.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // check existing
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // go farther ...
            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
        #endregion
    }
}
