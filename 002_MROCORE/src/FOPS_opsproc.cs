using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    // The smart-filing process elements are intended to explicitly (meta)describe the operational
    // procedures that are specific to the Flight Plan. For this reason they are clearly independant
    // from any Aircraft operator and we can expect that, for a given Flight plan, they will not differ
    // whatever the Operator is.
    // This implies that while these procedures are Operational Procedures (from an operaator's point of view)
    // the information they contain is not "Aircraft Operational Information" but Flight plan information.
    // Their rendering thus differs significantly from
    // The sop"s SOP procedures that show the real Aircraft Operational Procedure.
    // For this reason we re-use their "OPS" names but they are basically confusing.
    // Yet this is the inherited legacy of our XML grammar (we can't do anything about it).
    public class FOPS_opsproc : FOPS_ELEMENT
    {
        /// <summary>
        /// Opsproc renders its title first, then procbody, procdesc and procitem children in
        /// document order.
        /// </summary>
        public FOPS_opsproc(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid)
                return;
            p_RefLayout = "opsproc";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "opsproc" };
            p_ParentElements = new List<string>() { "opsproc" };
            p_ChildsList = new List<string>() { "title", "procitem", "procbody", "procdesc" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            // First first title
            p_Top = new FOPS_title(p_SourceNode.SelectSingleNode("title"), p_DUContext).Perform(p_Top, p_Left, p_Width);
            p_Top += FOPS_StylesManager.SpaceAfter;
            foreach (XmlNode nodec in p_SourceNode.ChildNodes)
            {
                switch (nodec.Name)
                {
                    case "procbody":
                        p_Top = new FOPS_procbody(nodec, p_DUContext).Perform(p_Top, p_Left, p_Width);
                        break;
                    case "procdesc":
                        p_Top = new FOPS_procdesc(nodec, p_DUContext).Perform(p_Top, p_Left, p_Width);
                        break;
                    case "procitem":
                        // Only procitem receives the current level, so nested items keep their
                        // depth.
                        p_Top = new FOPS_procitem(nodec, p_DUContext).Perform(p_Top, p_Left, p_Width, p_Level);
                        break;
                }
            }

            return p_Top;
        }
    }
}
