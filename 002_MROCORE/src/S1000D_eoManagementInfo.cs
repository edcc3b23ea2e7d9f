/*
 * Lays out an engineering-order management block from S1000D XML as a column of text rows and
 * tables: document number, category, title, ATA code, effectivity, compliance, concurrent
 * requirements, signatures and modification numbers. Each layout call returns the new bottom edge,
 * which becomes p_Top for the next section, so sections always stack top to bottom. DisplayMsnList
 * reads and advances the same p_Top, p_Left and p_Width fields as Perform, so it draws at wherever
 * Perform has reached. Grouped rows are tagged by setting MRO_CONTEXT.TableId before adding them
 * and clearing it afterwards, then marking the added index range of the shared recordset as Header
 * or Body.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;

using MRO.CORE.AJCP;

namespace MRO.CORE
{
    /// <summary>
    /// Takes the source node, data-module context and parent applicability through the base
    /// S1000D_ELEMENT, and does all of its drawing in Perform.
    /// </summary>
    public class S1000D_eoManagementInfo : S1000D_ELEMENT
    {
		public S1000D_eoManagementInfo(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

		/// <summary>
		/// Returns the vertical position below everything drawn; i_Top, i_Left and i_Width are used
		/// directly only for the early return and for the concurrent-requirement applicability
		/// call, while every other step works through p_Top, p_Left and p_Width.
		/// </summary>
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
            // When InitDisplay refuses, nothing is drawn and the caller's i_Top comes back
            // unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // p_Top is not advanced here, so the centred document number and the heading on the
            // next line share the same top.
            Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.BoldCentered, RS_AJCP.DocNbr, p_Top, p_Left, p_Width, 0);

            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "ENGINEERING ORDER MODIFICATION ", p_Top, p_Left, p_Width, 0).Bottom;

            #region "Approval"
            p_Top = AJCP_ELEMENT.AddSeparationLine( p_Top);
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "APPROVAL ", p_Top, p_Left, p_Width, 0).Bottom;
            p_Top = AJCP_ELEMENT.AddSeparationLine(p_Top);
            #endregion

            #region "Catégorie"
            // The label's width plus 5 becomes a left offset, so the value drawn on the same top
            // sits just right of "CATEGORY: ". The label row itself does not move p_Top; only a
            // matched case does.
            var tempWidth = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "CATEGORY: ", p_Top, p_Left, p_Width, 0).Width + 5;
            string RefCateg = GetAttributeValue(p_SourceNode.SelectSingleNode("eoCompliance"), "eoComplianceCategory");
            // eocc01 gives the mandatory banner plus an authority-stamp table. eocc02 to eocc06
            // map to CLASS 1 to CLASS 5, so each class number is one less than the code's last
            // digit. Any other value, including a missing attribute, draws no value.
            switch (RefCateg)
            {
                case "eocc01":
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Mandatory, "MANDATORY MANDATORY MANDATORY", p_Top, p_Left + tempWidth, p_Width - tempWidth, 0).Bottom;
                    //DETAIL
                    XmlNode NodeAuthStamps = p_SourceNode.SelectSingleNode("eoAuthorityStamps");
                    if (NodeAuthStamps != null)
                    {
                        // Column weights 15, 15, 15 and 55 add up to 100, so the amendment column
                        // gets more than half of the width.
                        var table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double> { 15, 15, 15, 55 });
                        table.AddRow(S1000D_StyleEnum.Row_Bold_Underlined, new List<string> { "Authority", "AD Numbers", "Effective date", "Amendment" });
                        foreach (XmlNode singleNodeAuthStamps in NodeAuthStamps.SelectNodes("eoAuthorityStamp"))
                        {
                            // For date
                            var effectiveTimeDateEffet = "";

                            XmlNode Node_effectiveTime = singleNodeAuthStamps.SelectSingleNode("effectiveTime/effectiveDate");
                            if (Node_effectiveTime != null)
                            {
                                // Joins the day, month and year attributes with hyphens in that
                                // order. When effectiveDate is absent, the date cell stays empty
                                // rather than the row being skipped.
                                effectiveTimeDateEffet = GetAttributeValue(Node_effectiveTime, "day") + "-" + GetAttributeValue(Node_effectiveTime, "month") + "-" + GetAttributeValue(Node_effectiveTime, "year");
                            }

                            table.AddRow(S1000D_StyleEnum.Row_Bold_Underlined, new List<string> { GetInnerText(singleNodeAuthStamps.SelectSingleNode("authority")), GetInnerText(singleNodeAuthStamps.SelectSingleNode("ADnumber")), effectiveTimeDateEffet, GetInnerText(singleNodeAuthStamps.SelectSingleNode("amendment")) });
                        }
                        // The table is laid out only after all stamp rows have been added, and
                        // p_Top is taken from its bottom.
                        p_Top = table.Perform(p_DMContext);
                        p_Top += S1000D_StylesManager.SpaceAfter;
                    }
                    break;
                case "eocc02":
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "CLASS 1", p_Top, p_Left + tempWidth, p_Width - tempWidth, 0).Bottom;
                    break;
                case "eocc03":
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "CLASS 2", p_Top, p_Left + tempWidth, p_Width - tempWidth, 0).Bottom;
                    break;
                case "eocc04":
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "CLASS 3", p_Top, p_Left + tempWidth, p_Width - tempWidth, 0).Bottom;
                    break;
                case "eocc05":
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "CLASS 4", p_Top, p_Left + tempWidth, p_Width - tempWidth, 0).Bottom;
                    break;
                case "eocc06":
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "CLASS 5", p_Top, p_Left + tempWidth, p_Width - tempWidth, 0).Bottom;
                    break;
                default:
                    break;
            }
            #endregion

            #region "Titre"
            p_Top = AJCP_ELEMENT.AddSeparationLine(p_Top);
            tempWidth = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "TITLE: ", p_Top, p_Left, p_Width, 0).Width + 5;
            // The absolute path is evaluated from the owning document, so the title comes from the
            // module's identification section whatever part of the document p_SourceNode is in.
            string objective = GetInnerText(((XmlNode)p_SourceNode.OwnerDocument).SelectSingleNode("/dmodule/identAndStatusSection/dmAddress/dmAddressItems/dmTitle/infoName"));
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, objective, p_Top, p_Left + tempWidth, p_Width - tempWidth, 0).Bottom;
            #endregion

            #region "ATA"
            p_Top = AJCP_ELEMENT.AddSeparationLine(p_Top);
            // The ATA value is the systemCode attribute of the document's dmCode element.
            string ATACode = GetAttributeValue((((XmlNode)p_SourceNode.OwnerDocument).SelectSingleNode("/dmodule/identAndStatusSection/dmAddress/dmIdent/dmCode")), "systemCode");
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "ATA: " + ATACode, p_Top, p_Left, p_Width, 0).Bottom;
            p_Top = AJCP_ELEMENT.AddSeparationLine(p_Top);
            #endregion

            #region "Effectivity"
            // Holds the ApplicConfValue of every configuration already printed, so each
            // configuration appears only once even if several entries in the table carry it.
            var alreadyConfList = new List<string>();
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "EFFECTIVITY: ", p_Top, p_Left, p_Width, 0).Bottom + S1000D_StylesManager.SpaceAfter;
            foreach (S1000D_EO_CONF EoConf in S1000D_DmManager.EO_ConfTableForEffectSection.Values)
            {
                // Entries that are invalid or have an empty summary text are skipped without a
                // warning.
                if (EoConf.isValid && EoConf.SummaryApplicText != "")
                {
                    if (!alreadyConfList.Contains(EoConf.ApplicConfValue))
                    {
                        alreadyConfList.Add(EoConf.ApplicConfValue);
                        p_Top += S1000D_StylesManager.SpaceAfter;
                        p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, EoConf.SummaryApplicText, p_Top, p_Left, p_Width, 0).Bottom;

                        //Effectivité MSN
                        DisplayMsnList(EoConf.MsnbrList, "");

                        // Display separation
                        if (EoConf.DisplayTextNode != null)
                        {
                            p_Top += S1000D_StylesManager.SpaceAfter;
                            // The indent is 2% of the width: with p_Width 500, tempWidth is 500 *
                            // 2 / 100 = 10, and each simplePara is drawn 10 units in and 10 units
                            // narrower.
                            tempWidth = p_Width * 2 / 100;
                            foreach (XmlNode SingleParaNode in EoConf.DisplayTextNode.SelectNodes("simplePara"))
                            {
                                p_Top = new S1000D_Para(SingleParaNode, p_DMContext, p_Applicability, 1, S1000D_StyleEnum.Bold_Italic).Perform(p_Top, p_Left + tempWidth, p_Width - tempWidth);
                            }
                        }

                        p_Top += S1000D_StylesManager.SpaceAfter;
                    }
                    else
                    {
                        // A repeated configuration only produces a trace warning; layout carries
                        // on and the repeat is not drawn.
                        WTrace.WARNING("eoManagementInfo::ApprovalPage", "Duplicated Conf : " + EoConf.ApplicConfValue);
                    }
                }
            }
            #endregion

            p_Top += S1000D_StylesManager.SpaceAfter;

            #region "Résumé de l'évolution technique - Objective"
            p_Top = AJCP_ELEMENT.AddSeparationLine(p_Top);

            // The leading // makes the search cover the whole document, not only the descendants
            // of p_SourceNode.
            XmlNode eoTechnicalServicesCompliance = p_SourceNode.SelectSingleNode("//eoTechnicalServicesCompliance");

            // A missing element and one holding noInfo are handled the same way and print "NONE".
            if (eoTechnicalServicesCompliance == null || eoTechnicalServicesCompliance.SelectSingleNode("noInfo") != null)
            {
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "COMPLIANCE", p_Top, p_Left, p_Width, 0).Bottom;
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "NONE", p_Top, p_Left, p_Width, 0).Bottom;
            }
            else
            {
                //Compliance Paragraph
                MRO_CONTEXT.TableId = "COMP_" + (new Random()).Next(1000);
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "COMPLIANCE", p_Top, p_Left, p_Width, 0).Bottom;
                // Only the "COMPLIANCE" heading row is marked as the header. fromrow is read after
                // it was added, so the range below starts at the first paragraph row.
                Recordsets.RecordsetText.LastRow.TableMode = TableModeEnum.Header;
                var fromrow = Recordsets.RecordsetText.Rows.Count;
                foreach (XmlNode SingleCompliance in eoTechnicalServicesCompliance.SelectNodes("eoTechnicalServicesCompliancePara"))
                {
                    p_Top += S1000D_StylesManager.SpaceAfter;
                    foreach (XmlNode SinglePara in SingleCompliance.SelectNodes("para"))
                    {
                        p_Top = new S1000D_Para(SinglePara, p_DMContext, p_Applicability, 0, S1000D_StyleEnum.Default).Perform(p_Top, p_Left, p_Width);
                    }
                }
                var torow = Recordsets.RecordsetText.Rows.Count;
                // Every row the paragraphs added, including rows added inside S1000D_Para.Perform,
                // is re-tagged as table body.
                for (int i = fromrow; i < torow; i++)
                {
                    Recordsets.RecordsetText.Rows[i].TableMode = TableModeEnum.Body;
                }
                MRO_CONTEXT.TableId = "";
            }
            #endregion

            #region "eoConcurrentEoList"
            p_Top = AJCP_ELEMENT.AddSeparationLine(p_Top);

            XmlNode eoConcurrentEoListNode = p_SourceNode.SelectSingleNode("eoConcurrentEoList");

            // As with compliance, a missing list and a noInfo list both print "NONE", here on the
            // label's own row because of the tempWidth offset.
            if (eoConcurrentEoListNode == null || eoConcurrentEoListNode.SelectSingleNode("noInfo") != null)
            {
                tempWidth = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "CONCURRENT REQUIREMENTS: ", p_Top, p_Left, p_Width, 0).Width + 5;
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "NONE", p_Top, p_Left + tempWidth, p_Width - tempWidth, 0).Bottom;
            }
            else
            {
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "CONCURRENT REQUIREMENTS:", p_Top, p_Left, p_Width, 0).Bottom;
                foreach (XmlNode ConcurrentEoInfoNode in eoConcurrentEoListNode.SelectNodes("eoConcurrentEoInfo"))
                {
                    p_Top += S1000D_StylesManager.SpaceBefore;
                    // Entries whose applicRefId does not apply in the current context are skipped
                    // entirely, though the SpaceBefore gap above has already been added.
                    if (S1000D_DmManager.isConfApplicableOnCurrentContext(((XmlNode)ConcurrentEoInfoNode.Attributes["applicRefId"]).Value, null))
                    {
                        // The applicability summary is drawn using the method arguments i_Left and
                        // i_Width rather than the p_Left and p_Width fields.
                        p_Top = S1000D_DmManager.EO_DisplayApplic(((XmlNode)ConcurrentEoInfoNode.Attributes["applicRefId"]).Value, p_Top, i_Left, i_Width, false);

                        XmlNodeList oref = ConcurrentEoInfoNode.SelectNodes("refs/externalPubRef | refs/dmRef");
                        if (oref.Count > 0)
                        {
                            // Using the current row count as the suffix gives each reference table
                            // its own id within this layout.
                            MRO_CONTEXT.TableId = "ConcurrentEoInfoRefsTable_" + Recordsets.RecordsetText.Rows.Count;
                            var _fromindex = Recordsets.RecordsetText.Rows.Count;
                            // Weights 1 and 2 give the designation column two thirds of the width.
                            var Table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double> { 1, 2 });
                            Table.AddRow(S1000D_StyleEnum.Row_Italic_Bold, new List<string> { 
                                "REFERENCE",                                
                                "DESIGNATION"
                            });
                            p_Top = Table.Perform(null);

                            // The header table is laid out by itself so that the rows it adds can
                            // be marked as Header before the body rows exist.
                            for (int i = _fromindex; i < Recordsets.RecordsetText.Rows.Count; i++)
                            {
                                Recordsets.RecordsetText.Rows[i].TableMode = TableModeEnum.Header;
                            }

                            _fromindex = Recordsets.RecordsetText.Rows.Count;
                            Table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double> { 1, 2 });

                            foreach (XmlNode ReferenceNode in oref)
                            {
                                var objectTitle = "";
                                var objectRef = "";
                                // The XPath union only selects externalPubRef and dmRef. An
                                // external publication fills only the reference cell from its
                                // title and leaves the designation empty, while a dmRef fills both
                                // cells.
                                switch (ReferenceNode.Name)
                                {
                                    case "externalPubRef":
                                        objectRef = GetInnerText(ReferenceNode.SelectSingleNode("externalPubRefIdent/externalPubTitle"));
                                        break;
                                    case "dmRef":
                                        S1000D_DmRef dmRef = new S1000D_DmRef(ReferenceNode, p_DMContext, true);
                                        objectRef = dmRef.Ref;
                                        objectTitle = dmRef.InfoName;
                                        break;
                                }

                                Table.AddRow(S1000D_StyleEnum.Row_Italic, new List<string> { objectRef , objectTitle});
                            }
                            p_Top = Table.Perform(null);

                            for (int i = _fromindex; i < Recordsets.RecordsetText.Rows.Count; i++)
                            {
                                Recordsets.RecordsetText.Rows[i].TableMode = TableModeEnum.Body;
                            }

                            MRO_CONTEXT.TableId = "";

                            // A single-space row adds a blank line below each reference table.
                            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, " ", p_Top, p_Left, p_Width, 0).Bottom;
                        }
                    }
                }
            }
            #endregion

            #region "eoApproval"
            p_Top = AJCP_ELEMENT.AddSeparationLine(p_Top);
            XmlNode eoApprovalNode = p_SourceNode.SelectSingleNode("eoApproval");
            if (eoApprovalNode != null)
            {
                var _fromindex = Recordsets.RecordsetText.Rows.Count;
                // The random id, between 0 and 999, groups all signature rows; every row added
                // from _fromindex onward is marked Header at the end of this block.
                MRO_CONTEXT.TableId = "SIGN_" + (new Random()).Next(1000);
                // The "raiseby" signature takes a single full-width column on its own row.
                var Table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, 1);
                Table.AddRow(S1000D_StyleEnum.Bold, new List<object> { 
                   new S1000D_eoApprovalSignature(eoApprovalNode,  p_DMContext, p_Applicability, "raiseby")
                });
                p_Top = Table.Perform(p_DMContext);

                p_Top = AJCP_ELEMENT.AddSeparationLine(p_Top);

                // The top of the separation line just added is where the vertical divider between
                // the two lower signatures will start.
                var _version_bottom = Recordsets.RecordsetText.LastRow.Top;

                //Fix la taille de la ligne du milieu
                int columnwidth = (int)Math.Floor((p_Width - 5d) / 2d);
                Table = new S1000D_SimpleTable(p_Top, p_Left, new List<int> { columnwidth, p_Width - 2*columnwidth, columnwidth});
                // The null middle cell leaves an empty gap in which the vertical divider is drawn.
                Table.AddRow(S1000D_StyleEnum.Bold, new List<object> { 
                   new S1000D_eoApprovalSignature(eoApprovalNode,  p_DMContext, p_Applicability, "checkby"),
                   null,
                   new S1000D_eoApprovalSignature(eoApprovalNode,  p_DMContext, p_Applicability, "metsapp")
                });
                p_Top = Table.Perform(p_DMContext);

                // Read after Perform, so it gives the laid-out left edge of the middle cell.
                var separatorLine_xpos = Table.Rows[0].Cells[1].Left;
                p_Top = AJCP_ELEMENT.AddSeparationLine(p_Top);

                // The divider ends at the bottom of the separation line below the two signatures.
                var _version_bottom2 = Recordsets.RecordsetText.LastRow.Bottom;

                ROW_Text _rowseparator = new ROW_Text(StyleEnum.SeparatorLine, 30);
                _rowseparator.Left = separatorLine_xpos;            //take the empty column
                _rowseparator.Top = _version_bottom;
                _rowseparator.Width = MRO_CONTEXT.EoSeparatorLine.Height; //Explanation : it's a horizontal line
                // With this height, the divider spans from the top of the first separation line to
                // the bottom of the second.
                _rowseparator.Height = _version_bottom2 - _version_bottom;
                // The divider's bottom plus StylesManager.SpaceAfter becomes the new p_Top.
                p_Top = Recordsets.RecordsetText.AJCP_AddRow(_rowseparator).Bottom + StylesManager.SpaceAfter;

                MRO_CONTEXT.TableId = "";
                for (int i = _fromindex; i < Recordsets.RecordsetText.Rows.Count; i++)
                {
                    Recordsets.RecordsetText.Rows[i].TableMode = TableModeEnum.Header;
                }
            }
            #endregion

            // Each eoProductModification prints its eoModificationIdent attribute on its own row,
            // followed by a gap.
            if (p_SourceNode.SelectSingleNode("eoProductModificationList") != null)
            {
                #region "eoProductModificationList"
                p_Top += S1000D_StylesManager.SpaceAfter;
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, "MODIFICATION No: ", p_Top, p_Left, p_Width, 0).Bottom;
                p_Top += S1000D_StylesManager.SpaceAfter;

                if (p_SourceNode.SelectSingleNode("eoProductModificationList") != null)
                {
                    foreach (XmlNode EoProductNode in p_SourceNode.SelectSingleNode("eoProductModificationList").SelectNodes("eoProductModification"))
                    {
                        p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, GetAttributeValue(EoProductNode, "eoModificationIdent"), p_Top, p_Left, p_Width, 0).Bottom;
                        p_Top += S1000D_StylesManager.SpaceAfter;
                    }
                }
                #endregion
            }

            return p_Top;
        }

        /// <summary>
        /// Prints MSN entries five per row, in a table that starts at p_Top and moves p_Top to its
        /// bottom. An empty list returns at once, so p_Top is unchanged and no condition line is
        /// printed.
        /// </summary>
        private void DisplayMsnList(List<string> i_MsnList, string i_Condition = "")
        {
            if (i_MsnList.Count == 0)
            {
                return;
            }
            // The optional condition text goes on its own full-width row above the table.
            if (i_Condition != "")
            {
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, i_Condition, p_Top, p_Left, p_Width, 0).Bottom;
            }


            //Split the MSNlist into 2 lists: known Msn, and unknown
            //Since we don't store the ACNM, we build this textual coverage of Acn+"("+Msn+")"... sadly
            var MsnFoundList = new List<string>(); //To separate know MSN ACN code with invalid ones
            // Keyed by ACN and written only the first time an ACN is seen, so Add never meets a
            // duplicate key.
            var MsnFoundJointure = new Dictionary<string, string>(); //To separate know MSN ACN code with invalid ones
            var MsnNotFoundList = new List<string>();
            foreach (string SingleMsn in i_MsnList)
            {
                // Only the first MSN found in EO_PCT for each ACN is shown as "ACN(MSN)". A later
                // MSN with the same ACN, and any MSN not in EO_PCT, goes to the second list with
                // the "XX-XXX(MSN)" label.
                if (S1000D_DmManager.EO_PCT.ContainsKey(SingleMsn))
                {
                    var acn = S1000D_DmManager.EO_PCT[SingleMsn].Acn;
                    if (!MsnFoundList.Contains(acn))
                    {
                        MsnFoundList.Add(acn);
                        MsnFoundJointure.Add(acn, acn + "(" + SingleMsn + ")");
                    }
                    else
                    {
                        // Sorting applies only to the found list, by ACN; the second list keeps
                        // input order.
                        MsnNotFoundList.Add("XX-XXX(" + SingleMsn + ")");
                    }
                }
                else
                {
                    MsnNotFoundList.Add("XX-XXX(" + SingleMsn + ")");
                }
            }

            //Sort list
            MsnFoundList.Sort();

            //Boucle (par ligne de 5 maximum
            var MSN_Table = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new List<double> { 2, 15, 15, 15, 15, 15, 23 });

            // Seven columns: the first (weight 2) and last (weight 23) are left blank as margins,
            // and entries fill columns 1 to 5. With 7 found ACNs there are two rows: 5 entries,
            // then 2 entries and 3 empty cells.
            if (MsnFoundList.Count > 0)
            {
                for (var i = 0; i < MsnFoundList.Count; i += 5)
                {
                    var l = new List<string> { "", "", "", "", "", "", "" };
                    for (var j = 0; j < 5; j++)
                    {
                        if (i + j < MsnFoundList.Count)
                        {
                            l[j + 1] = MsnFoundJointure[MsnFoundList[i + j]];
                        }
                    }
                    MSN_Table.AddRow(S1000D_StyleEnum.Default, l);
                }

                //Separate to display invalid one
            }
            // Unmatched entries start on a fresh row after the found ones, in the same table, so
            // the two groups never share a row.
            if (MsnNotFoundList.Count > 0)
            {
                for (var i = 0; i < MsnNotFoundList.Count; i += 5)
                {
                    var l = new List<string> { "", "", "", "", "", "", "" };
                    for (var j = 0; j < 5; j++)
                    {
                        if (i + j < MsnNotFoundList.Count)
                        {
                            l[j + 1] = MsnNotFoundList[i + j];
                        }
                    }
                    MSN_Table.AddRow(S1000D_StyleEnum.Default, l);
                }

            }


            // Because every MSN goes into one of the two lists, a non-empty input always yields at
            // least one table row.
            p_Top = MSN_Table.Perform(null);
        }
    }
}
