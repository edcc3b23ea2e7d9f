/* :tabSize=4:indentSize=4:noTabs=true:mode=Csharp:maxLineLen=128: */

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

using MRO.CORE;
using PELTAFEN.CORE.DORLATIA;
using static MRO.CORE.Recordsets;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /*==============================================================================================================================
	*                                                A10 <eoPlanningInfo> ELEMENT
	*=============================================================================================================================*/
    public class S1000D_eoPlanningInfo : S1000D_ELEMENT
    {
        /// <summary>
        /// Holds no state of its own; the node, data module context and parent applicability go to
        /// the base element and are read back in Perform as p_SourceNode, p_DMContext and
        /// p_Applicability.
        /// </summary>
        public S1000D_eoPlanningInfo(XmlNode i_Node, S1000D_DM i_DMContext,
            S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        /// <summary>
        /// Display
        /// </summary>
        /// <param name="i_Top"></param>
        /// <param name="i_Left"></param>
        /// <param name="i_Width"></param>
        /// <returns></returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // InitDisplay sets p_Top, p_Left and p_Width for this element; when it returns false
            // the caller's top is returned unchanged, so nothing is drawn and no vertical space is
            // used.
            if (InitDisplay(i_Top, i_Left, i_Width) == false)
                return i_Top;

            #region TITLE
            // A noInfo child suppresses both heading lines and the introductory para, but the
            // eoTopic children below are still laid out.
            if (p_SourceNode.SelectSingleNode("noInfo") == null)
            {
                // Each S1000D_AddRow returns the placed row, and its Bottom becomes the next top,
                // so rows stack downward in the order they are written.
                p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "ENGINEERING ORDER MODIFICATION",
                                                    p_Top, p_Left, p_Width, 0).Bottom;
                p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "PLANNING INFORMATION", p_Top, p_Left,
                                                    p_Width, 0).Bottom;
                p_Top += S1000D_StylesManager.SpaceAfter;
                // Only the first para child is rendered, with level 3 and the Default style passed
                // straight to S1000D_Para; if there is no para, SelectSingleNode gives null and
                // that null is what the constructor receives.
                p_Top = new S1000D_Para(p_SourceNode.SelectSingleNode("para"), p_DMContext, p_Applicability, 3,
                    S1000D_StyleEnum.Default).Perform(p_Top, p_Left, p_Width);
                p_Top += S1000D_StylesManager.SpaceAfter;
            }
            #endregion

            #region CONTENTS
            // Topics are drawn in document order, and the returned top is threaded through every
            // call, so each topic starts below the previous topic's separation line.
            foreach (XmlNode l_Node in p_SourceNode.SelectNodes("eoTopic"))
            {
                S1000D_eoTopic l_ELEMENT = new S1000D_eoTopic(l_Node, p_DMContext, p_Applicability);
                p_Top = l_ELEMENT.Perform(p_Top, p_Left, p_Width);
                p_Top = DORLATIA_ELEMENT.AddSeparationLine(p_Top);
            }
            #endregion

            // Returns the bottom of the last drawn item so the parent can continue laying out
            // below it.
            return p_Top;
        }
    }

    /*==============================================================================================================================
	*                                                A10 <eoRevisionInfo> ELEMENT
	*=============================================================================================================================*/
    public class S1000D_eoRevisionInfo : S1000D_ELEMENT
    {
        /// <summary>
        /// Same pass-through constructor as eoPlanningInfo; all state lives in the base element.
        /// </summary>
        public S1000D_eoRevisionInfo(XmlNode i_Node, S1000D_DM i_DMContext,
            S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        /// <summary>
        /// Display
        /// </summary>
        /// <param name="i_Top"></param>
        /// <param name="i_Left"></param>
        /// <param name="i_Width"></param>
        /// <returns></returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (InitDisplay(i_Top, i_Left, i_Width) == false)
                return i_Top;

            #region TITLE
            // Same layout as eoPlanningInfo: only the second heading text differs, and noInfo
            // again hides the headings and para but not the topics.
            if (p_SourceNode.SelectSingleNode("noInfo") == null)
            {
                p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "ENGINEERING ORDER MODIFICATION",
                                                    p_Top, p_Left, p_Width, 0).Bottom;
                p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "REVISION ", p_Top, p_Left,
                                                    p_Width, 0).Bottom;
                p_Top += S1000D_StylesManager.SpaceAfter;
                p_Top = new S1000D_Para(p_SourceNode.SelectSingleNode("para"), p_DMContext, p_Applicability, 3,
                    S1000D_StyleEnum.Default).Perform(p_Top, p_Left, p_Width);
                p_Top += S1000D_StylesManager.SpaceAfter;
            }
            #endregion

            #region CONTENTS
            foreach (XmlNode l_Node in p_SourceNode.SelectNodes("eoTopic"))
            {
                S1000D_eoTopic l_ELEMENT = new S1000D_eoTopic(l_Node, p_DMContext, p_Applicability);
                p_Top = l_ELEMENT.Perform(p_Top, p_Left, p_Width);
                p_Top = DORLATIA_ELEMENT.AddSeparationLine(p_Top);
            }
            #endregion

            return p_Top;
        }
    }

    /*==============================================================================================================================
	*                                                A10 <eoSpareSet> ELEMENT
	*=============================================================================================================================*/
    public class S1000D_eoSpareSet : S1000D_ELEMENT
    {
        public S1000D_eoSpareSet(XmlNode i_Node, S1000D_DM i_DMContext,
            S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        /// <summary>
        /// Display
        /// </summary>
        /// <param name="i_Top"></param>
        /// <param name="i_Left"></param>
        /// <param name="i_Width"></param>
        /// <returns></returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // The id attribute, or an empty string if absent, starts the TableId held in
            // MRO_CONTEXT while this table's rows are created; TableId is set back to empty on
            // both exits of this method.
            string l_Value = "";
            if (p_SourceNode.Attributes != null && p_SourceNode.Attributes["id"] != null)
            {
                l_Value = p_SourceNode.Attributes["id"].Value;
            }
            MRO_CONTEXT.TableId = l_Value + new Random(999);

            // Remembers where this element's rows begin in RecordsetText, taken before InitDisplay
            // and the title so that the title and column header rows all fall in the range tagged
            // as Header below.
            Int32 l_FirstInsertedIndex = RecordsetText.Rows.Count;

            if (InitDisplay(i_Top, i_Left, i_Width) == false)
            {
                // TableId is cleared on the early exit too, so rows added later by other elements
                // are not created under this table's id.
                MRO_CONTEXT.TableId = "";
                return i_Top;
            }
            p_Top += S1000D_StylesManager.SpaceBefore;
            #region INTRO
            // A title row is always emitted; when there is no name child it holds an empty string,
            // so the layout keeps the same shape.
            if (p_SourceNode.SelectSingleNode("name") != null)
            {
                p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Table_Title, p_SourceNode.SelectSingleNode("name").InnerText,
                                                        p_Top, p_Left, p_Width, 0).Bottom;
            }
            else
            {
                p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Table_Title, "",
                                                        p_Top, p_Left, p_Width, 0).Bottom;
            }
            #endregion

            #region SORT FOOTNOTES
            // Footnotes are split by id prefix: ids starting with ftnct go to l_FoToutes and take
            // no part in numbering or the notes list, while all other footnotes are ordinary
            // notes.
            List<XmlNode> l_FoNormales = new List<XmlNode>();
            List<XmlNode> l_FoToutes = new List<XmlNode>();
            foreach (XmlNode l_FootNote in p_SourceNode.SelectNodes("footnote"))
            {
                if (GetAttributeValue(l_FootNote, "id").StartsWith("ftnct"))
                {
                    l_FoToutes.Add(l_FootNote);
                }
                else
                {
                    l_FoNormales.Add(l_FootNote);
                }
            }

            List<XmlNode> l_FoUsed = new List<XmlNode>();
            List<string> l_FoIds = new List<string>();

            // Collects every internalRefId cited from any footnoteRemarks below the spare set,
            // including those inside each spare's embeddedSpareDescr; duplicates are kept, and the
            // list is only used for Contains.
            foreach (XmlNode l_FootNote in p_SourceNode.SelectNodes("descendant::footnoteRemarks/footnoteRef"))
            {
                if (l_FootNote.Attributes["internalRefId"] != null)
                {
                    l_FoIds.Add(l_FootNote.Attributes["internalRefId"].Value);
                }
            }

            // l_FoUsed keeps only the ordinary notes that are actually cited, in footnote document
            // order, and a note's 1-based position in it is its printed number. Example: notes n1,
            // n2, n3 with only n1 and n3 cited give n1 = (1) and n3 = (2), while n2 gets no
            // number.
            foreach (XmlNode l_FootNote in l_FoNormales)
            {
                if (l_FootNote.Attributes["id"] != null && l_FoIds.Contains(l_FootNote.Attributes["id"].Value))
                {
                    l_FoUsed.Add(l_FootNote);
                }
            }
            #endregion

            // These widths add up to 100 and are reused for the header and for every data row, so
            // the six columns line up across the separate tables.
            List<double> l_ColumnWidths = new List<double>
            {
                8.0, //ITEM
				27.0, //PART No.
				11.0, //QTY (UM)
				15.0, //KEYWORD
				24.0, //DRAWING
				15.0 //SEE NOTES
            };
            S1000D_SimpleTable l_Table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, l_ColumnWidths);

            List<string> l_Row = new List<string> { "ITEM", "PART No.", "QTY (UM)", "KEYWORD", "DRAWING", "SEE NOTES" };
            l_Table.AddRow(S1000D_StyleEnum.Cell_Header, l_Row, false);
            // Perform(null) draws this header-only table and returns its bottom, which becomes the
            // new top.
            p_Top = l_Table.Perform(null);

            // Every row added since l_FirstInsertedIndex (the title and column headers) is flagged
            // Header; the start index then moves past them, so only the rows that follow are
            // flagged Body at the end.
            Int32 l_LastInsertedIndex = RecordsetText.Rows.Count;
            for (Int32 l_AntiOOB = l_FirstInsertedIndex; l_AntiOOB < l_LastInsertedIndex; l_AntiOOB++)
            {
                RecordsetText.Rows[l_AntiOOB].TableMode = TableModeEnum.Header;
            }
            l_FirstInsertedIndex = RecordsetText.Rows.Count;
            
            #region CONTENTS
            XmlNodeList l_NodeLs = p_SourceNode.SelectNodes("eoIndividualSpare");

            //#1 If any spare set does not have an instructionRef, create a blank one otherwise it will be excluded from the query
            foreach (XmlNode l_Box in l_NodeLs)
            {
                // The blank element is appended to the live XML document, so the source data
                // module is changed in place and a later Perform on the same node finds it already
                // present.
                if (l_Box.SelectSingleNode("eoInstructionRef") == null)
                {
                    XmlNode l_NewInstRef = l_Box.OwnerDocument.CreateElement("eoInstructionRef");
                    l_Box.AppendChild(l_NewInstRef);
                }
            }

            // Spares with the same instruction text form one group, and groups come out in order
            // of first occurrence. Because of the blank refs added above, spares without an
            // instruction fall under the empty key instead of being dropped by the where clause.
            var l_BoxesGrouped = from l_Box in l_NodeLs.Cast<XmlNode>()
                                 where l_Box.SelectSingleNode("eoInstructionRef") != null
                                 group l_Box by l_Box.SelectSingleNode("eoInstructionRef").InnerText;
            foreach (var l_Group in l_BoxesGrouped)
            {
                string l_GroupKey = l_Group.Key;

                // The empty-key group gets no instruction row; its spares are listed directly
                // after the previous rows.
                if (l_GroupKey != "")
                {
                    //#2 Instruction row
                    var l_GroupTable = new S1000D_SimpleTable(p_Top, p_Left, p_Width, 1);
                    // l_Row is a reused buffer, cleared before each use so that no cells from the
                    // previous row carry over.
                    l_Row.Clear();
                    l_Row.Add(l_GroupKey);
                    l_GroupTable.AddRow(S1000D_StyleEnum.Cell_Standard, l_Row, false);
                    p_Top = l_GroupTable.Perform(null);
                }

                //#3 Data rows
                foreach (var l_Box in l_Group)
                {
                    // Precondition: each eoIndividualSpare contains an embeddedSpareDescr, which
                    // is read below without a null check.
                    XmlNode l_ESD = l_Box.SelectSingleNode("embeddedSpareDescr");

                    l_Table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, l_ColumnWidths);

                    l_Row.Clear();
                    // Cells are built in column order. A missing element gives a single-space cell
                    // in the first four columns, while a missing drawing reference gives an empty
                    // string.
                    if (l_ESD.SelectSingleNode("shortName") != null)
                    {
                        l_Row.Add(l_ESD.SelectSingleNode("shortName").InnerText);
                    }
                    else
                    {
                        l_Row.Add(" ");
                    }
                    if (l_ESD.SelectSingleNode("partRef") != null)
                    {
                        // partRef is expected to carry a partNumberValue attribute, whose Value is
                        // read directly.
                        l_Row.Add(l_ESD.SelectSingleNode("partRef").Attributes["partNumberValue"].Value);
                    }
                    else
                    {
                        l_Row.Add(" ");
                    }
                    if (l_ESD.SelectSingleNode("reqQuantity") != null)
                    {
                        l_Row.Add(l_ESD.SelectSingleNode("reqQuantity").InnerText);
                    }
                    else
                    {
                        l_Row.Add(" ");
                    }
                    if (l_ESD.SelectSingleNode("name") != null)
                    {
                        l_Row.Add(l_ESD.SelectSingleNode("name").InnerText);
                    }
                    else
                    {
                        l_Row.Add(" ");
                    }
                    
                    if (l_ESD.SelectSingleNode("supplyRqmtRef/refs/externalPubRef") != null)
                    {
                        l_Row.Add(l_ESD.SelectSingleNode("supplyRqmtRef/refs/externalPubRef").InnerText);
                    }
                    else
                    {
                        l_Row.Add("");
                    }

                    // l_Num walks through l_FoUsed, so each match records that note's printed
                    // number. Example: with l_FoUsed = [n1, n3] and this spare citing n3, l_IDs =
                    // [2] and the SEE NOTES cell reads "(2) ".
                    int l_Num = 0;
                    List<int> l_IDs = new List<int>();
                    foreach (XmlNode l_Fo in l_FoUsed)
                    {
                        l_Num++;
                        if (l_Fo.Attributes["id"] != null)
                        { 
                            foreach (XmlNode l_SrcFootNoteId in l_ESD.SelectNodes("footnoteRemarks/footnoteRef"))
                            {
                                if (l_Fo.Attributes["id"].Value == l_SrcFootNoteId.Attributes["internalRefId"].Value)
                                {
                                    l_IDs.Add(l_Num);
                                }
                            }
                        }
                        
                    }
                    string l_FootNum = "";
                    foreach (int l_ID in l_IDs)
                    {
                        // l_Num is incremented before any add, so every entry is at least 1 and
                        // this test removes nothing.
                        if (l_ID != 0)
                        {
                            // Numbers appear in note order, not in citation order, and a note
                            // cited twice by one spare is listed twice.
                            l_FootNum = l_FootNum + "(" + l_ID.ToString() + ") ";
                        }
                    }
                    l_Row.Add(l_FootNum);
                    l_Table.AddRow(S1000D_StyleEnum.Cell_Standard, l_Row, false);
                    p_Top = l_Table.Perform(null);
                    l_Table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, l_ColumnWidths);
                }
            }

            #endregion

            // A single full-width column for the NOTE(S) heading.
            l_ColumnWidths = new List<double>
            {
                100.0
            };
            S1000D_SimpleTable l_FoTable = new S1000D_SimpleTable(p_Top, p_Left, p_Width, l_ColumnWidths);
            l_Row.Clear();
            l_Row.Add("NOTE(S)");
            // The heading row is always added to the table, but it is drawn only when the spare
            // set has at least one footnote child.
            l_FoTable.AddRow(S1000D_StyleEnum.Cell_Header_Left, l_Row, false);

            if (p_SourceNode.SelectSingleNode("footnote") != null)
            {
                p_Top = l_FoTable.Perform(null);

                l_ColumnWidths = new List<double>
                {
                    5.0,
                    95.0
                };
                // Two columns, for the number label and the note text, each with its own cell
                // style.
                l_FoTable = new S1000D_SimpleTable(p_Top, p_Left, p_Width, l_ColumnWidths);
                l_FoTable.SetStyles(new List<S1000D_StyleEnum> { S1000D_StyleEnum.Cell_NoRight, S1000D_StyleEnum.Cell_NoLeft });
            }
            // Every ordinary note is listed in document order, cited or not; uncited notes get a
            // blank number cell, and ftnct notes are not listed at all.
            foreach (XmlNode l_FootNote in l_FoNormales)
            {
                l_Row.Clear();
                if (l_FoUsed.Contains(l_FootNote))
                {
                    // Recomputes the note's position in l_FoUsed with the same counting used for
                    // the SEE NOTES cells, so the labels match the numbers in the rows.
                    int l_Num = 0;
                    int l_FootNum = 0;
                    foreach (XmlNode l_Fo in l_FoUsed)
                    {
                        l_Num++;
                        if (l_Fo.Attributes["id"] != null && l_Fo.Attributes["id"].Value == l_FootNote.Attributes["id"].Value)
                        {
                            l_FootNum = l_Num;
                        }
                    }
                    // Cells can be objects: the S1000D_EO_FootNote element is passed to the table,
                    // which is then drawn with p_DMContext instead of the null used for the
                    // text-only tables.
                    l_FoTable.AddRow(S1000D_StyleEnum.Cell_Standard,
                                        new List<object> { "(" + l_FootNum.ToString() + "):",
                                        new S1000D_EO_FootNote(l_FootNote, p_DMContext,
                                                                p_Applicability) }, false);
                }
                else
                {
                    l_FoTable.AddRow(S1000D_StyleEnum.Cell_Standard,
                        new List<object> { " ", new S1000D_EO_FootNote(l_FootNote, p_DMContext, p_Applicability) }, false);
                }
            }
            // When every footnote has an ftnct id, the heading is still drawn, and the two-column
            // table is performed with no rows in it.
            if (p_SourceNode.SelectSingleNode("footnote") != null)
            {
                p_Top = l_FoTable.Perform(p_DMContext);
            }

            // Tags the instruction rows, data rows and notes rows added since the header as Body.
            l_LastInsertedIndex = RecordsetText.Rows.Count;
            for (Int32 l_AntiOOB = l_FirstInsertedIndex; l_AntiOOB < l_LastInsertedIndex; l_AntiOOB++)
            {
                RecordsetText.Rows[l_AntiOOB].TableMode = TableModeEnum.Body;
            }


            // Ends the table scope in MRO_CONTEXT before the trailing row is added.
            MRO_CONTEXT.TableId = "";

            // A trailing blank row plus SpaceAfter separates the table from what follows, and that
            // bottom is the result.
            return RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, " ", p_Top, p_Left, p_Width, 0).Bottom + S1000D_StylesManager.SpaceAfter;
        }
    }

    /*==============================================================================================================================
	*                                                A10 <eoSummary> ELEMENT
	*=============================================================================================================================*/
    public class S1000D_eoSummary : S1000D_ELEMENT
    {
        public S1000D_eoSummary(XmlNode i_Node, S1000D_DM i_DMContext,
            S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        /// <summary>
        /// Display
        /// </summary>
        /// <param name="i_Top"></param>
        /// <param name="i_Left"></param>
        /// <param name="i_Width"></param>
        /// <returns></returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (InitDisplay(i_Top, i_Left, i_Width) == false)
                return i_Top;

            #region TITLE
            // Unlike the other two elements, the headings are unconditional, with no noInfo check
            // and no intro para, and SpaceAfter follows each heading line.
            p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "ENGINEERING ORDER MODIFICATION",
                                                p_Top, p_Left, p_Width, 0).Bottom + S1000D_StylesManager.SpaceAfter;
            p_Top = RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "SUMMARY", p_Top, p_Left, p_Width, 0).Bottom
                    + S1000D_StylesManager.SpaceAfter;
            #endregion

            #region CONTENTS
            foreach (XmlNode l_Node in p_SourceNode.SelectNodes("eoTopic"))
            {
                try
                {
                    // The top before the topic is kept so that a separation line is added only
                    // when the topic actually moved down; a topic that draws nothing leaves no
                    // extra line.
                    int l_PreviousTop = p_Top;
                    S1000D_eoTopic l_ELEMENT = new S1000D_eoTopic(l_Node, p_DMContext, p_Applicability);
                    p_Top = l_ELEMENT.Perform(p_Top, p_Left, p_Width);
                    if (p_Top > l_PreviousTop)
                        p_Top = DORLATIA_ELEMENT.AddSeparationLine(p_Top);
                }
                catch (Exception x)
                {
                    // A topic that throws is logged and skipped: the top moves down by three
                    // SpaceAfter gaps, any rows it added before failing stay in RecordsetText, and
                    // the loop continues with the next topic.
                    p_Top += 3 * S1000D_StylesManager.SpaceAfter;
                    WTrace.ERROR("MRO.CORE::eoTopic", x.Message);
                }
            }
            #endregion

            // Returns the bottom after the last topic, or after the headings when there are no
            // topics.
            return p_Top;
        }
    }
}
