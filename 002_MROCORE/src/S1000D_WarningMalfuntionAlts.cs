/*
 * Reads the fault code, category and description of one warning or malfunction. It then picks the
 * sub-table the entry belongs to, from the category alone or, for LOCAL and OMS, from the category
 * and the code's last letter. Perform draws the entry as a single three-column row. The
 * constructor returns early only when there is no source node.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// One (associated) warning or malfunction of a correlated fault: its fault code, message and
    /// category, and the sub-table it is listed in, found from the category and the code's
    /// reference letter (its last character).
    /// </summary>
    public class S1000D_WarningMalfuntionAlts : S1000D_ELEMENT
    {
        public string FaultCode = "";
        public string FaultCategory = "";
        public string FaultCodeRefLetter = "";
        public WarningMalfunctionSubTableCategories SubTableCategory = WarningMalfunctionSubTableCategories.UNKNOWN;

        public S1000D_WarningMalfuntionAlts(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            if (p_SourceNode == null) { return; }

            XmlNode l_Malfunction = p_SourceNode.SelectSingleNode("*[@faultCode]");
            // The attributes may sit on the first child that carries faultCode or, when no child
            // has one, on the node itself.
            if (l_Malfunction == null) { l_Malfunction = p_SourceNode; }
            FaultCode = GetAttributeValue(l_Malfunction, "faultCode").Trim();
            FaultCategory = GetAttributeValue(l_Malfunction, "warningMalfunctionCategory").Trim();
            p_Text = GetInnerText(l_Malfunction.SelectSingleNode("descendant::descr")).Trim();
            // The reference letter is the code's last character in upper case, so a code ending in
            // "b" gives "B". An empty code leaves the letter empty and Substring is never reached.
            if (FaultCode != "") { FaultCodeRefLetter = FaultCode.Substring(FaultCode.Length - 1).ToUpperInvariant(); }

            // Matching is exact and case-sensitive on the trimmed category. Any category not
            // listed falls to CrewMaintObservations.
            switch (FaultCategory)
            {
                case "DA":
                case "ECAM WARNING":
                case "INOP SYSTEM":
                    SubTableCategory = WarningMalfunctionSubTableCategories.EcamAlerts;
                    break;
                case "ECAM":
                case "EFIS":
                case "MFD":
                case "HUD":
                case "OIS":
                    SubTableCategory = WarningMalfunctionSubTableCategories.CockpitLocalEffects;
                    break;
                case "Cabin crew terminals":
                    SubTableCategory = WarningMalfunctionSubTableCategories.CabinLocalEffects;
                    break;
                case "LOCAL":
                case "OMS":
                    // LOCAL with X goes to cockpit effects and LOCAL with B to cabin effects. K or
                    // J under either category, and OMS with Z, go to maintenance effects.
                    // Everything else, such as OMS with X, goes to crew and maintenance
                    // observations.
                    if (FaultCategory == "LOCAL" && FaultCodeRefLetter == "X") { SubTableCategory = WarningMalfunctionSubTableCategories.CockpitLocalEffects; }
                    else if (FaultCategory == "LOCAL" && FaultCodeRefLetter == "B") { SubTableCategory = WarningMalfunctionSubTableCategories.CabinLocalEffects; }
                    else if (FaultCodeRefLetter == "K" || FaultCodeRefLetter == "J" || (FaultCategory == "OMS" && FaultCodeRefLetter == "Z")) { SubTableCategory = WarningMalfunctionSubTableCategories.MaintenanceLocalEffect; }
                    else { SubTableCategory = WarningMalfunctionSubTableCategories.CrewMaintObservations; }
                    break;
                default:
                    SubTableCategory = WarningMalfunctionSubTableCategories.CrewMaintObservations;
                    break;
            }
        }

        /// <summary>
        /// Returns i_Top unchanged when InitDisplay declines to draw. Otherwise it returns the
        /// bottom of one row whose columns are weighted 2:5:3 for code, text and category.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            S1000D_SimpleTable l_Table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double>() { 2.0f, 5.0f, 3.0f });
            l_Table.AddRow(S1000D_StyleEnum.Table_White, new List<string>() { FaultCode, p_Text, FaultCategory }, CheckChangeMark(p_SourceNode));
            return l_Table.Perform();
        }
    }
}
