/*
 * Represents the qualifiers container under a requirement, whose children are qualifier elements.
 * Like qualifier, it is marked ready with display mode NONE, and Perform adds no height.
 */
using System.Collections.Generic;
using System.Xml;
using PELTAFEN.CORE;

namespace MRO.CORE
{
    public class FOPS_qualifiers : FOPS_ELEMENT
    {
        #region CONSTRUCTORS
        public FOPS_qualifiers(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // These settings come before the validity check, so an invalid node is still ready and
            // hidden.
            p_ProcessedBy = "CR";
            DisplayMode = FOPS_ElementDisplayModes.NONE;
            p_isReady = true;

            if (!p_isValid)
                return;

            // --- ATTRIBUTES
            p_ProcessedBy = "CR";


            // --- LAYOUT
            p_RefLayout = "dispatchitem";
            p_XmlMode = "CONTAINER";
            
            // -- TREE
            p_ParentLayouts = new List<string> { "dispatchitem" };
            p_ParentElements = new List<string> { "requirement" };
            p_ChildsList = new List<string> { "qualifier" };
        }
        #endregion

        #region METHODS
        /// <summary>
        /// The base Perform is never called, so no base rendering runs and the caller's position
        /// stays at i_Top.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            return i_Top;
        }
        #endregion
    }
}
