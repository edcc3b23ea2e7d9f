/*
 * Renders one part specification node from a data module as a column of stacked tables, each
 * placed at the bottom of the one before. The constructor reads the part number and the resolved
 * manufacturer once. Perform then reads further child nodes through relative XPath queries and
 * turns each into cell text through small element classes, comparing that text with "NO" or an
 * empty string to decide what to show. The vertical position p_Top is passed through every step,
 * so the order of the blocks here is their order on screen.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class S1000D_PartSpec : S1000D_ELEMENT
    {
        private String m_ItemNumber = "";
        public String ItemNumber
        {
            get { return m_ItemNumber; }
        }
        private String m_Manufacturer = "";
        public String Manufacturer
        {
            get { return m_Manufacturer; }
        }

        //CONSTRUCTEUR
        public S1000D_PartSpec(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            // Both attributes are read without null checks, so the source node must carry
            // partIdent with partNumberValue and manufacturerCodeValue.
            XmlNode itemIdentNode = p_SourceNode.SelectSingleNode("partIdent");
            m_ItemNumber = ((XmlNode)itemIdentNode.Attributes["partNumberValue"]).Value;
            m_Manufacturer = S1000D_LINK.GetEnterpriseLink(((XmlNode)itemIdentNode.Attributes["manufacturerCodeValue"]).Value, i_DMContext);
        }

        // Returns the text of the first spec document carrying the given type, or the text of
        // the first spec document when none of them carries it.
        private String GetSpecDocumentText(String i_Type)
        {
            // Computed before the loop so it serves as the fallback; it comes from the first
            // specDocument node, which is also the first node the loop tries.
            String Result = new S1000D_SpecDocument(p_SourceNode.SelectSingleNode("techData/specDocument"), i_Type).Text;
            foreach (XmlNode XmlChild in p_SourceNode.SelectNodes("techData/specDocument"))
            {
                String Candidate = new S1000D_SpecDocument(XmlChild, i_Type).Text;
                if (Candidate != "NO")
                {
                    return Candidate;
                }
            }
            return Result;
        }

        //PERFORMANCE
        public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width)
        {
            // When InitDisplay fails, nothing is drawn and the caller's top is returned unchanged;
            // otherwise the code below works from p_Top, p_Left and p_Width rather than from the
            // arguments.
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            List<TalledorArea> AreaOfRow1 = new List<TalledorArea>();
            // One 20% column followed by ten 8% columns, each starting at the previous area's
            // Right. With p_Width 1000 that gives 200 and then 80 each, 1000 in all; with 999,
            // integer division gives 199 and 79, filling 989.
            AreaOfRow1.Add(new TalledorArea() { Left = p_Left, Width = (p_Width * 20 / 100) });
            AreaOfRow1.Add(new TalledorArea() { Left = AreaOfRow1[0].Right, Width = (p_Width * 8 / 100) });
            AreaOfRow1.Add(new TalledorArea() { Left = AreaOfRow1[1].Right, Width = (p_Width * 8 / 100) });
            AreaOfRow1.Add(new TalledorArea() { Left = AreaOfRow1[2].Right, Width = (p_Width * 8 / 100) });
            AreaOfRow1.Add(new TalledorArea() { Left = AreaOfRow1[3].Right, Width = (p_Width * 8 / 100) });
            AreaOfRow1.Add(new TalledorArea() { Left = AreaOfRow1[4].Right, Width = (p_Width * 8 / 100) });
            AreaOfRow1.Add(new TalledorArea() { Left = AreaOfRow1[5].Right, Width = (p_Width * 8 / 100) });
            AreaOfRow1.Add(new TalledorArea() { Left = AreaOfRow1[6].Right, Width = (p_Width * 8 / 100) });
            AreaOfRow1.Add(new TalledorArea() { Left = AreaOfRow1[7].Right, Width = (p_Width * 8 / 100) });
            AreaOfRow1.Add(new TalledorArea() { Left = AreaOfRow1[8].Right, Width = (p_Width * 8 / 100) });
            AreaOfRow1.Add(new TalledorArea() { Left = AreaOfRow1[9].Right, Width = (p_Width * 8 / 100) });
            String Text = "";

            Int32 Top = p_Top;
            Int32 Left = p_Left;

            // Widths are read back from each area, so the table gets the same eleven columns; that
            // count must match the eleven header labels and the eleven cells of the data row.
            List<Int32> ColumnWith = new List<Int32>() {(AreaOfRow1[0].Right - AreaOfRow1[0].Left), (AreaOfRow1[1].Right - AreaOfRow1[1].Left), (AreaOfRow1[2].Right - AreaOfRow1[2].Left), (AreaOfRow1[3].Right - AreaOfRow1[3].Left), (AreaOfRow1[4].Right - AreaOfRow1[4].Left), (AreaOfRow1[5].Right - AreaOfRow1[5].Left), (AreaOfRow1[6].Right - AreaOfRow1[6].Left), (AreaOfRow1[7].Right - AreaOfRow1[7].Left), (AreaOfRow1[8].Right - AreaOfRow1[8].Left), (AreaOfRow1[9].Right - AreaOfRow1[9].Left), (AreaOfRow1[10].Right - AreaOfRow1[10].Left) };
            S1000D_SimpleTable InventoryInformation = new S1000D_SimpleTable(Top, Left, ColumnWith);
            InventoryInformation.AddRow(S1000D_StyleEnum.Cell_Header, new List<String>() {"Part Number", "KeyWord", "Vendor Code", "Supplier Code", "Maintanance Manual", "DRAWING", "STS", "SM", "ESP", "BFE", "LHRE"}, false);

            Text = "";
            // Titles are joined with '|' and then turned into the two-character sequence \n, so
            // titles A and B become A\nB in one cell.
            foreach (XmlNode XmlChild in p_SourceNode.SelectNodes("refs/externalPubRef/externalPubRefIdent/externalPubTitle"))
            {
                Text = Text + XmlChild.InnerText + "|";
            }
            Text = Text.Trim('|').Replace("|", "\\n");
            // An empty cell is shown as NO, like the other cells in this row.
            if (Text == "")
            {
                Text = "NO";
            }

            //INFENTORY INFORMATION
            InventoryInformation.AddRow(S1000D_StyleEnum.Cell_Std_Centered, new List<String>() {m_ItemNumber, new S1000D_PartKeyword(p_SourceNode.SelectSingleNode("itemIdentData/partKeyword")).Text, m_Manufacturer, new S1000D_EnterpriseRef(p_SourceNode.SelectSingleNode("procurementData/enterpriseRef[@enterpriseType='spl']"), p_DMContext).Text, Text, GetSpecDocumentText("dwg"), GetSpecDocumentText("sts"), new S1000D_PartUsage(p_SourceNode.SelectSingleNode("techData/partUsage")).Text, ((p_SourceNode.SelectSingleNode("itemIdentData/limitedPartNumber") != null ) ? "YES" : "NO"), ((p_SourceNode.SelectSingleNode("procurementData/buyerFurnishedEquipFlag") != null ) ? "YES" : "NO"), ((p_SourceNode.SelectSingleNode("techData/hazardousClass") != null ) ? "YES" : "NO") }, false);
            // The returned bottom of the table becomes the top for the next block.
            p_Top = InventoryInformation.Perform(null);

            S1000D_ShortName PartShortname = new S1000D_ShortName(p_SourceNode.SelectSingleNode("itemIdentData/shortName"));
            XmlNodeList SpecDocumentNodes = p_SourceNode.SelectNodes("techData/specDocument");
            XmlNodeList QuantityNodes = p_SourceNode.SelectNodes("techData/quantity");
            // The specification/dimension table appears only for these three short names, and only
            // when at least one specDocument or quantity node exists; otherwise it takes no space.
            if (PartShortname.Text == "R" || PartShortname.Text == "MR" || PartShortname.Text == "SB")
            {
                if (SpecDocumentNodes.Count > 0 || QuantityNodes.Count > 0)
                {
                    String Text1 = "";
                    foreach (XmlNode XmlChild in SpecDocumentNodes)
                    {
                        // Text is reused as scratch, since its earlier value is already in the row
                        // above. All spec texts are listed before all seccode texts, each
                        // separated by \n.
                        Text = new S1000D_SpecDocument(XmlChild, "spec").Text;
                        if (Text != "NO")
                        {
                            Text1 = Text1 + Text + "|";
                        }
                    }
                    foreach (XmlNode XmlChild in SpecDocumentNodes)
                    {
                        Text = new S1000D_SpecDocument(XmlChild, "seccode").Text;
                        if (Text != "NO")
                        {
                            Text1 = Text1 + Text + "|";
                        }
                    }
                    Text1 = Text1.Trim('|').Replace("|", "\\n");

                    String Text2 = "";
                    foreach (XmlNode XmlChild in QuantityNodes)
                    {
                        // Quantity texts equal to NO are dropped; if every one is dropped, the
                        // cell stays empty.
                        Text = new S1000D_Quantity(XmlChild).Text;
                        if (Text != "NO")
                        {
                            Text2 = Text2 + Text + "|";
                        }
                    }
                    Text2 = Text2.Trim('|').Replace("|", "\\n");

                    InventoryInformation = new S1000D_SimpleTable(p_Top, p_Left, p_Width, 2);
                    InventoryInformation.AddRow(S1000D_StyleEnum.Cell_Header, new List<String>() {"Specification and/or Section Code", "Dimension and/or Thickness"}, false);
                    InventoryInformation.AddRow(S1000D_StyleEnum.Cell_Std_Centered, new List<String>() {Text1, Text2}, false);
                    p_Top = InventoryInformation.Perform(null);
                }
            }

            // This is a label/value table: SetStyles gives each of the two columns its own style,
            // and each row below is added only when its value is non-empty.
            InventoryInformation = new S1000D_SimpleTable(p_Top, p_Left, p_Width, 2);
            InventoryInformation.SetStyles(new List<S1000D_StyleEnum>() {S1000D_StyleEnum.Cell_Header, S1000D_StyleEnum.Cell_Std_Centered});
            Text = new S1000D_ItemIdentData(p_SourceNode.SelectSingleNode("itemIdentData")).Text;
            if (Text != "")
            {
                InventoryInformation.AddRow(S1000D_StyleEnum.Default, new List<String>() {"Airline Stock Number", Text}, false);
            }
            Text = "";
            foreach (XmlNode XmlChild in p_SourceNode.SelectNodes("procurementData/enterpriseRef[@enterpriseType='osc']"))
            {
                Text = Text + new S1000D_EnterpriseRef(XmlChild, p_DMContext).Text + "|";
            }
            // Optional supplier codes are joined with a comma and a space, while alternate part
            // numbers below are separated by \n.
            Text = Text.Trim('|').Replace("|", ", ");
            if (Text != "")
            {
                InventoryInformation.AddRow(S1000D_StyleEnum.Default, new List<String>() {"Optional Supplier Code(s)", Text}, false);
            }
            Text = new S1000D_OverlengthPartNumber(p_SourceNode.SelectSingleNode("itemIdentData/overlengthPartNumber")).Text;
            if (Text != "")
            {
                InventoryInformation.AddRow(S1000D_StyleEnum.Default, new List<String>() {"OverLength Part Number", Text}, false);
            }
            Text = new S1000D_PreferedSparePart(p_SourceNode.SelectSingleNode("partRefGroup/preferredSparePart"), p_DMContext).Text;
            if (Text != "")
            {
                InventoryInformation.AddRow(S1000D_StyleEnum.Default, new List<String>() {"Buy Part Number(s)", Text}, false);
            }
            Text = new S1000D_OptionalPart(p_SourceNode.SelectSingleNode("partRefGroup/optionalPart"), p_DMContext).Text;
            if (Text != "")
            {
                InventoryInformation.AddRow(S1000D_StyleEnum.Default, new List<String>() {"Optional Part Number(s)", Text}, false);
            }
            Text = "";
            foreach (XmlNode XmlChild in p_SourceNode.SelectNodes("partRefGroup/alteredFromPart"))
            {
                Text = Text + new S1000D_AlteredFromPart(XmlChild, p_DMContext).Text + "|";
            }
            Text = Text.Trim('|').Replace("|", "\\n");
            if (Text != "")
            {
                InventoryInformation.AddRow(S1000D_StyleEnum.Default, new List<String>() {"Alternate Part Number(s)", Text}, false);
            }

            p_Top = InventoryInformation.Perform(null);

            XmlNodeList NodeList = p_SourceNode.SelectNodes("partRefGroup/localFabricationMaterial");
            // The local-manufacture block is a one-column header table followed by a separate
            // two-column table of material text and quantity; a material with empty text gets no
            // row.
            if (NodeList.Count > 0)
            {
                InventoryInformation = new S1000D_SimpleTable(p_Top, p_Left, p_Width, 1);
                InventoryInformation.AddRow(S1000D_StyleEnum.Cell_Header, new List<String>() {"Local Manufacture"}, false);

                p_Top = InventoryInformation.Perform(null);

                InventoryInformation = new S1000D_SimpleTable(p_Top, p_Left, p_Width, 2);
                foreach (XmlNode XmlChild in NodeList)
                {
                    S1000D_LocalFabricationMaterial LocalFabricationMaterial = new S1000D_LocalFabricationMaterial(XmlChild, p_DMContext);
                    if (LocalFabricationMaterial.Text != "")
                    {
                        InventoryInformation.AddRow(S1000D_StyleEnum.Cell_Std_Centered, new List<String>() {LocalFabricationMaterial.Text , LocalFabricationMaterial.Quantity.Text}, false);
                    }
                }
                p_Top = InventoryInformation.Perform(null);
            }


            // A blank spacer row and a separation line come before the reference listing for
            // m_ItemNumber, which starts at the current top.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "  ", p_Top, p_Left, p_Width, 0).Bottom;
            p_Top = MRO.CORE.AJCP.AJCP_ELEMENT.AddSeparationLine(p_Top);
            S1000D_SearchManager.PartNumberReferenceAccess(m_ItemNumber, p_Top, true);
            // The new top is taken from the last row now in RecordsetText plus twice SpaceAfter,
            // not from the call above, so this line must run after that call.
            p_Top = Recordsets.RecordsetText.LastRow.Bottom + (2 * S1000D_StylesManager.SpaceAfter);
            // The Bottom of this closing blank row is what Perform returns.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "  ", p_Top, p_Left, p_Width, 0).Bottom;

            return p_Top;
        }
    }
}
