/*
 * Lays out a procedure description by rendering each child element in document order, each
 * starting at the bottom of the previous one. It returns the final bottom plus the standard space
 * after.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_procdesc : FOPS_ELEMENT
    {
        public FOPS_procdesc(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;

            p_ProcessedBy = "CT";
            p_isReady = true;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "emergencyproc", "normalproc", "abnormalproc", "opsproc" };
            p_ParentElements = new List<string> {"emergencyproc","procitem","condition","abnormalproc","opsproc"};
            p_ChildsList = new List<string> { "unlist", "para", "caution", "note", "table" };

        }

        /// <summary>
        /// Takes no style argument; when InitDisplay refuses, the original top is returned
        /// unchanged.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                FOPS_ELEMENT l_Element = GetElementFromNode(l_Node);
                p_Top = l_Element.Perform(p_Top, p_Left, p_Width);
            }
            // The added spacing goes only into the returned value, not into p_Top.
            return p_Top + FOPS_StylesManager.SpaceAfter;
        }


    }
}
