/*
 * Lays out a requirement block by turning each child node into a requirement element and stacking
 * them vertically, each starting at the bottom of the previous one, with no added spacing.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_addrequ : FOPS_ELEMENT
    {
        public FOPS_addrequ(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // These settings are made before the validity check, so they hold even for a node the
            // base rejects.
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "cdlitem", "dispatchitem" };
            p_ParentElements = new List<string> { "requirementblock" };
            p_ChildsList = new List<string> { "requirement" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // Every child node is wrapped, whatever its name.
            foreach (XmlNode Node in p_SourceNode.ChildNodes)
            {
                FOPS_requirement FOPS_requirement = new FOPS_requirement(Node, p_DUContext);
                p_Top = FOPS_requirement.Perform(p_Top, p_Left, p_Width);
            }
            return p_Top;
        }
    }
}
