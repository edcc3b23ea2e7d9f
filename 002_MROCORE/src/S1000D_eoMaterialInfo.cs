/*
 * Lays out an engineering-order material block as a vertical stack of bold headings, paragraphs
 * and tables. A running top coordinate, p_Top, is passed through every layout call and replaced by
 * the value each call returns, so each piece is placed below the one before it. Perform walks
 * fixed XML paths under p_SourceNode in a fixed order: materials, special tools, consumables and
 * external supplies, spares, then interchangeable or removed parts, and it ends with a separation
 * line. Material, supply and removed-spare sets follow one pattern: an applicability check, an
 * applicability display, a set title, a content table with a SEE NOTES column, and a numbered
 * notes table. The numbers in the content rows and the labels in the notes table both come from
 * the same list of referenced footnotes. MRO_CONTEXT.TableId is set while a set is laid out and
 * reset to empty afterwards.
 */
using System;
using System.Collections.Generic;

using System.Xml;


using MRO.CORE.AJCP;
using static MRO.CORE.Recordsets;


namespace MRO.CORE
{
    /// <summary>
    /// Element renderer for an eoMaterialInfo node. It keeps no fields of its own; everything
    /// outside Perform's locals is read from or written to the p_ fields (p_SourceNode,
    /// p_DMContext, p_Applicability, p_Top, p_Left, p_Width) and to MRO_CONTEXT.TableId.
    /// </summary>
    public class S1000D_eoMaterialInfo : S1000D_ELEMENT
    {
        /// <summary>
        /// Passes the XML node, the data module context and the parent applicability unchanged to
        /// the base constructor. Nothing is laid out until Perform is called.
        /// </summary>
        public S1000D_eoMaterialInfo(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) :
                 base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        /// <summary>
        /// Draws the whole block starting at i_Top, inside the horizontal band given by i_Left and
        /// i_Width, and returns the top coordinate just below the last thing drawn. A caller chains
        /// elements by passing this result as the next element's i_Top.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // InitDisplay decides whether anything is drawn at all. When it returns false, the
            // caller's own i_Top comes back unchanged, so the surrounding layout does not move.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // Column widths for the three-column materials table (material, quantity, notes).
            // Every width list in this method adds up to 100, the same total as the single 100
            // column of the notes tables.
            List<double> pTabWidths = new List<double>() { 74, 11, 15 };
            List<object> pObjectList = new List<object>();

            // Working table objects shared by all sections. Each section assigns a new table to
            // these variables before it adds rows or calls Perform, so rows from one set never
            // leak into another set's table.
            S1000D_SimpleTable   lTabContent = new S1000D_SimpleTable(p_Top, p_Left, i_Width, pTabWidths);
            S1000D_SimpleTable   lTabFootNote = new S1000D_SimpleTable(p_Top, p_Left, i_Width, pTabWidths);


            // Each AddRow call returns a rectangle-like result whose Bottom becomes the new p_Top.
            // This is how every heading pushes the following content downward.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold,
                                                           "ENGINEERING ORDER MODIFICATION",
                                                           p_Top, p_Left, p_Width).Bottom;
            S1000D_Bullet.ResetLevel(2);
            // Vertical gap between the main title and the first section heading.
            p_Top += S1000D_StylesManager.SpaceAfter;

            // ***
            int lLeft = i_Left;
            // Every section is laid out across the full band the caller passed in. lLeft and
            // lWidth are set back to i_Left and i_Width at the start of each section.
            int lWidth = i_Width;

