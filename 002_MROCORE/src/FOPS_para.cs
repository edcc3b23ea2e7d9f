/*
 * Lays out a mixed-content paragraph. Text nodes and inline elements are merged into a text buffer
 * that is written out as one row, while symbols and inline equations are drawn in line after the
 * buffer is flushed. A revision mark, found in the database from an abbreviation child's fmdRevId,
 * is then drawn over the paragraph's full height. Paragraphs inside table entries get a fixed
 * 5-unit padding instead of the standard spacing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace MRO.CORE
{
    public class FOPS_para : FOPS_ELEMENT
    {
        /// <summary>
        /// Kept as a field so PerformTmpBuffer can flush it. It is reset at the start of each
        /// Perform so leftovers from an earlier call are not repeated.
        /// </summary>
        string m_TmpTextBuffer = "";

        public FOPS_para(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "DD";
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            p_isReady = true;
            if (!p_isValid) return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "MIXED";

            p_ParentLayouts = new List<string> { "description", "approbation", "functionrecoveryproc", "emergencyproc", "abnormalproc", "normalproc", "cdlitem", "performance", "limitation", "summaryitem", "synthesisitem", "procsynthesis", "dispatchitem", "opsproc", "malfunctionassessment", "weighingreport" };
            p_ParentElements = new List<string> { "entry", "descbody", "note", "approbation_frame", "inform", "resp_content", "item", "command", "unlist", 
                                                "procdesc", "reason_for_revision", "reason_for_issue", "applicable_to", "bul_cancelled_by", "equ_r", "faultdesc", "comment", "reason", 
                                                "triggering_conditions", "alternative", "auralwarning", "locallight", "systempage", "simultaneousdisplay", "other_inhib", 
                                                "itembody", "caution", "requirement", "warningproc", "cautionproc", "noteproc", "ftnote", "perfbody", "warning", "limitbody", 
                                                "infobody", "condbody", "work_example", "summary_inform", "assumption", "ecam_info", "numlist", "no_remark", "malfunctionbody", 
                                                "complementary_actions", "information", "no_go", "regulatory_directive", "supplier" };
            p_ChildsList = new List<string> { "#TEXT", "abb", "liminaryref", "measure", "emph", "tech_label", "duref", "ecam_data", "refint", "afm_perfo_db", "inline_equation", "if_installed", "symbol", "f_phase" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            String l_TmpRev = "";
            // Captured before the entry padding is applied, so the revision mark also covers that
            // padding.
            int l_TopBeforeRev = p_Top;
            XmlNode l_NodeRev;
            // Only the first abb child is examined for a revision id.
            l_NodeRev = p_SourceNode.SelectSingleNode("abb");
            if (l_NodeRev != null)
            {
                if (l_NodeRev.Attributes["fmdRevId"] != null)
                {

                    string l_fmdRevid = ((System.Xml.XmlAttribute)l_NodeRev.Attributes["fmdRevId"]).Value;

                    MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["FOPS_REVMARK_BY_ID"];
                    l_Request.Criteria1 = l_fmdRevid;
                    SqliteDataReader l_Reader = l_Request.GetReader(MRO_CONTEXT.CurrentDocument.DBConnection);
                    // If several rows match, the CHG value of the last row read is the one kept.
                    while (l_Reader.Read())
                    {
                        l_TmpRev = l_Reader["CHG"].ToString();
                    }
                    l_Reader.Close();
                }
            }

            if (p_SourceNode.ParentNode.Name=="entry")
            {
                p_Top+=5;
                p_Left+=5;                
            }

            m_TmpTextBuffer = "";
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {

                string l_NodeName = l_Node.Name;
                // Plain text is appended as is. Elements other than symbols and inline equations
                // contribute only their Text, so they flow inside the same row as the surrounding
                // words.
                if ((l_NodeName == "#whitespace") || (l_NodeName == "#text"))
                {
                    m_TmpTextBuffer += GetInnerText(l_Node);
                }
                else if ((l_NodeName == "symbol") || (l_NodeName == "inline-equation"))
                {
                    int l_InlineLeft = p_Left;
                    // The top is taken before flushing, so the inline element is placed on the
                    // flushed row's line, just right of that row, rather than below it.
                    int l_InlineTop = p_Top;
                    if (m_TmpTextBuffer != "")
                    {
                        PerformTmpBuffer(i_Style);
                        l_InlineLeft = Recordsets.RecordsetText.LastRow.Right;
                    }
                    p_Top = GetElementFromNode(l_Node).Perform(l_InlineTop, l_InlineLeft, p_Width);
                }
                else
                {
                    m_TmpTextBuffer += GetElementFromNode(l_Node).Text;
                }

            }
            // Flushes any text after the last inline element; nothing is added if the buffer is
            // empty.
            PerformTmpBuffer(i_Style);

            //Revisions
            if (l_TmpRev != "")
            {
                // For example, a paragraph running from top 100 to 140 gets a mark starting at 98
                // with height 38. The spacing added below is not included.
                Recordsets.RecordsetText.FOPS_AddRevMark(l_TopBeforeRev - 2, (p_Top - l_TopBeforeRev) - 2 , l_TmpRev, 0);
            }

            // Table-entry paragraphs end with 5 units of padding instead of the style's space
            // after.
            if (p_SourceNode.ParentNode.Name=="entry")
            {
                p_Top += 5;
            }
            else
            {
                p_Top += FOPS_StylesManager.SpaceAfter;
            }
            return p_Top;
        }

        private void PerformTmpBuffer(FOPS_StyleEnum i_Style)
        {
            // An empty buffer adds no row, so adjacent inline elements, or a paragraph ending in
            // one, leave no blank row.
            if (m_TmpTextBuffer == "")
            {
                return;
            }
            // The row's bottom becomes the new top for whatever follows.
            ROW_Text l_Row = Recordsets.RecordsetText.FOPS_AddRow(i_Style, m_TmpTextBuffer, p_Top, p_Left, p_Width);
            p_Top = l_Row.Bottom;

            m_TmpTextBuffer = "";
        }       



    }
}
