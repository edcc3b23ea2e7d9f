/*
 * Renders one enterprise as a two-row table: a title row, then a data row with its code, name,
 * postal address, websites, and the enterprises it is replaced by or replaces. Each value falls
 * back to an empty string when its node is missing. Multi-line cells are joined with the literal
 * backslash-n marker. Whether any website exists decides between a five- and a six-column layout,
 * and a spacer row follows.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using TALLEDOR.WRTL;

using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    /// <summary> Specifie l'add. d'un fabricant/fournisseur pour les pieces ou       
    /// services de rechanges</summary>
    /// <remarks> cf. S1000D_58.0/Chap6_Sect15/6-15-1/Page 1/Page 1/6-15-1.html</remarks>
    public class S1000D_EnterpriseSpec : S1000D_ELEMENT
    {
        /// <summary> Constructeur(s) </summary>
        public S1000D_EnterpriseSpec(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // Stays empty when enterpriseIdent or its manufacturerCodeValue attribute is missing,
            // so that cell is simply blank.
            string o_ManufacturerCodeValue = "";
            XmlNode o_Node = p_SourceNode.SelectSingleNode("enterpriseIdent");
            if (o_Node != null && o_Node.Attributes["manufacturerCodeValue"] != null)
                o_ManufacturerCodeValue = o_Node.Attributes["manufacturerCodeValue"].Value;

            string o_Name = "";
            o_Node = p_SourceNode.SelectSingleNode("enterpriseName");
            if (o_Node != null)
                o_Name = o_Node.InnerText;

            string o_Address = "";
            o_Node = p_SourceNode.SelectSingleNode("businessUnit");
            // Optional parts (unit name, PO box, state, SITA) are added only when non-blank.
            // Street, postal code, city and country keep their separators and are left empty when
            // missing.
            if (o_Node != null)
            {
                // A present unit name opens the address as "name :", and each following part
                // starts on a new line.
                XmlNode o_NodeChild = o_Node.SelectSingleNode("businessUnitName");
                if (o_NodeChild != null && o_NodeChild.InnerText.Trim() != "")
                    o_Address = o_NodeChild.InnerText + " :";

                o_NodeChild = o_Node.SelectSingleNode("businessUnitAddress/postOfficeBox");
                if (o_NodeChild != null && o_NodeChild.InnerText.Trim() != "")
                    o_Address += "\\n" + o_NodeChild.InnerText.Trim();

                // Trace with only street and city present: no name or PO box, then \n plus the
                // street, \n plus an empty postal code, a space plus the city, no state, and " - "
                // plus an empty country, giving \n<street>\n <city> - .
                o_NodeChild = o_Node.SelectSingleNode("businessUnitAddress/street");
                o_Address += "\\n" + (o_NodeChild != null ? o_NodeChild.InnerText : "");
                o_NodeChild = o_Node.SelectSingleNode("businessUnitAddress/postalZipCode");
                o_Address += "\\n" + (o_NodeChild != null ? o_NodeChild.InnerText : "");
                o_NodeChild = o_Node.SelectSingleNode("businessUnitAddress/city");
                o_Address += " " + (o_NodeChild != null ? o_NodeChild.InnerText : "");

                o_NodeChild = o_Node.SelectSingleNode("businessUnitAddress/state");
                if (o_NodeChild != null && o_NodeChild.InnerText.Trim() != "")
                    o_Address += " - " + o_NodeChild.InnerText.Trim();

                o_NodeChild = o_Node.SelectSingleNode("businessUnitAddress/country");
                o_Address += " - " + (o_NodeChild != null ? o_NodeChild.InnerText : "");

                o_NodeChild = o_Node.SelectSingleNode("businessUnitAddress/SITA");
                if (o_NodeChild != null && o_NodeChild.InnerText.Trim() != "")
                    o_Address += "\\nSITA: " + o_NodeChild.InnerText.Trim();
            }

            string o_Website = "";
            // Each non-blank internet entry under businessUnit/businessUnitAddress is kept
            // trimmed, followed by a pipe used as a temporary separator.
            foreach (XmlNode Node in p_SourceNode.SelectNodes("businessUnit/businessUnitAddress/internet"))
            {
                if (Node.InnerText.Trim() != "")
                    o_Website += Node.InnerText.Trim() + "|";
            }
            // Trimming pipes at both ends before replacing them leaves separators only between
            // entries: "a|b|" becomes "a|b", then a\nb. The result is an empty string when nothing
            // was kept.
            o_Website = o_Website.Trim('|').Replace("|", "\\n");

            string o_ReplacedBy = "";
            // RPLBY and RPLS references are collected the same way, each turned into text by
            // S1000D_EnterpriseRef using the data module context.
            foreach (XmlNode Node in p_SourceNode.SelectNodes("enterpriseRef[@enterpriseRefType='RPLBY']"))
            {
                o_ReplacedBy += new S1000D_EnterpriseRef(Node, this.p_DMContext).Text + "|";
            }
            o_ReplacedBy = o_ReplacedBy.Trim('|').Replace("|", "\\n");

            string o_Replaces = "";
            foreach (XmlNode Node in p_SourceNode.SelectNodes("enterpriseRef[@enterpriseRefType='RPLS']"))
            {
                o_Replaces += new S1000D_EnterpriseRef(Node, this.p_DMContext).Text + "|";
            }
            o_Replaces = o_Replaces.Trim('|').Replace("|", "\\n");

            // With no website the layout has five columns. Otherwise a Website column is inserted
            // before Replaced By and the address column narrows from 50 to 35; both sets of widths
            // sum to 100.
            if(o_Website == "")
            {
                S1000D_SimpleTable TB2 = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double> { 10.0, 20.0, 50.0, 10.0, 10.0 });
                // Styles are set per column: the address is left-aligned as Cell_Standard, while
                // the code, name and reference columns are centered.
                TB2.SetStyles(new List<S1000D_StyleEnum> { S1000D_StyleEnum.Cell_Std_Centered, S1000D_StyleEnum.Cell_Std_Centered, S1000D_StyleEnum.Cell_Standard, S1000D_StyleEnum.Cell_Std_Centered, S1000D_StyleEnum.Cell_Std_Centered });
                TB2.AddRow(S1000D_StyleEnum.Title, new List<string> { "CAGE/NCAGE Code", "Supplier Name", "Address", "Replaced By", "Replaces" }, false);
                TB2.AddRow(S1000D_StyleEnum.Cell_Standard, new List<string> { o_ManufacturerCodeValue, o_Name, o_Address, o_ReplacedBy, o_Replaces }, false);
                p_Top = TB2.Perform();
            }
            else
            {
                S1000D_SimpleTable TB2 = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double> { 10.0, 20.0, 35.0, 15.0, 10.0, 10.0 });
                // The website column also uses Cell_Standard, matching the address.
                TB2.SetStyles(new List<S1000D_StyleEnum> { S1000D_StyleEnum.Cell_Std_Centered, S1000D_StyleEnum.Cell_Std_Centered, S1000D_StyleEnum.Cell_Standard, S1000D_StyleEnum.Cell_Standard, S1000D_StyleEnum.Cell_Std_Centered, S1000D_StyleEnum.Cell_Std_Centered });
                TB2.AddRow(S1000D_StyleEnum.Title, new List<string> { "CAGE/NCAGE Code", "Supplier Name", "Address", "Website", "Replaced By", "Replaces" }, false);
                TB2.AddRow(S1000D_StyleEnum.Cell_Standard, new List<string> { o_ManufacturerCodeValue, o_Name, o_Address, o_Website, o_ReplacedBy, o_Replaces }, false);
                p_Top = TB2.Perform();
            }

            //Petit interligne vide
            p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "  ", p_Top, p_Left, p_Width).Bottom;

            // The returned top lies below the spacer row, ready for the next element.
            return p_Top;
        }
    }
}
