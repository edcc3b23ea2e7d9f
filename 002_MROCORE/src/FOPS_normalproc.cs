/*
 * Renders a normal procedure in one of two ways, chosen by its type attribute. The normalchecklist
 * type boxes the xtitle and procbody children into a one-column table. Any other type, including
 * the sop default, hands every child in document order to the element GetElementFromNode builds
 * for it.
 */
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;
using static MRO.CORE.Recordsets;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_normalproc : FOPS_ELEMENT
    {
        public FOPS_normalproc(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            if (!p_isValid)
                return;
            p_RefLayout = "normalproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "normalproc" };
            p_ParentElements = new List<string>() { "normalproc" };
            p_ChildsList = new List<string>() { "xtitle", "procbody", "procitem" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            string formatting;
            // A missing type attribute falls back to sop, which takes the default branch like any
            // unlisted value.
            if (p_SourceNode.Attributes["type"] != null)
                formatting = p_SourceNode.Attributes["type"].Value;
            else
                formatting = "sop";

            switch (formatting)
            {
                case "normalchecklist":
                    FOPS_SimpleTable st;
                    st = new FOPS_SimpleTable(p_Top, p_Left, p_Width, 1);
                    // In checklist mode only the first xtitle and the first procbody child are
                    // placed, each as its own row holding the raw node, and a missing one just
                    // drops its row. Procitem children are not rendered on this path.
                    XmlNode title = p_SourceNode.SelectSingleNode("./xtitle");
                    XmlNode body = p_SourceNode.SelectSingleNode("./procbody");
                    if (title != null)
                        st.AddRow(FOPS_StyleEnum.Default, new List<object>() { title });
                    if (body != null)
                        st.AddRow(FOPS_StyleEnum.Default, new List<object>() { body });
                    p_Top = st.Perform(p_DUContext);
                    break;
                default:
                    foreach (XmlNode nodec in p_SourceNode.ChildNodes)
                    {
                        p_Top = GetElementFromNode(nodec, p_DUContext).Perform(p_Top, p_Left, p_Width);
                    }
                    break;
            }
            return p_Top;
        }
    }
}