            // The MATERIALS heading is drawn even when the source has no eoMaterialSetList, so it
            // can appear with nothing under it.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold,
                                                           "MATERIALS: ",
                                                           p_Top, lLeft, lWidth).Bottom;

            // add materials
            foreach (XmlNode lTmpNode in p_SourceNode.SelectNodes("eoMaterialInfoContent/eoMaterialSetList/para"))
            {
                // Every free paragraph in this method is built with the same depth argument, 3,
                // and the Default style, so introductory text in all sections looks alike.
                S1000D_Para lPara = new S1000D_Para(lTmpNode, p_DMContext, p_Applicability, 3, S1000D_StyleEnum.Default);

                // The paragraph lays itself out at the current top and returns its own bottom,
                // which becomes the next top.
                p_Top = lPara.Perform(p_Top, lLeft, lWidth);
            }

            // loop materials
            foreach (XmlNode lSetNode in p_SourceNode.SelectNodes("eoMaterialInfoContent/eoMaterialSetList/eoMaterialSet"))
            {
                // A set holding a noInfo child shows only that text as a title. No applicability
                // check, no tables and no TableId change happen for it.
                if (lSetNode.SelectSingleNode("noInfo") != null)
                {
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Table_Title,
                                                                   lSetNode.SelectSingleNode("noInfo").InnerText,
                                                                   p_Top, lLeft, lWidth).Bottom;
                }
                else
                {
                    // get applic
                    string lApplicID = "";
                    // The applicability reference is trimmed before use. A set without applicRefId
                    // passes an empty string to the applicability check.
                    if (lSetNode.Attributes["applicRefId"] != null)
                        lApplicID = lSetNode.Attributes["applicRefId"].Value.Trim();

                    // Sets that the check rejects draw nothing at all, not even their name. Only
                    // the TableId reset after this block still runs for them.
                    if (S1000D_DmManager.isConfApplicableOnCurrentContext(lApplicID))
                    {
                        // display applic
                        p_Top += S1000D_StylesManager.SpaceBefore;
                        // The applicability banner uses i_Left and i_Width, which equal lLeft and
                        // lWidth at this point. It is wrapped in SpaceBefore and SpaceAfter gaps.
                        p_Top = S1000D_DmManager.EO_DisplayApplic(lApplicID, p_Top, i_Left, i_Width);
                        p_Top += S1000D_StylesManager.SpaceAfter;

                        // add name
                        String lSetName = GetInnerText(lSetNode.SelectSingleNode("name"));
                        // Set title, taken from the name child through GetInnerText.
                        p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Table_Title, lSetName, p_Top, lLeft, lWidth).Bottom;

                        p_Top += S1000D_StylesManager.SpaceAfter;

                        // get material footnotes
                        XmlNodeList lMaterialFootnotes = lSetNode.SelectNodes("footnote");
                        // Footnotes of this set that are referenced somewhere, kept in the order
                        // the footnote children appear in the set. A footnote's 1-based position
                        // in this list is the number printed for it, both in the SEE NOTES cells
                        // and in the notes table.
                        List<XmlNode> lMaterialUsedFootonotes = new List<XmlNode>();


                        // Reference ids are collected with the descendant axis from the whole
                        // source node, not just from this set. A footnote therefore counts as used
                        // if any footnoteRef anywhere under the element points at its id.
                        List<String> lMaterialFootnoteRefIdList = new List<string>();

                        // get all footnote refs
                        foreach (XmlNode lTmpNode in p_SourceNode.SelectNodes("descendant::footnoteRemarks/footnoteRef"))
                        {
                            // A footnoteRef without internalRefId adds nothing to the list and so
                            // cannot mark a footnote as used.
                            if (lTmpNode.Attributes["internalRefId"] != null)
                                lMaterialFootnoteRefIdList.Add(lTmpNode.Attributes["internalRefId"].Value);
                        }

                        // extract used footnotes
                        foreach (XmlNode lFootnote in lMaterialFootnotes)
                        {
                            // Example: the set has footnotes fn1, fn2 and fn3, and only fn1 and
                            // fn3 are referenced. The used list becomes [fn1, fn3], so fn1 is
                            // numbered 1, fn3 is numbered 2, and fn2 stays unnumbered. Footnotes
                            // without an id are never added.
                            if (lFootnote.Attributes["id"] != null)
                            {
                                if (lMaterialFootnoteRefIdList.Contains(lFootnote.Attributes["id"].Value))
                                {
                                    lMaterialUsedFootonotes.Add(lFootnote);
                                }
                            }
                        }

                        // Set table content
                        string lSetId = "";
                        // The set id is empty when the attribute is missing.
                        if (lSetNode.Attributes != null && lSetNode.Attributes["id"] != null)
                            lSetId = lSetNode.Attributes["id"].Value;

                        // Stores a value built from the set id in the shared MRO_CONTEXT.TableId
                        // while this set's tables are built and drawn. It is reset to empty after
                        // the set, so later content does not inherit it.
                        MRO_CONTEXT.TableId = lSetId + new Random(999).ToString();

                        pTabWidths = new List<double>();
                        pTabWidths.Add(74);
                        pTabWidths.Add(11);
                        pTabWidths.Add(15);
                        // A new content table starts at the current top for each set. Its widths
                        // are the same 74/11/15 split declared at the start of the method.
                        lTabContent = new S1000D_SimpleTable(p_Top, lLeft, lWidth, pTabWidths);

                        // pObjectList is one reusable row buffer for the whole method. It is
                        // cleared before each row is filled, and the same instance is passed to
                        // AddRow every time.
                        pObjectList.Clear();
                        pObjectList.Add("MATERIAL");
                        pObjectList.Add("QTY");
                        pObjectList.Add("SEE NOTES");
                        // The header row comes first, so data rows follow it in document order.
                        lTabContent.AddRow(S1000D_StyleEnum.Cell_Header, pObjectList, false);

                        // Add materials
                        foreach (XmlNode lMaterialDescr in lSetNode.SelectNodes("eoMaterialDescr"))
                        {
                            pObjectList.Clear();
                            // The material cell is the text of eoMaterialSetRef/internalRef and
                            // the quantity cell is the text of reqQuantity, both read through
                            // GetInnerText.
                            pObjectList.Add(GetInnerText(lMaterialDescr.SelectSingleNode("eoMaterialSetRef/internalRef")));
                            pObjectList.Add(GetInnerText(lMaterialDescr.SelectSingleNode("reqQuantity")));

                            // The counter walks the used-footnote list in step with its positions,
                            // so lFootNoteIndex equals the 1-based number that footnote gets in
                            // the notes table.
                            int lFootNoteIndex = 0;
                            List<int> lFootNoteIndexList = new List<int>();

                            // Outer loop over used footnotes, inner loop over this material's own
                            // footnoteRemarks/footnoteRef entries. Numbers are therefore collected
                            // in footnote order, not in the order the references are written. A
                            // material that references fn3 then fn1 still collects 1, then 2.
                            foreach (XmlNode lFootnote in lMaterialUsedFootonotes)
                            {
                                lFootNoteIndex++;

                                if (lFootnote.Attributes["id"] != null)
                                {
                                    foreach (XmlNode lFootnoteRef in lMaterialDescr.SelectNodes("footnoteRemarks/footnoteRef"))
                                    {
                                        // A reference that occurs twice for the same footnote adds
                                        // its number twice.
                                        if (lFootnote.Attributes["id"].Value == GetAttributeValue(lFootnoteRef, "internalRefId")) // foot note ref found
                                        {
                                            lFootNoteIndexList.Add(lFootNoteIndex);
                                        }
                                    }
                                }
                            }

                            // Builds the SEE NOTES cell as space-separated parenthesised numbers.
                            // For collected indices 1 and 2 the cell text is "(1) (2) ", and a
                            // material without references gets an empty cell.
                            string lNoteStr = "";
                            foreach (int lIndex in lFootNoteIndexList)
                            {
                                if (lIndex != 0)
                                    lNoteStr += "(" + lIndex.ToString() + ") ";
                            }

                            pObjectList.Add(lNoteStr);
                            // The row holds exactly three cells, matching the three header
                            // columns.
                            lTabContent.AddRow(S1000D_StyleEnum.Cell_Standard, pObjectList, false);
                        }

                        // Perform returns the top below the drawn content table. The notes table
                        // is created at that position.
                        p_Top = lTabContent.Perform(null);

                        // NOTES                      
                        pTabWidths = new List<double>();
                        // Single full-width column for the NOTE(S) header row.
                        pTabWidths.Add(100);

                        lTabFootNote = new S1000D_SimpleTable(p_Top, lLeft, lWidth, pTabWidths);

                        // note title
                        pObjectList.Clear();
                        pObjectList.Add("NOTE(S)");
                        // The header row is only added here. It is drawn later only if the set has
                        // footnotes.
                        lTabFootNote.AddRow(S1000D_StyleEnum.Cell_Header_Left, pObjectList, false);

                        // notes

                        if (lSetNode.SelectSingleNode("footnote") != null)
                        {
                            // header
                            p_Top = lTabFootNote.Perform(null);

                            // footnotes
                            lTabFootNote = new S1000D_SimpleTable(p_Top, lLeft, lWidth, new List<double>() { 5, 95 });
                            // When the set has footnotes, the header is drawn first and the
                            // working table is replaced by a two-column 5/95 table for the
                            // numbered rows. The two columns use complementary border styles,
                            // Cell_NoRight and Cell_NoLeft.
                            lTabFootNote.SetStyles(new List<S1000D_StyleEnum> { S1000D_StyleEnum.Cell_NoRight, S1000D_StyleEnum.Cell_NoLeft });
                        }

                        // Every footnote of the set gets a row, used or not, in document order.
                        // Without footnotes the loop does nothing and the header-only table is
                        // never drawn.
                        foreach (XmlNode lFootnote in lMaterialFootnotes)
                        {
                            pObjectList.Clear();
                            // Contains compares node references, so membership means this exact
                            // footnote node was kept as used.
                            if (lMaterialUsedFootonotes.Contains(lFootnote))
                            {
                                // found 
                                int lFootNoteIndex = 0;
                                // Looks up the footnote's position by id in the used list. Because
                                // the node is itself in that list, a match is always found. If two
                                // used footnotes share an id, the later position wins.
                                int lFootNoteIndexFound = 0;

                                foreach (XmlNode lTmpNode in lMaterialUsedFootonotes)
                                {
                                    lFootNoteIndex++;
                                    if (lTmpNode.Attributes["id"] != null)
                                    {
                                        if (lTmpNode.Attributes["id"].Value == lFootnote.Attributes["id"].Value)
                                        {
                                            lFootNoteIndexFound = lFootNoteIndex;
                                        }
                                    }
                                }

                                // Used footnotes get the label "(n):", which matches the n shown
                                // in the content rows. The second cell is an S1000D_EO_FootNote
                                // object built from the footnote node.
                                lTabFootNote.AddRow(S1000D_StyleEnum.Cell_Standard, new List<object>()
                                                                                            {
                                                                                                //Textes
                                                                                                "(" + lFootNoteIndexFound.ToString() + "):",
                                                                                                //Footnote's strings extracted from xml
                                                                                                new S1000D_EO_FootNote(lFootnote, p_DMContext, p_Applicability)

                                                                                            }, false);
                            }
                            else
                            {
                                // not found
                                lTabFootNote.AddRow(S1000D_StyleEnum.Cell_Standard, new List<object>()
                                                                                            {
                                                                                                //Textes
                                                                                                " ",
                                                                                                //Footnote's strings extracted from xml
                                                                                                new S1000D_EO_FootNote(lFootnote, p_DMContext, p_Applicability)

                                                                                            }, false);
                            }

                        }

                        // The notes table, either the header-only table or the numbered footnote
                        // table, is drawn only when the set has at least one footnote. This is the
                        // only place the footnote rows reach the page.
                        if (lSetNode.SelectSingleNode("footnote") != null)
                        {
                            p_Top = lTabFootNote.Perform(p_DMContext);
                        }

                        // Gap after each applicable set.
                        p_Top += S1000D_StylesManager.SpaceAfter;
                    }

                    // Reset at the end of every non-noInfo set, whether or not it was applicable.
                    MRO_CONTEXT.TableId = "";
                }
            }

            // Gap closing the materials section before the special tools heading.
            p_Top += S1000D_StylesManager.SpaceAfter;


            // ***
            lLeft = i_Left;
            lWidth = i_Width;
            // The SPECIAL TOOLS heading is drawn even when no eoSupportEquipsList exists.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold,
                                                           "SPECIAL TOOLS: ",
                                                           p_Top, lLeft, lWidth).Bottom;


            XmlNode lSupEquipList = p_SourceNode.SelectSingleNode("eoMaterialInfoContent/eoSupportEquipsList");
            // Without an eoSupportEquipsList only the heading appears.
            if (lSupEquipList != null)
            {
                // Children are handled in document order, so paragraphs and sets keep their source
                // order. Text, comment and unknown element nodes match no case and are ignored.
                foreach (XmlNode lMaterialChilNodes in lSupEquipList.ChildNodes)
                {
                    switch (lMaterialChilNodes.Name)
                    {
                        case "para":

                            S1000D_Para lPara = new S1000D_Para(lMaterialChilNodes, p_DMContext, p_Applicability, 3, S1000D_StyleEnum.Default);

                            p_Top = lPara.Perform(p_Top, lLeft, lWidth);

                            break;

                        case "eoSupportEquipSet":
                            // Support equipment sets lay themselves out and return their own
                            // bottom, which becomes the next top.
                            p_Top = new S1000D_eoSupportEquipSet(lMaterialChilNodes, p_DMContext, p_Applicability).Perform(p_Top, lLeft, lWidth);
                            break;

                        case "eoExternalSupportEquipSet":
                            // External support equipment sets are handled the same way by their
                            // own class.
                            p_Top = new S1000D_eoExternalSupportEquipSet(lMaterialChilNodes, p_DMContext, p_Applicability).Perform(p_Top, lLeft, lWidth);
                            break;

                    }
                }
            }


            // Gap after the special tools section.
            p_Top += S1000D_StylesManager.SpaceAfter;


            // *** consumables
            lLeft = i_Left;
            lWidth = i_Width;
            // The CONSUMABLES heading is always drawn. Introductory paragraphs follow it, and then
            // supply sets and external supply sets.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold,
                                                           "CONSUMABLES: ",
                                                           p_Top, lLeft, lWidth).Bottom;

            // add consumables
            foreach (XmlNode lTmpNode in p_SourceNode.SelectNodes("eoMaterialInfoContent/eoSuppliesList/para"))
            {
                // Same paragraph settings as in the other sections.
                S1000D_Para lPara = new S1000D_Para(lTmpNode, p_DMContext, p_Applicability, 3, S1000D_StyleEnum.Default);

                p_Top = lPara.Perform(p_Top, lLeft, lWidth);
            }

            // supplies (eoSupplySet)
            XmlNodeList lEoSupplyList = p_SourceNode.SelectNodes("eoMaterialInfoContent/eoSuppliesList/eoSupplySet");
            // The extra gap after supply sets is added only when at least one eoSupplySet exists.
            if (lEoSupplyList.Count > 0)
            {
                foreach (XmlNode lSetNode in lEoSupplyList)
                {
                    // get applic
                    string lApplicID = "";
                    // Applicability handling matches the material sets: the attribute is trimmed,
                    // a missing value becomes an empty string, and sets that fail the check draw
                    // nothing.
                    if (lSetNode.Attributes["applicRefId"] != null)
                        lApplicID = lSetNode.Attributes["applicRefId"].Value.Trim();

                    if (S1000D_DmManager.isConfApplicableOnCurrentContext(lApplicID))
                    {
                        // display applic
                        p_Top += S1000D_StylesManager.SpaceBefore;
                        p_Top = S1000D_DmManager.EO_DisplayApplic(lApplicID, p_Top, i_Left, i_Width);
                        p_Top += S1000D_StylesManager.SpaceAfter;

                        // add name
                        p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Table_Title, GetInnerText(lSetNode.SelectSingleNode("name")), p_Top, lLeft, lWidth).Bottom;

                        p_Top += S1000D_StylesManager.SpaceAfter;

                        // get supply footnotes
                        XmlNodeList lSupplyFootnoteList = lSetNode.SelectNodes("footnote");
                        // Used supply footnotes and their 1-based numbering follow the same rules
                        // as for material sets, with references collected from the whole source
                        // node.
                        List<XmlNode> lSupplyUsedFootonoteList = new List<XmlNode>();


                        List<String> lSupplyFootnoteRefIdList = new List<string>();

                        // get all footnote refs
                        foreach (XmlNode lTmpNode in p_SourceNode.SelectNodes("descendant::footnoteRemarks/footnoteRef"))
                        {
                            if (lTmpNode.Attributes["internalRefId"] != null)
                                lSupplyFootnoteRefIdList.Add(lTmpNode.Attributes["internalRefId"].Value);
                        }

                        // extract used footnotes
                        foreach (XmlNode lFootnote in lSupplyFootnoteList)
                        {
                            if (lFootnote.Attributes["id"] != null)
                            {
                                if (lSupplyFootnoteRefIdList.Contains(lFootnote.Attributes["id"].Value))
                                {
                                    lSupplyUsedFootonoteList.Add(lFootnote);
                                }
                            }
                        }

                        // Set table content
                        string lSetId = "";
                        if (lSetNode.Attributes != null && lSetNode.Attributes["id"] != null)
                            lSetId = lSetNode.Attributes["id"].Value;

                        // TableId is set for this supply set and reset after it, as for material
                        // sets.
                        MRO_CONTEXT.TableId = lSetId + new Random(999).ToString();

                        pTabWidths = new List<double>();
                        pTabWidths.Add(8);
                        pTabWidths.Add(20);
                        pTabWidths.Add(33);
                        pTabWidths.Add(24);
                        pTabWidths.Add(15);
                        // Five columns (ITEM, REFERENCE CML, DESCRIPTION, DRAWING, SEE NOTES)
                        // split 8/20/33/24/15.
                        lTabContent = new S1000D_SimpleTable(p_Top, lLeft, lWidth, pTabWidths);

                        pObjectList.Clear();
                        pObjectList.Add("ITEM");
                        pObjectList.Add("REFERENCE CML");
                        pObjectList.Add("DESCRIPTION");
                        pObjectList.Add("DRAWING");
                        pObjectList.Add("SEE NOTES");
                        lTabContent.AddRow(S1000D_StyleEnum.Cell_Header, pObjectList, false);

                        // Add supplies
                        XmlNodeList lEoIndividualSupply = lSetNode.SelectNodes("eoIndividualSupply");
                        foreach (XmlNode lIndivSupplyNode in lEoIndividualSupply)
                        {
                            // Each eoIndividualSupply must contain an embeddedSupplyDescr. All
                            // cells of the row are read from it, and a missing one makes the
                            // following SelectSingleNode call throw.
                            XmlNode lSupplyDescr = lIndivSupplyNode.SelectSingleNode("embeddedSupplyDescr");
                            pObjectList.Clear();

                            // Add item value
                            if (lSupplyDescr.SelectSingleNode("shortName") != null)
                            {
                                // ITEM cell: the raw InnerText of shortName, or an empty cell when
                                // it is absent.
                                pObjectList.Add(lSupplyDescr.SelectSingleNode("shortName").InnerText);
                            }
                            else
                            {
                                pObjectList.Add("");
                            }

                            // Add CML values
                            if ((lSupplyDescr.SelectSingleNode("supplyRqmtRef") != null) || (lSupplyDescr.SelectSingleNode("supplyRef") != null))
                            {
                                // REFERENCE CML cell: supplyNumber from supplyRef or
                                // supplyRqmtNumber from supplyRqmtRef, whichever one is present.
                                // When neither is present, an empty string still fills the column.
                                if (lSupplyDescr.SelectSingleNode("supplyRqmtRef") != null)
                                {
                                    pObjectList.Add(GetAttributeValue(lSupplyDescr.SelectSingleNode("supplyRqmtRef"), "supplyRqmtNumber"));
                                }
                                if (lSupplyDescr.SelectSingleNode("supplyRef") != null)
                                {
                                    pObjectList.Add(GetAttributeValue(lSupplyDescr.SelectSingleNode("supplyRef"), "supplyNumber"));
                                }
                            }
                            else
                            {
                                pObjectList.Add("");
                            }

                            // Add name value
                            if (lSupplyDescr.SelectSingleNode("name") != null)
                            {
                                // DESCRIPTION cell from the name child through GetInnerText, or
                                // empty when it is absent.
                                pObjectList.Add(GetInnerText(lSupplyDescr.SelectSingleNode("name")));
                            }
                            else
                            {
                                pObjectList.Add("");
                            }

                            // Add drawing values
                            if ((lSupplyDescr.SelectSingleNode("supplyRqmtRef/refs/externalPubRef") != null) || (lSupplyDescr.SelectSingleNode("supplyRef/refs/externalPubRef") != null))
                            {
                                // DRAWING cell: the text of the externalPubRef found under either
                                // supplyRqmtRef/refs or supplyRef/refs. When neither exists, an
                                // empty string fills the column.
                                if (lSupplyDescr.SelectSingleNode("supplyRqmtRef/refs/externalPubRef") != null)
                                {
                                    pObjectList.Add(lSupplyDescr.SelectSingleNode("supplyRqmtRef/refs/externalPubRef").InnerText);
                                }
                                if (lSupplyDescr.SelectSingleNode("supplyRef/refs/externalPubRef") != null)
                                {
                                    pObjectList.Add(lSupplyDescr.SelectSingleNode("supplyRef/refs/externalPubRef").InnerText);
                                }
                            }
                            else
                            {
                                pObjectList.Add("");
                            }

                            // Add footnotes
                            int lFootNoteIndex = 0;
                            // SEE NOTES for a supply uses the footnoteRemarks under
                            // embeddedSupplyDescr, matched against this set's used-footnote list
                            // exactly as for materials.
                            List<int> lFootNoteIndexList = new List<int>();

                            foreach (XmlNode lFootnote in lSupplyUsedFootonoteList)
                            {
                                lFootNoteIndex++;

                                if (lFootnote.Attributes["id"] != null)
                                {
                                    foreach (XmlNode lFootnoteRef in lSupplyDescr.SelectNodes("footnoteRemarks/footnoteRef"))
                                    {
                                        if (lFootnote.Attributes["id"].Value == GetAttributeValue(lFootnoteRef, "internalRefId")) // foot note ref found
                                        {
                                            lFootNoteIndexList.Add(lFootNoteIndex);
                                        }
                                    }
                                }
                            }

                            // Produces cell text such as "(2) " for a supply that references the
                            // second used footnote.
                            string lNoteStr = "";
                            foreach (int lIndex in lFootNoteIndexList)
                            {
                                if (lIndex != 0)
                                    lNoteStr += "(" + lIndex.ToString() + ") ";
                            }

                            pObjectList.Add(lNoteStr);
                            lTabContent.AddRow(S1000D_StyleEnum.Cell_Standard, pObjectList, false);
                        }

                        // Draws the supply table. The notes table below it starts at the returned
                        // top.
                        p_Top = lTabContent.Perform(null);

                        // NOTES                      
                        pTabWidths = new List<double>();
                        pTabWidths.Add(100);

                        lTabFootNote = new S1000D_SimpleTable(p_Top, lLeft, lWidth, pTabWidths);

                        // note title
                        pObjectList.Clear();
                        pObjectList.Add("NOTE(S)");
                        lTabFootNote.AddRow(S1000D_StyleEnum.Cell_Header_Left, pObjectList, false);

                        // notes

                        if (lSetNode.SelectSingleNode("footnote") != null)
                        {
                            // header
                            p_Top = lTabFootNote.Perform(null);

                            // footnotes
                            lTabFootNote = new S1000D_SimpleTable(p_Top, lLeft, lWidth, new List<double>() { 5, 95 });
                            // Same two-column numbered notes layout as for material sets, used
                            // only when this supply set has footnotes.
                            lTabFootNote.SetStyles(new List<S1000D_StyleEnum> { S1000D_StyleEnum.Cell_NoRight, S1000D_StyleEnum.Cell_NoLeft });
                        }

                        // Unreferenced supply footnotes still get a row, with a blank label.
                        foreach (XmlNode lFootnote in lSupplyFootnoteList)
                        {
                            pObjectList.Clear();
                            if (lSupplyUsedFootonoteList.Contains(lFootnote))
                            {
                                // found 
                                int lFootNoteIndex = 0;
                                // Position lookup by id, with the same last-match rule as for
                                // material footnotes.
                                int lFootNoteIndexFound = 0;

                                foreach (XmlNode lTmpNode in lSupplyUsedFootonoteList)
                                {
                                    lFootNoteIndex++;
                                    if (lTmpNode.Attributes["id"] != null)
                                    {
                                        if (lTmpNode.Attributes["id"].Value == lFootnote.Attributes["id"].Value)
                                        {
                                            lFootNoteIndexFound = lFootNoteIndex;
                                        }
                                    }
                                }

                                lTabFootNote.AddRow(S1000D_StyleEnum.Cell_Standard, new List<object>()
                                                                                            {
                                                                                                //Textes
                                                                                                "(" + lFootNoteIndexFound.ToString() + "):",
                                                                                                //Footnote's strings extracted from xml
                                                                                                new S1000D_EO_FootNote(lFootnote, p_DMContext, p_Applicability)

                                                                                            }, false);
                            }
                            else
                            {
                                // not found
                                lTabFootNote.AddRow(S1000D_StyleEnum.Cell_Standard, new List<object>()
                                                                                            {
                                                                                                //Textes
                                                                                                " ",
                                                                                                //Footnote's strings extracted from xml
                                                                                                new S1000D_EO_FootNote(lFootnote, p_DMContext, p_Applicability)

                                                                                            }, false);
                            }

                        }

                        if (lSetNode.SelectSingleNode("footnote") != null)
                        {
                            // The notes header and rows are drawn only when the supply set has at
                            // least one footnote.
                            p_Top = lTabFootNote.Perform(p_DMContext);
                        }

                        p_Top += S1000D_StylesManager.SpaceAfter;
                    }

                    // Reset after every supply set, whether or not it was applicable.
                    MRO_CONTEXT.TableId = "";
                }

                p_Top += S1000D_StylesManager.SpaceAfter;
            }



            // external supply
            lEoSupplyList = p_SourceNode.SelectNodes("eoMaterialInfoContent/eoSuppliesList/eoExternalSupplySet");
            // External supply sets under eoSuppliesList are laid out after all eoSupplySet tables.
            // A trailing gap is added only when at least one exists.
            if (lEoSupplyList.Count > 0)
            {
                foreach (XmlNode lEoExternalSupply in lEoSupplyList)
                {
                    // External supplies are drawn by S1000D_eoExternalSupportEquipSet, the same
                    // class used for external support equipment under special tools.
                    p_Top = new S1000D_eoExternalSupportEquipSet(lEoExternalSupply, p_DMContext, p_Applicability).Perform(p_Top, lLeft, lWidth);
                }

                p_Top += S1000D_StylesManager.SpaceAfter;
            }


            // Gap closing the consumables section.
            p_Top += S1000D_StylesManager.SpaceAfter;

            // *** spares
            XmlNode lEoSpareList = p_SourceNode.SelectSingleNode("eoMaterialInfoContent/eoSparesList");
            // Unlike the other sections, the SPARES heading and its gap appear only when an
            // eoSparesList exists.
            if (lEoSpareList != null)
            {
                lLeft = i_Left;
                lWidth = i_Width;
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold,
                                                               "SPARES: ",
                                                               p_Top, lLeft, lWidth).Bottom;
                p_Top += S1000D_StylesManager.SpaceAfter;


                // Paragraphs, spare sets and external spare sets are drawn in source order. Any
                // other child is skipped.
                foreach (XmlNode lTmpNode in lEoSpareList.ChildNodes)
                {
                    switch (lTmpNode.Name)
                    {
                        case "para":

                            S1000D_Para lPara = new S1000D_Para(lTmpNode, p_DMContext, p_Applicability, 3, S1000D_StyleEnum.Default);

                            p_Top = lPara.Perform(p_Top, lLeft, lWidth);

                            break;

                        case "eoSpareSet":
                            // Spare sets lay themselves out and return their own bottom.
                            p_Top = new S1000D_eoSpareSet(lTmpNode, p_DMContext, p_Applicability).Perform(p_Top, lLeft, lWidth);
                            break;

                        case "eoExternalSpareSet":
                            p_Top = new S1000D_eoExternalSpareSet(lTmpNode, p_DMContext, p_Applicability).Perform(p_Top, lLeft, lWidth);
                            break;
                    }
                }

                // Gap after the spares section, added only when the list exists.
                p_Top += S1000D_StylesManager.SpaceAfter;
            }

            // *** removed spares
            lLeft = i_Left;
            lWidth = i_Width;
            // The interchangeable parts heading is always drawn, even without an
            // eoRemovedSparesList.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold,
                                                           "INTERCHANGEABLE/MIXABLE/RE-INDENTIFIED PART:",
                                                           p_Top, lLeft, lWidth).Bottom;


            // add removed spares paragraphs
            foreach (XmlNode lTmpNode in p_SourceNode.SelectNodes("eoMaterialInfoContent/eoRemovedSparesList/para"))
            {
                // Introductory paragraphs of the removed spares list come before any set tables.
                S1000D_Para lPara = new S1000D_Para(lTmpNode, p_DMContext, p_Applicability, 3, S1000D_StyleEnum.Default);

                p_Top = lPara.Perform(p_Top, lLeft, lWidth);
            }

            // manage eoRemovedSpareSet

            foreach (XmlNode lRemRemovedSetNode in p_SourceNode.SelectNodes("eoMaterialInfoContent/eoRemovedSparesList/eoRemovedSpareSet"))
            {
                // get applic
                string lApplicID = "";
                // Applicability handling matches the other set kinds.
                if (lRemRemovedSetNode.Attributes["applicRefId"] != null)
                    lApplicID = lRemRemovedSetNode.Attributes["applicRefId"].Value.Trim();

                if (S1000D_DmManager.isConfApplicableOnCurrentContext(lApplicID))
                {
                    // display applic
                    p_Top += S1000D_StylesManager.SpaceBefore;
                    // Applicable removed-spare sets start with the applicability banner across the
                    // full band.
                    p_Top = S1000D_DmManager.EO_DisplayApplic(lApplicID, p_Top, i_Left, i_Width);
                    p_Top += S1000D_StylesManager.SpaceAfter;

                    // add name
                    string lSetName = "";
                    // The title here is the raw InnerText of name, with an empty string when it is
                    // missing, rather than GetInnerText as in the material sets.
                    if (lRemRemovedSetNode.SelectSingleNode("name") != null)
                        lSetName = lRemRemovedSetNode.SelectSingleNode("name").InnerText;
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Table_Title, lSetName, p_Top, lLeft, lWidth).Bottom;

                    p_Top += S1000D_StylesManager.SpaceAfter;

                    // get removed spare footnotes
                    XmlNodeList lRemovedFootnotes = lRemRemovedSetNode.SelectNodes("footnote");
                    List<XmlNode> lRemovedUsedFootonotes = new List<XmlNode>();


                    // Reference ids come from the whole source node, as in the other sections. A
                    // footnote counts as used if any footnoteRef in the element names its id.
                    List<String> lRemovedFootnoteRefIdList = new List<string>();

                    // get all footnote refs
                    foreach (XmlNode lTmpNode in p_SourceNode.SelectNodes("descendant::footnoteRemarks/footnoteRef"))
                    {
                        if (lTmpNode.Attributes["internalRefId"] != null)
                            lRemovedFootnoteRefIdList.Add(lTmpNode.Attributes["internalRefId"].Value);
                    }

                    // extract used footnotes
                    foreach (XmlNode lFootnote in lRemovedFootnotes)
                    {
                        if (lFootnote.Attributes["id"] != null)
                        {
                            if (lRemovedFootnoteRefIdList.Contains(lFootnote.Attributes["id"].Value))
                            {
                                lRemovedUsedFootonotes.Add(lFootnote);
                            }
                        }
                    }

                    // Set table content
                    string lSetId = "";
                    if (lRemRemovedSetNode.Attributes != null && lRemRemovedSetNode.Attributes["id"] != null)
                        lSetId = lRemRemovedSetNode.Attributes["id"].Value;

                    // TableId is set for this removed-spare set and reset after it.
                    MRO_CONTEXT.TableId = lSetId + new Random(999).ToString();

                    // The eoMaterialType attribute selects the table layout. A set with any other
                    // value, or with no attribute, gets no content table, but its notes are still
                    // handled below.
                    string lRemType = lRemRemovedSetNode.Attributes["eoMaterialType"] != null ? lRemRemovedSetNode.Attributes["eoMaterialType"].Value : "";
                    switch (lRemType)
                    {
                        case "eomt05":
                            pTabWidths = new List<double>();
                            pTabWidths.Add(8);
                            pTabWidths.Add(27);
                            pTabWidths.Add(15);
                            pTabWidths.Add(8);
                            pTabWidths.Add(27);
                            pTabWidths.Add(15);

                            // Six-column layout for eomt05, with widths 8/27/15/8/27/15.
                            lTabContent = new S1000D_SimpleTable(p_Top, lLeft, lWidth, pTabWidths);

                            pObjectList.Clear();
                            pObjectList.Add("ITEM");
                            pObjectList.Add("NEW PART No.");
                            pObjectList.Add("KEYWORD");
                            pObjectList.Add("ITEM");
                            pObjectList.Add("OLD PART No.");
                            pObjectList.Add("SEE NOTES");

                            lTabContent.AddRow(S1000D_StyleEnum.Cell_Header, pObjectList, false);

                            // Add Removed Spare
                            foreach (XmlNode lRemovedSpareNode in lRemRemovedSetNode.SelectNodes("eoIndividualRemovedSpare"))
                            {
                                // Each eoIndividualRemovedSpare in an eomt05 set must have both
                                // eoRemovedSpareDescr and eoInterchange. Both are dereferenced
                                // without a null check.
                                XmlNode lRemDescrNode = lRemovedSpareNode.SelectSingleNode("eoRemovedSpareDescr");
                                XmlNode lInterChangeNode = lRemovedSpareNode.SelectSingleNode("eoInterchange");
                                pObjectList.Clear();

                                // <eoInterchange><eoReplacement><eoDrawingRef sbItem>
                                if (lInterChangeNode.SelectSingleNode("eoReplacement/eoDrawingRef") != null &&
                                    lInterChangeNode.SelectSingleNode("eoReplacement/eoDrawingRef").Attributes["sbItem"] != null)
                                {
                                    // First cell: the sbItem attribute of
                                    // eoReplacement/eoDrawingRef, or empty when the element or the
                                    // attribute is missing.
                                    pObjectList.Add(lInterChangeNode.SelectSingleNode("eoReplacement/eoDrawingRef").Attributes["sbItem"].Value);
                                }
                                else
                                {
                                    pObjectList.Add("");
                                }

                                // <eoInterchange><eoReplacement><eoAlteredToPart><partRef partNumberValue>
                                if (lInterChangeNode.SelectSingleNode("eoReplacement/eoAlteredToPart/partRef") != null &&
                                    lInterChangeNode.SelectSingleNode("eoReplacement/eoAlteredToPart/partRef").Attributes["partNumberValue"] != null)
                                {
                                    // Second cell: partNumberValue of the part named in
                                    // eoReplacement/eoAlteredToPart/partRef.
                                    pObjectList.Add(lInterChangeNode.SelectSingleNode("eoReplacement/eoAlteredToPart/partRef").Attributes["partNumberValue"].Value);
                                }
                                else
                                {
                                    pObjectList.Add("");
                                }

                                // <eoRemovedSpare><name>
                                if (lRemDescrNode.SelectSingleNode("name") != null)
                                {
                                    // Third cell, under the KEYWORD header: the raw name text of
                                    // the removed spare description.
                                    pObjectList.Add(lRemDescrNode.SelectSingleNode("name").InnerText);
                                }
                                else
                                {
                                    pObjectList.Add("");
                                }

                                // <eoRemovedSpare><shortName>
                                if (lRemDescrNode.SelectSingleNode("shortName") != null)
                                {
                                    // Fourth cell, under the second ITEM header: the shortName
                                    // text.
                                    pObjectList.Add(lRemDescrNode.SelectSingleNode("shortName").InnerText);
                                }
                                else
                                {
                                    pObjectList.Add("");
                                }

                                // <eoRemovedSpare><partRef partNumberValue>
                                if (lRemDescrNode.SelectSingleNode("partRef") != null &&
                                    lRemDescrNode.SelectSingleNode("partRef").Attributes["partNumberValue"] != null)
                                {
                                    // Fifth cell: the removed part's own partRef number, which
                                    // sits under the OLD PART No. header.
                                    pObjectList.Add(lRemDescrNode.SelectSingleNode("partRef").Attributes["partNumberValue"].Value);
                                }
                                else
                                {
                                    pObjectList.Add("");
                                }



                                // Note numbering for the removed spare uses footnoteRemarks under
                                // eoRemovedSpareDescr, matched against this set's used-footnote
                                // list.
                                int lFootNoteIndex = 0;
                                List<int> lFootNoteIndexList = new List<int>();

                                foreach (XmlNode lFootnote in lRemovedUsedFootonotes)
                                {
                                    lFootNoteIndex++;

                                    if (lFootnote.Attributes["id"] != null)
                                    {
                                        foreach (XmlNode lFootnoteRef in lRemDescrNode.SelectNodes("footnoteRemarks/footnoteRef"))
                                        {
                                            if (lFootnote.Attributes["id"].Value == GetAttributeValue(lFootnoteRef, "internalRefId")) // foot note ref found
                                            {
                                                lFootNoteIndexList.Add(lFootNoteIndex);
                                            }
                                        }
                                    }
                                }

                                // Gives a cell text such as "(1) (3) ".
                                string lNoteStr = "";
                                foreach (int lIndex in lFootNoteIndexList)
                                {
                                    if (lIndex != 0)
                                        lNoteStr += "(" + lIndex.ToString() + ") ";
                                }

                                pObjectList.Add(lNoteStr);
                                lTabContent.AddRow(S1000D_StyleEnum.Cell_Standard, pObjectList, false);

                            }

                            // Table content
                            p_Top = lTabContent.Perform(null);


                            // In the eomt05 case the table is drawn before leaving the switch, and
                            // the notes follow after the switch.
                            break;


                        // Five-column layout for eomt58 (DESCRIPTION, OLD PART No., NEW PART No.,
                        // INT, SEE NOTES) split 30/25/25/7/13.
                        case "eomt58":
                            pTabWidths = new List<double>();
                            pTabWidths.Add(30);
                            pTabWidths.Add(25);
                            pTabWidths.Add(25);
                            pTabWidths.Add(7);
                            pTabWidths.Add(13);


                            lTabContent = new S1000D_SimpleTable(p_Top, lLeft, lWidth, pTabWidths);

                            pObjectList.Clear();
                            pObjectList.Add("DESCRIPTION");
                            pObjectList.Add("OLD PART No.");
                            pObjectList.Add("NEW PART No.");
                            pObjectList.Add("INT");
                            pObjectList.Add("SEE NOTES");

                            lTabContent.AddRow(S1000D_StyleEnum.Cell_Header, pObjectList, false);

                            // Add Removed Spares

                            foreach (XmlNode lRemovedSpareNode in lRemRemovedSetNode.SelectNodes("eoIndividualRemovedSpare"))
                            {
                                XmlNode lRemovedSpareDescrNode = lRemovedSpareNode.SelectSingleNode("eoRemovedSpareDescr");
                                XmlNode lInterchangeNode = lRemovedSpareNode.SelectSingleNode("eoInterchange");
                                pObjectList.Clear();

                                // Add item value
                                if (lRemovedSpareDescrNode.SelectSingleNode("name") != null)
                                {
                                    // Missing values in this layout fall back to a single space
                                    // instead of the empty string used by the other layouts.
                                    pObjectList.Add(lRemovedSpareDescrNode.SelectSingleNode("name").InnerText);
                                }
                                else
                                {
                                    pObjectList.Add(" ");
                                }

                                //Add old part number
                                if (lRemovedSpareDescrNode.SelectSingleNode("partRef") != null)
                                {
                                    // When partRef exists it must carry partNumberValue. The
                                    // attribute's Value is read without a null check.
                                    pObjectList.Add(lRemovedSpareDescrNode.SelectSingleNode("partRef").Attributes["partNumberValue"].Value);
                                }
                                else
                                {
                                    pObjectList.Add(" ");
                                }

                                //Add new part number

                                if (lInterchangeNode.SelectSingleNode("eoReplacement/replacedBy/partRef") != null)
                                {
                                    // New part number from eoReplacement/replacedBy/partRef. This
                                    // requires eoInterchange to be present and the partRef to
                                    // carry partNumberValue.
                                    pObjectList.Add(lInterchangeNode.SelectSingleNode("eoReplacement/replacedBy/partRef").Attributes["partNumberValue"].Value);
                                }
                                else
                                {
                                    pObjectList.Add(" ");
                                }

                                //Add interchangeability

                                if (lInterchangeNode.SelectSingleNode("eoReplacement/replacedBy") != null)
                                {
                                    // The INT column shows the replacementCode attribute of
                                    // replacedBy, and that attribute must exist whenever
                                    // replacedBy does.
                                    pObjectList.Add(lInterchangeNode.SelectSingleNode("eoReplacement/replacedBy").Attributes["replacementCode"].Value);
                                }
                                else
                                {
                                    pObjectList.Add(" ");
                                }

                                // Note numbers are computed the same way as in eomt05, from
                                // footnoteRemarks under eoRemovedSpareDescr.
                                int lFootNoteIndex = 0;
                                List<int> lFootNoteIndexList = new List<int>();

                                foreach (XmlNode lFootnote in lRemovedUsedFootonotes)
                                {
                                    lFootNoteIndex++;

                                    if (lFootnote.Attributes["id"] != null)
                                    {
                                        foreach (XmlNode lFootnoteRef in lRemovedSpareDescrNode.SelectNodes("footnoteRemarks/footnoteRef"))
                                        {
                                            if (lFootnote.Attributes["id"].Value == GetAttributeValue(lFootnoteRef, "internalRefId")) // foot note ref found
                                            {
                                                lFootNoteIndexList.Add(lFootNoteIndex);
                                            }
                                        }
                                    }
                                }

                                string lNoteStr = "";
                                foreach (int lIndex in lFootNoteIndexList)
                                {
                                    if (lIndex != 0)
                                        lNoteStr += "(" + lIndex.ToString() + ") ";
                                }

                                pObjectList.Add(lNoteStr);
                                // Five cells per row, matching the five headers.
                                lTabContent.AddRow(S1000D_StyleEnum.Cell_Standard, pObjectList, false);

                            }

                            // Table content
                            p_Top = lTabContent.Perform(null);

                            break;


                        // Three-column layout for eomt59 (DESCRIPTION, OLD PART No., SEE NOTES)
                        // split 40/45/15. It uses only the removed spare description, not
                        // eoInterchange.
                        case "eomt59":
                            pTabWidths = new List<double>();
                            pTabWidths.Add(40);
                            pTabWidths.Add(45);
                            pTabWidths.Add(15);


                            lTabContent = new S1000D_SimpleTable(p_Top, lLeft, lWidth, pTabWidths);

                            pObjectList.Clear();
                            pObjectList.Add("DESCRIPTION");
                            pObjectList.Add("OLD PART No.");
                            pObjectList.Add("SEE NOTES");


                            lTabContent.AddRow(S1000D_StyleEnum.Cell_Header, pObjectList, false);

                            // Add Removed Spares

                            foreach (XmlNode lRemovedNode in lRemRemovedSetNode.SelectNodes("eoIndividualRemovedSpare"))
                            {
                                XmlNode lRemovedSpareDescr = lRemovedNode.SelectSingleNode("eoRemovedSpareDescr");

                                pObjectList.Clear();

                                // Add description value
                                if (lRemovedSpareDescr.SelectSingleNode("name") != null)
                                {
                                    pObjectList.Add(lRemovedSpareDescr.SelectSingleNode("name").InnerText);
                                }
                                else
                                {
                                    pObjectList.Add("");
                                }

                                // Add old part number
                                if (lRemovedSpareDescr.SelectSingleNode("partRef") != null)
                                {
                                    // When partRef exists it must carry partNumberValue.
                                    pObjectList.Add(lRemovedSpareDescr.SelectSingleNode("partRef").Attributes["partNumberValue"].Value);
                                }
                                else
                                {
                                    pObjectList.Add("");
                                }

                                // Note numbering matches the other removed-spare layouts.
                                int lFootNoteIndex = 0;
                                List<int> lFootNoteIndexList = new List<int>();

                                foreach (XmlNode lFootnote in lRemovedUsedFootonotes)
                                {
                                    lFootNoteIndex++;

                                    if (lFootnote.Attributes["id"] != null)
                                    {
                                        foreach (XmlNode lFootnoteRef in lRemovedSpareDescr.SelectNodes("footnoteRemarks/footnoteRef"))
                                        {
                                            if (lFootnote.Attributes["id"].Value == GetAttributeValue(lFootnoteRef, "internalRefId")) // foot note ref found
                                            {
                                                lFootNoteIndexList.Add(lFootNoteIndex);
                                            }
                                        }
                                    }
                                }

                                string lNoteStr = "";
                                foreach (int lIndex in lFootNoteIndexList)
                                {
                                    if (lIndex != 0)
                                        lNoteStr += "(" + lIndex.ToString() + ") ";
                                }

                                pObjectList.Add(lNoteStr);
                                lTabContent.AddRow(S1000D_StyleEnum.Cell_Standard, pObjectList, false);

                            }

                            // Table content
                            p_Top = lTabContent.Perform(null);



                            break;
                    }



                    // The notes table comes after the switch, so it is built for every applicable
                    // removed-spare set, including sets whose type matched no case.
                    pTabWidths = new List<double>();
                    pTabWidths.Add(100);

                    // Header-only notes table placed below whatever was drawn last.
                    lTabFootNote = new S1000D_SimpleTable(p_Top, lLeft, lWidth, pTabWidths);

                    // note title
                    pObjectList.Clear();
                    pObjectList.Add("NOTE(S)");
                    lTabFootNote.AddRow(S1000D_StyleEnum.Cell_Header_Left, pObjectList, false);

                    // notes

                    if (lRemRemovedSetNode.SelectSingleNode("footnote") != null)
                    {
                        // header
                        p_Top = lTabFootNote.Perform(null);

                        // footnotes
                        lTabFootNote = new S1000D_SimpleTable(p_Top, lLeft, lWidth, new List<double>() { 5, 95 });
                        // Two-column 5/95 numbered table with the same border styles as the other
                        // notes tables, used only when the set has footnotes.
                        lTabFootNote.SetStyles(new List<S1000D_StyleEnum> { S1000D_StyleEnum.Cell_NoRight, S1000D_StyleEnum.Cell_NoLeft });
                    }

                    // Every footnote of the removed-spare set gets a row. Unreferenced footnotes
                    // get a blank label.
                    foreach (XmlNode lFootnote in lRemovedFootnotes)
                    {
                        pObjectList.Clear();
                        if (lRemovedUsedFootonotes.Contains(lFootnote))
                        {
                            // found 
                            int lFootNoteIndex = 0;
                            // Position lookup by id in the used list. It always finds a match for
                            // a used footnote, and the last duplicate id wins.
                            int lFootNoteIndexFound = 0;

                            foreach (XmlNode lTmpNode in lRemovedUsedFootonotes)
                            {
                                lFootNoteIndex++;
                                if (lTmpNode.Attributes["id"] != null)
                                {
                                    if (lTmpNode.Attributes["id"].Value == lFootnote.Attributes["id"].Value)
                                    {
                                        lFootNoteIndexFound = lFootNoteIndex;
                                    }
                                }
                            }

                            // The "(n):" label matches the number printed in the SEE NOTES cells
                            // of this set's table.
                            lTabFootNote.AddRow(S1000D_StyleEnum.Cell_Standard, new List<object>()
                                                                                        {
                                                                                            //Textes
                                                                                            "(" + lFootNoteIndexFound.ToString() + "):",
                                                                                            //Footnote's strings extracted from xml
                                                                                            new S1000D_EO_FootNote(lFootnote, p_DMContext, p_Applicability)

                                                                                        }, false);
                        }
                        else
                        {
                            // not found
                            lTabFootNote.AddRow(S1000D_StyleEnum.Cell_Standard, new List<object>()
                                                                                        {
                                                                                            //Textes
                                                                                            " ",
                                                                                            //Footnote's strings extracted from xml
                                                                                            new S1000D_EO_FootNote(lFootnote, p_DMContext, p_Applicability)

                                                                                        }, false);
                        }

                    }

                    // Without footnotes neither the NOTE(S) header nor any rows are drawn for this
                    // set.
                    if (lRemRemovedSetNode.SelectSingleNode("footnote") != null)
                    {
                        p_Top = lTabFootNote.Perform(p_DMContext);
                    }

                    // Gap after each applicable removed-spare set.
                    p_Top += S1000D_StylesManager.SpaceAfter;

                }

                // Reset after every removed-spare set, applicable or not.
                MRO_CONTEXT.TableId = "";
            }

            // Two gaps separate the block from the separation line.
            p_Top += S1000D_StylesManager.SpaceAfter;
            p_Top += S1000D_StylesManager.SpaceAfter;

            // Add separation line
            p_Top = AJCP_ELEMENT.AddSeparationLine(p_Top);

            // The returned top lies below the separation line, ready for the next element.
            return p_Top;
        }
    }
}
