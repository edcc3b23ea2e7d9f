/*
 * Represents a qualifier node, listed under a qualifiers parent, that is never drawn. Its display
 * mode is NONE and Perform returns i_Top, so it uses no vertical space.
 */
using System.Collections.Generic;
using System.Xml;
using PELTAFEN.CORE;

namespace MRO.CORE
{
    public class FOPS_qualifier : FOPS_ELEMENT
    {
        #region CONSTRUCTORS
        public FOPS_qualifier(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // These three settings run before the validity check, so they apply to an invalid node
            // too.
            p_ProcessedBy = "CR";
            DisplayMode = FOPS_ElementDisplayModes.NONE;
            p_isReady = true;

            if (!p_isValid)
                return;

            // --- LAYOUT
            p_RefLayout = "dispatchitem";
            p_XmlMode = "EMPTY";
            
            // -- TREE
            p_ParentLayouts = new List<string> { "dispatchitem" };
            p_ParentElements = new List<string> { "qualifiers" };
            // The child list holds one empty string rather than being empty.
            p_ChildsList = new List<string> { "" };
        }
        #endregion

        #region METHODS
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            return i_Top;
        }
        #endregion
    }
}
