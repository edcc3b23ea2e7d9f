/*
 * Turns a cross-reference element into display text and, when its target can be reached, into a
 * hyperlink. The constructor looks up the target through the GET_LINK database request, keyed on
 * element kind, unit code, product and reference. It then picks the wording from the parent XML
 * element's name. When the target was found and its product is the current document type or a
 * manual the current publication resolves, it registers a FOPS_LINK in the unit's LinkTable.
 * Perform only draws the finished p_Text as one row, so the text must be complete once
 * construction ends.
 */
using System;
using System.Collections.Generic;
using System.Xml;


using Mono.Data.Sqlite;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;

namespace MRO.CORE
{
    public class FOPS_duref : FOPS_ELEMENT
    {
        /// <summary>
        /// Stays null unless the constructor registered a link, so callers of Link must expect null
        /// for targets that were not found or lie outside the publication.
        /// </summary>
        FOPS_LINK m_Link;
        public FOPS_LINK Link { get { return m_Link; } }

        #region CONSTRUCTOR
        public FOPS_duref(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // These are set before the p_isValid check, so an invalid node still reports ready and
            // keeps TEXT_AND_PERFORM mode, while everything after the early return is skipped for
            // it.
            p_ProcessedBy = "DD";

            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.TEXT_AND_PERFORM;

            if (!p_isValid) return;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";

            p_ParentLayouts = new List<string>() { "description", "normalproc", "cdlitem", "emergencyproc", "abnormalproc",
                "summaryitem","dispatchitem","opsproc","malfunctionassessment", "performance"};
            p_ParentElements = new List<string>() { "hotspotlink", "para", "complementary_info", "ecaminopsys", "otherinopsys", "placard",
                "airlineproc_ref", "if","associated_proc", "opsproc_ref", "maintenance_ref", "dispatchitemref", "ext_action", "dispatch_redirection"};
            p_ChildsList = new List<string>() { "linktext" };

            bool targetFound = false;

            string product = GetAttribute("product", "");
            string reference = GetAttribute("ref", "");

            string LinkTitle = "";
            string TargetDocType = "";
            string TargetFunctCode = "";
            string DispCondId = "";
            string DispCondText = "";

            // The request comes from the MRO_CONTEXT.DB_Requests dictionary, so the same object is
            // handed out on every lookup; ResetCriteria clears criteria left by an earlier lookup
            // before the four for this reference are set.
            MRO_DB_REQUEST req = MRO_CONTEXT.DB_Requests["GET_LINK"];
            req.ResetCriteria();
            req.Criteria1 = "duref";
            req.Criteria2 = p_DUContext.Code;
            req.Criteria3 = product;
            req.Criteria4 = reference;

            // Only the first row is read. With no row, every target value stays empty and
            // targetFound stays false, which leads to reference-only text and no link.
            SqliteDataReader reader = req.GetReader(MRO_CONTEXT.CurrentDocument.DBConnection);

            if (reader.Read())
            {
                // TryParse leaves targetFound false when the column text is not a boolean literal.
                bool.TryParse(reader["TARGET_FOUND"].ToString(), out targetFound);
                LinkTitle = reader["TARGET_TITLE"].ToString();
                string TargetPath = reader["TARGET_PATH"].ToString();
                TargetDocType = reader["TAGET_MODE"].ToString();
                TargetFunctCode = reader["TARGET_FUNC_CODE"].ToString();
                DispCondId = reader["DISP_COND_ID"].ToString();
                DispCondText = reader["DISP_COND_LABEL"].ToString();
            }
            reader.Close();

            bool targetSameManual = false;
            string manualLabel = "";

            bool displayTitle = false;

            // A target counts as same-manual when the product is the current document type, or
            // when the current publication resolves it to a manual id other than -1. Any other
            // product also gets a "product/" label prefix, even when the publication resolves it.
            if (product == MRO_CONTEXT.CurrentDocument.Type)
            {
                targetSameManual = true;
            }
            else
            {
                manualLabel = product + "/";
                if (MRO_CONTEXT.CurrentPublication.GetManualIdFromType(product) != -1)
                {
                    targetSameManual = true;
                }
            }

            p_Text = "";
            string parentNodeName = i_Node.ParentNode.Name;
            // The parent element's name decides the wording and whether "Refer To " is added; only
            // the default branch sets displayTitle to true.
            switch (parentNodeName)
            {
                case "opsproc-ref":
                    p_Text = " O ";
                    displayTitle = false;
                    break;
                case "maintenance-ref":
                    p_Text = " M ";
                    displayTitle = false;
                    break;
                case "placard":
                    displayTitle = false;

                    // Each child becomes an element and its Text is joined with single spaces; the
                    // trailing space is trimmed afterwards.
                    foreach (XmlNode LinkPart in p_SourceNode.ChildNodes)
                    {
                        FOPS_ELEMENT fops_Part = GetElementFromNode(LinkPart);
                        p_Text = p_Text + fops_Part.Text + " ";
                    }
                    p_Text = p_Text.Trim();
                    break;
                default:
                    displayTitle = true;

                    // Precedence in this branch: an explicit linktext child first, then the raw
                    // reference when the database gave no title, then text built from target type,
                    // function code, dispatch condition label and title.
                    XmlNode compoundNode = p_SourceNode.SelectSingleNode("linktext");
                    if (compoundNode != null)
                    {
                        p_Text = new FOPS_linktext(compoundNode, p_DUContext).Text;
                    }

                    if (p_Text != "")
                    {
                        p_Text = manualLabel + p_Text;
                    }
                    else
                    {
                        if (LinkTitle == "")
                        {
                            p_Text = manualLabel + reference;
                        }
                        else
                        {
                            // Example: a dispatchitemref target with function code F and title T,
                            // in a product P other than the current type, yields "P/Item F T". An
                            // unlisted target type leaves only the label, giving "P/ F T".
                            switch (TargetDocType)
                            {
                                case "opsprocref":
                                    // The unit's root element name chooses between the two opsproc
                                    // labels.
                                    if(p_DUContext.DU_XmlSource.DocumentElement.Name ==  "milopsitem")
                                    {
                                        p_Text = manualLabel + "MilOps OpsProc";
                                        break;
                                    }
                                    else
                                    {
                                        p_Text = manualLabel + "OpsProc";
                                        break;
                                    }
                                case "dispatchitemref":
                                    p_Text = manualLabel + "Item";
                                    break;
                                default:
                                    p_Text = manualLabel;
                                    break;
                            }

                            if (TargetFunctCode != "")
                            {
                                p_Text = p_Text + " " + TargetFunctCode;
                            }

                            // The dispatch condition label is appended with no separator, and only
                            // for opsprocref targets.
                            if (TargetDocType == "opsprocref")
                            {
                                p_Text = p_Text + DispCondText;
                            }

                            p_Text = p_Text + " " + LinkTitle;
                        }

                    }

                    break;
            }


            // A link needs both a found target and a reachable manual. Its id is the table count
            // before Add, which is the position the entry takes when appended. p_Text is then
            // replaced by the link's HyperText, which carries the wording built above.
            if (targetFound && targetSameManual)
            {
                m_Link = new FOPS_LINK(p_DUContext.LinkTable.Count, p_Text, FOPS_LinkTypes.DU_BY_InvId);

                m_Link.TargetProduct = product;
                m_Link.TargetInvId = reference;
                p_DUContext.LinkTable.Add(m_Link);
                p_Text = m_Link.HyperText;
            }

            // The prefix is added after the hypertext replacement, so it stays outside the link.
            if (displayTitle)
            {
                p_Text = "Refer To " + p_Text;
            }
        }
        #endregion CONSTRUCTOR

        #region DISPLAY
        /// <summary>
        /// Empty text draws nothing and returns i_Top unchanged; otherwise one text row is added
        /// and its Bottom becomes the next top.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (p_Text == "")
            {
                return i_Top;
            }

            return Recordsets.RecordsetText.FOPS_AddRow(i_Style, p_Text, i_Top, i_Left, i_Width).Bottom;
        }
        #endregion DISPLAY
    }
}
