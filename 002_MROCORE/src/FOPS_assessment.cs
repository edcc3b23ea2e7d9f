/*
 * Lays out a malfunction assessment as a single two-column table row. The first cell holds the
 * routing node, or an italic NIL when there is none, and the second holds the result of the
 * dispatch-assessment lookup. The table is drawn through FOPS_SimpleTable, and its returned bottom
 * becomes the new top.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.Recordsets;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_assessment : FOPS_ELEMENT
    {
        public FOPS_assessment(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            if (!p_isValid)
            {
                return;
            }
            p_RefLayout = "malfunctionassessment";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "malfunctionassessment" };
            p_ParentElements = new List<string>() { "malfunctionassessment" };
            p_ChildsList = new List<string>() { "dispatch_assessment", "routing" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // Cells are ordered left to right, and the list mixes XmlNode and string values, which
            // AddRow receives as plain objects.
            List<Object> oContentTable = new List<Object>();
            XmlNode oRouting = p_SourceNode.SelectSingleNode("routing");
            XmlNode oDispatch = p_SourceNode.SelectSingleNode("dispatch-assessment");

            string sRetaraNil = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Italic], "NIL");
            if (oRouting != null)
            {
                oContentTable.Add(oRouting);
            }
            else
            {
                // A missing routing still fills the first cell, so the dispatch lookup result
                // stays in the second column.
                oContentTable.Add(sRetaraNil);
            }
            oContentTable.Add(oDispatch);

            // The two columns match the two entries added to oContentTable.
            FOPS_SimpleTable oSimpleTable = new FOPS_SimpleTable(p_Top, p_Left, p_Width, 2);
            oSimpleTable.AddRow(FOPS_StyleEnum.Cell_Standard, oContentTable);
            p_Top = oSimpleTable.Perform(p_DUContext);

            return p_Top;
        }
    }
}
