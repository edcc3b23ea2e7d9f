/*
 * Lays out a dispatch block as a run of dispatch item references joined by the text of the node's
 * operator attribute. Each child is placed below the previous one.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class FOPS_dablock : FOPS_ELEMENT
    {
        public FOPS_dablock(XmlNode i_Node, FOPS_DU i_DUContext)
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
            p_ParentElements = new List<string>() { "dispatch_assessment" };
            p_ChildsList = new List<string>() { "dispatchitemref" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            string operato = GetAttribute("operator", "");
            int c = 0;
            FOPS_ELEMENT child;
            foreach (XmlNode nodec in p_SourceNode.ChildNodes)
            {
                // Add operator sentence
                if (c != 0 && c != p_SourceNode.ChildNodes.Count)
                {
                    // An operator row goes before every child except the first, so children A, B
                    // and C render as A, operator, B, operator, C, each row starting at the
                    // previous bottom.
                    p_Top = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default, operato, p_Top, p_Left, p_Width).Bottom;
                }
                // Every child node is built as a dispatch item reference whatever its name. Its
                // returned bottom becomes the next top.
                child = new FOPS_dispatchitemref(nodec, p_DUContext);
                p_Top = child.Perform(p_Top, p_Left, p_Width);

                c++;
            }

            return p_Top;
        }
    }
}
