/*
 * Lays out a dispatch condition. After a gap of SpaceAfter, an optional placard is drawn at the
 * left, and each airlineproc-ref button follows on the same line to its right. The remaining
 * children are then stacked below that line.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_normal_dispcond : FOPS_ELEMENT
    {
        public FOPS_normal_dispcond(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // These are set before the validity check, so they apply to an invalid node too.
            p_ProcessedBy = "CT"; 
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid) { return; }

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "cdlitem", "dispatchitem" };
            p_ParentElements = new List<string> { "dispcond" };
            p_ChildsList = new List<string> { "remark", "placard", "no_remark", "airlineproc_ref" };

        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            p_Top += FOPS_StylesManager.SpaceAfter;
            int cLeft = p_Left;
            int oldTop = p_Top;
            int curMaxHeight = 0;
            // Only the first placard child is used. Without one, the buttons start at p_Left and
            // curMaxHeight starts at 0.
            XmlNode node = p_SourceNode.SelectSingleNode("./placard");
            if (node != null)
            {
                FOPS_placard fOPS_placard = new FOPS_placard(node, p_DUContext);
                p_Top = fOPS_placard.Perform(p_Top, p_Left, p_Width);
                curMaxHeight = p_Top - oldTop;
                cLeft = fOPS_placard.Right + FOPS_StylesManager.SpaceAfter / 2;
            }
            foreach (XmlNode node1 in p_SourceNode.SelectNodes("./airlineproc-ref"))
            {
                // Each button gets the width left on the line. For example, with p_Left 20,
                // p_Width 600, a previous Right of 120 and SpaceAfter 10, it is drawn at 125 with
                // width 495.
                FOPS_airlineproc_ref fOPS_airlineproc_ref = new FOPS_airlineproc_ref(node1, p_DUContext);
                // Each button is drawn at the shared oldTop. curMaxHeight keeps the height of the
                // tallest item on the line.
                curMaxHeight = System.Math.Max(curMaxHeight, fOPS_airlineproc_ref.Perform(oldTop, cLeft, p_Width - (cLeft - p_Left)) - oldTop);
                cLeft = fOPS_airlineproc_ref.Right + FOPS_StylesManager.SpaceAfter / 2;
            }
            // Everything after the button line starts below its tallest item, plus SpaceBefore.
            p_Top = oldTop + curMaxHeight + FOPS_StylesManager.SpaceBefore;

            foreach (XmlNode node2 in p_SourceNode.ChildNodes)
            {
                // The placard and the buttons are skipped here because they were drawn above.
                if (node2.Name != "placard" && node2.Name != "airlineproc-ref")
                    p_Top = GetElementFromNode(node2).Perform(p_Top, p_Left, p_Width);
            }
            return p_Top;
        }
    }

}
