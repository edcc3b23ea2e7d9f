/*
 * Lays out a malfunction assessment: its xtitle first, then each assessment, malfunction item and
 * comment child in document order, each placed below the last. A run of consecutive assessment
 * nodes shares one two-column header table, drawn whenever an assessment follows any other node.
 * Items and comments get SpaceBefore above them, and SpaceAfter is added below the whole element.
 */
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;
using static MRO.CORE.Recordsets;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_malfunctionassessment : FOPS_ELEMENT
    {
        public FOPS_malfunctionassessment(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid)
                return;

            p_RefLayout = "malfunctionassessment";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "malfunctionassessment" };
            p_ParentElements = new List<string>() { "malfunctionassessment" };
            p_ChildsList = new List<string>() { "xtitle", "assessment", "malfunctionitem", "comment" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // last starts at the xtitle node, so the first assessment, whose predecessor then has
            // a different name, gets a header.
            XmlNode last = p_SourceNode.SelectSingleNode("xtitle");

            FOPS_xtitle x = new FOPS_xtitle(last, p_DUContext);
            p_Top = x.Perform(p_Top, p_Left, p_Width);

            foreach (XmlNode nodec in p_SourceNode.ChildNodes)
            {
                switch (nodec.Name)
                {
                    case "assessment":
                        // Children xtitle, assessment, assessment, malfunctionitem, assessment
                        // produce two headers: one before the first assessment and one before the
                        // last. The second assessment follows one of its own kind and gets none.
                        if (last.Name != nodec.Name)
                        {
                            FOPS_SimpleTable st = new FOPS_SimpleTable(p_Top, p_Left, p_Width, 2);
                            st.AddRow(FOPS_StyleEnum.TableHeader, new List<string>() { "AIRCRAFT STATUS", "CONDITION OF DISPATCH" });
                            p_Top = st.Perform(null);
                        }
                        FOPS_assessment tmp2;
                        tmp2 = new FOPS_assessment(nodec, p_DUContext);
                        p_Top = tmp2.Perform(p_Top, p_Left, p_Width);
                        break;
                    case "malfunctionitem":
                        p_Top += FOPS_StylesManager.SpaceBefore;
                        FOPS_malfunctionitem tmp3 = new FOPS_malfunctionitem(nodec, p_DUContext);
                        p_Top = tmp3.Perform(p_Top, p_Left, p_Width);
                        break;
                    case "comment":
                        p_Top += FOPS_StylesManager.SpaceBefore;
                        FOPS_comment tmp5 = new FOPS_comment(nodec, p_DUContext);
                        p_Top = tmp5.Perform(p_Top, p_Left, p_Width);
                        break;
                    default:
                        break;
                }
                // last is updated for every child, including ones the switch ignores, so any other
                // node between two assessments starts a new header.
                last = nodec;
            }
            return p_Top + FOPS_StylesManager.SpaceAfter;
        }
    }
}
