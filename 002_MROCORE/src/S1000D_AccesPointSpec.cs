/*
 * Draws an access-point specification as a table with a title row of ten headings, then one
 * centered row for each applicable descendant accessPoint, then a blank spacer row. Perform
 * returns the position below what it drew so the next element can follow.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using TALLEDOR.WRTL;

using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class S1000D_AccesPointSpec : S1000D_ELEMENT
    {
        /// <summary>
        /// Read once in the constructor and repeated in the first column of every row, whichever
        /// access point that row describes.
        /// </summary>
        private string m_ItemNumber = "";
        /// <summary> Constructeur(s) </summary>
        public S1000D_AccesPointSpec(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            m_ItemNumber = p_SourceNode.SelectSingleNode("accessPointIdent").Attributes["accessPointNumber"].Value;
        }


        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay reports false, nothing is drawn and the caller's top is handed back
            // unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // Ten width ratios, one per heading, which sum to 1. The ACCESS TO column is three
            // times the narrowest.
            S1000D_SimpleTable TB = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double> { 0.07142857142857142, 0.07142857142857142, 0.07142857142857142, 0.21428571428571427, 0.14285714285714285, 0.10714285714285714, 0.10714285714285714, 0.07142857142857142, 0.07142857142857142, 0.07142857142857142 });
            TB.AddRow(S1000D_StyleEnum.Title, new List<string>() { "ACCESS REF.", "TYPE", "ZONE", "ACCESS TO", "ACCESSIBLE FIN", "FASTENER\\nTYPE - QTY", "DIMENSIONS", "OPEN HOUR", "CLOSE HOUR", "NBR OF PERSONS" });

            foreach (XmlNode Node in p_SourceNode.SelectNodes("descendant::accessPoint"))
            {
                S1000D_AccesPoint o_Record = new S1000D_AccesPoint(Node, p_DMContext, this.p_Applicability);
                // Access points not applicable in the current context are skipped, so the table
                // may end up with only its title row.
                if (o_Record.IsApplicableOnCurrentContext)
                    TB.AddRow(S1000D_StyleEnum.Cell_Centered, new List<string>() { m_ItemNumber, o_Record.Type, o_Record.Zone, o_Record.AccessTo, o_Record.AccessibleFin, o_Record.FastenerTypeQty, o_Record.Dimensions, o_Record.OpenHour, o_Record.CloseHour, o_Record.NbrPersons });
            }

            p_Top = TB.Perform();

            //Petit interligne vide
            p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "  ", p_Top, p_Left, p_Width).Bottom;

            return p_Top;
        }
    }
}
