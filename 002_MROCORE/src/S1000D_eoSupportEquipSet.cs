/*
 * Renders a support-equipment set as a titled table. Item rows are bucketed by the text of their
 * eoInstructionRef; the ungrouped bucket is drawn first, each other bucket follows under its own
 * heading row, and the cited footnotes are listed last. Footnotes are numbered in the order they
 * are first cited while rows are built, and one footNoteRef map drives both the "SEE NOTES" cells
 * and the final note list. Every table starts at the running p_Top and returns its new bottom, and
 * rows added to RecordsetText are tagged Header or Body by index range while MRO_CONTEXT.TableId
 * names the table.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE
{
    public class S1000D_eoSupportEquipSet : S1000D_ELEMENT
    {
        /// <summary>
        /// Shared by every instance, so each Perform call takes the next number for its TableId,
        /// starting with "ToolsTable_0".
        /// </summary>
        private static int m_TableCount;
        public S1000D_eoSupportEquipSet(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base (i_Node, i_DMContext, i_ParentApplicability) { }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (InitDisplay(i_Top, i_Left, i_Width) == false) { return i_Top; }

            Dictionary<string, XmlNode> notes = new Dictionary<string, XmlNode>();
            Dictionary<string, List<XmlNode>> groups = new Dictionary<string, List<XmlNode>>();
            // Only eoIndividualSupportEquip and footnote children are collected here, and the name
            // child is read separately for the title. When a footnote id repeats, the first node
            // is kept.
            foreach (XmlNode child in p_SourceNode.ChildNodes)
            {
                switch (child.Name)
                {
                    case "eoIndividualSupportEquip":
                        // Items with empty reference text share the "" key, which marks the
                        // ungrouped bucket.
                        string str = GetInnerText(child.SelectSingleNode("eoInstructionRef"));
                        if (groups.ContainsKey(str) == false) { groups.Add(str, new List<XmlNode>()); }
                        groups[str].Add(child);
                        break;
                    case "footnote":
                        string idStr = GetAttributeValue(child, "id");
                        if (notes.ContainsKey(idStr) == false) { notes.Add(idStr, child); }
                        break;
                }
            }

            //----------  Print the title of control section
            p_Top += S1000D_StylesManager.SpaceBefore;
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Table_Title, GetInnerText(p_SourceNode.SelectSingleNode("name")), p_Top, p_Left, p_Width).Bottom;
            p_Top += S1000D_StylesManager.SpaceAfter;

            int tableid = m_TableCount++;
            MRO_CONTEXT.TableId = "ToolsTable_" + tableid;

            //----------  Make table headings
            int startIndex = Recordsets.RecordsetText.Rows.Count;
            // The six widths match the six headings and sum to 100, like the single 100 and the
            // 5/95 tables below. Rows appended between startIndex and the row count after the
            // heading's Perform are the heading rows tagged Header.
            List<double> columns = new List<double> { 8, 27, 11, 15, 24, 15 };
            S1000D_SimpleTable table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, columns);
            table.AddRow(S1000D_StyleEnum.Table_A320_Heading, new List<string> { "ITEM", "PART No", "QTY (UM)", "KEYWORD", "DRAWING", "SEE NOTES" }, false);
            p_Top = table.Perform(null);
            for (int k = startIndex; k < Recordsets.RecordsetText.Rows.Count; k++) { Recordsets.RecordsetText.Rows[k].TableMode = TableModeEnum.Header; }
            
            //----------  Make table contents
            startIndex = Recordsets.RecordsetText.Rows.Count;
            // Maps a footnote id to its number, assigned as Count + 1 when the note is first
            // cited. If the first row cites f2 and the next cites f1 and f2, then f2 is (1) and f1
            // is (2), and the cells read "(1)" and "(2) (1)".
            Dictionary<string, int> footNoteRef = new Dictionary<string, int>();
            if (groups.ContainsKey("") == true)
            {
                table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, columns);
                foreach (XmlNode eoGroup in groups[""])
                {
                    foreach (XmlNode network in eoGroup.SelectNodes("embeddedSupportEquipDescr"))
                    {
                        string ItemNum = GetInnerText(network.SelectSingleNode("shortName"));
                        string PartNum = GetAttributeValue(network.SelectSingleNode("toolRef"), "toolNumber");
                        string QtyUm = GetInnerText(network.SelectSingleNode("reqQuantity"));
                        // Only the exact text "As required" is shortened; other quantities are
                        // shown as read.
                        if (QtyUm == "As required") { QtyUm = "As req."; }
                        string Keyword = GetInnerText(network.SelectSingleNode("name"));
                        string Drawing = GetInnerText(network.SelectSingleNode("externalPubRef/externalPubRefIdent/externalPubTitle"));
                        string SeeNotes = "";
                        foreach (XmlNode noteref in network.SelectNodes("footnoteRemarks/footnoteRef"))
                        {
                            string refIdStr = GetAttributeValue(noteref, "internalRefId");
                            // References to ids not found among the set's footnotes get no number
                            // and are left out of the cell.
                            if (notes.ContainsKey(refIdStr) == true)
                            {
                                if (footNoteRef.ContainsKey(refIdStr) == false) { footNoteRef.Add(refIdStr, footNoteRef.Count + 1); }
                                SeeNotes += " (" + footNoteRef[refIdStr] + ")";
                            }
                        }

                        table.AddRow(S1000D_StyleEnum.Table_A320_Body, new List<string> { ItemNum, PartNum, QtyUm, Keyword, Drawing, SeeNotes.Trim() }, false);
                    }
                }
                p_Top = table.Perform(p_DMContext);
            }

            // Named buckets follow in the dictionary's enumeration order; the "" bucket is skipped
            // here because it was drawn above.
            foreach(string groupedBy in groups.Keys)
            {
                if (groupedBy != "")
                {
                    // Each named bucket gets a full-width row holding its reference text, followed
                    // by its own item table at the same column widths.
                    table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double> { 100 });
                    table.AddRow(S1000D_StyleEnum.Being_Done_TEXT, new List<string> { groupedBy });
                    p_Top = table.Perform(p_DMContext);

                    table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, columns);
                    foreach (XmlNode eoGroup in groups[groupedBy])
                    {
                        foreach (XmlNode network in eoGroup.SelectNodes("embeddedSupportEquipDescr"))
                        {
                            string ItemNum = GetInnerText(network.SelectSingleNode("shortName"));
                            string PartNum = GetAttributeValue(network.SelectSingleNode("toolRef"), "toolNumber");
                            string QtyUm = GetInnerText(network.SelectSingleNode("reqQuantity"));
                            if (QtyUm == "As required") { QtyUm = "As req."; }
                            string Keyword = GetInnerText(network.SelectSingleNode("name"));
                            string Drawing = GetInnerText(network.SelectSingleNode("externalPubRef/externalPubRefIdent/externalPubTitle"));
                            string SeeNotes = "";
                            foreach (XmlNode noteref in network.SelectNodes("footnoteRemarks/footnoteRef"))
                            {
                                string refIdStr = GetAttributeValue(noteref, "internalRefId");
                                if (notes.ContainsKey(refIdStr) == true)
                                {
                                    if (footNoteRef.ContainsKey(refIdStr) == false) { footNoteRef.Add(refIdStr, footNoteRef.Count + 1); }
                                    SeeNotes += " (" + footNoteRef[refIdStr] + ")";
                                }
                            }

                            table.AddRow(S1000D_StyleEnum.Table_A320_Body, new List<string> { ItemNum, PartNum, QtyUm, Keyword, Drawing, SeeNotes.Trim() }, false);
                        }
                    }
                    p_Top = table.Perform(p_DMContext);
                }
            }

            //----------  Add footnotes if needed
            if (footNoteRef.Count > 0)
            {
                // Only notes that were actually cited get listed, under a "NOTE(S):" row. Each has
                // its "(n) :" label in the narrow column and its footnote body, rendered by
                // S1000D_EO_FootNote, in the wide one.
                table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double> { 100 });
                table.AddRow(S1000D_StyleEnum.Being_Done_TEXT, new List<string> { "NOTE(S):" });
                p_Top = table.Perform(p_DMContext);

                table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double> { 5, 95 });
                table.SetStyles(new List<S1000D_StyleEnum> { S1000D_StyleEnum.Cell_NoRight, S1000D_StyleEnum.Cell_NoLeft });

                foreach (string noteIndex in footNoteRef.Keys)
                {
                    table.AddRow(S1000D_StyleEnum.Note_Textual, new List<Object> { "(" + footNoteRef[noteIndex] + ") :", new S1000D_EO_FootNote(notes[noteIndex], p_DMContext, p_Applicability) });
                }
                p_Top = table.Perform(p_DMContext);
            }


            // Everything drawn after the heading, including group rows and the note list, is
            // tagged Body. The blank row added below comes later and falls outside this range.
            for (int k = startIndex; k < Recordsets.RecordsetText.Rows.Count; k++) { Recordsets.RecordsetText.Rows[k].TableMode = TableModeEnum.Body; }

            // Clearing TableId ends the table, so it holds "ToolsTable_n" only while this method
            // draws.
            MRO_CONTEXT.TableId = "";
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, " ", p_Top, p_Left, p_Width).Bottom;
            return p_Top;
        }
    }
}
