using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using TALLEDOR.WRTL;
using Android.Graphics;


namespace MRO.CORE
{
    /// <summary>
    /// Performs a FOPS_table from an XMLNode (&lt;table&gt;&lt;/table&gt;)
    /// </summary>
    public class FOPS_table : FOPS_ELEMENT
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="i_Node">XMLNode to process</param>
        /// <param name="i_DUContext">Context DU</param>
        public FOPS_table(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext) {
            // Readiness and the perform-only display mode are set before the validity check, so an
            // invalid table keeps them too.
            p_ProcessedBy = "DD";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid) return;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() {"description", "normalproc", "abnormalproc", "performance", "synthesisitem", "procsynthesis", "summaryitem", "opsproc", "dispatchitem", "limitation", "malfunctionassessment" };
            p_ParentElements =new List<string>() { "descbody", "inform", "procbody", "perfbody", "synthesisitem", "procsynthbody",
                "command", "infobody", "item", "condbody", "limitbody", "procdesc" };
            p_ChildsList = new List<string>() { "tgroup", "footnotes", "wbd" };
        }

        /// <summary>
        /// Performs the FOPS_table element (calls internal tgroup, footnotes and title elements)
        /// </summary>
        /// <param name="i_Top">vertical start position</param>
        /// <param name="i_Left">horizontal start position</param>
        /// <param name="i_Width">width</param>
        /// <param name="i_Style">Table style</param>
        /// <returns>return v_Top to determine the next text block position</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // Spacing comes before the first tgroup; each tgroup is followed by its own
            // SpaceAfter, and one more SpaceAfter closes the table, so a table with tgroups ends
            // with two gaps.
            p_Top += FOPS_StylesManager.SpaceBefore;

            foreach (XmlNode _Node in p_SourceNode.SelectNodes("tgroup"))
            {
                FOPS_tgroup _tgroup = new FOPS_tgroup(_Node, p_DUContext);
                p_Top = _tgroup.Perform(p_Top, p_Left, p_Width);
                p_Top += FOPS_StylesManager.SpaceAfter;
            }

            // Only the first footnotes child is rendered; any further ones are ignored.
            XmlNode _footnotesNode = p_SourceNode.SelectSingleNode("footnotes");
            if (_footnotesNode != null)
            {
                FOPS_footnotes _footnotes = new FOPS_footnotes(_footnotesNode, p_DUContext);
                p_Top = _footnotes.Perform(p_Top, p_Left, p_Width);
            }

            XmlNode _title = p_SourceNode.SelectSingleNode("title");
            // The title is drawn below the tgroups and footnotes, not above them; an empty title
            // draws nothing and adds no spacing.
            if (_title != null && _title.InnerText != "") //title is allowed to display notes and warnings
            {
                p_Top += FOPS_StylesManager.SpaceBefore;

                // The row is placed at i_Left rather than p_Left, and the next position is taken
                // from the bottom of the added row.
                p_Top = MRO.CORE.Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.CALS_Table_Title, "TABLE - " + _title.InnerText, p_Top, i_Left, p_Width, 0).Bottom;
            }

            p_Top += FOPS_StylesManager.SpaceAfter;
            return p_Top;
        }
    
    }
    /// <summary>
    /// Performs a FOPS_taskref from an XMLNode (&lt;taskref&gt;&lt;/taskref&gt;)
    /// </summary>
    public class FOPS_taskref : FOPS_ELEMENT
    {
        private FOPS_LINK m_Link;

        /// <summary>
        /// Excecution task link
        /// </summary>
        public FOPS_LINK Link { get { return m_Link; } }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="i_Node">XMLNode to process</param>
        /// <param name="i_DUContext">Context DU</param>
        public FOPS_taskref(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext) {
            p_ProcessedBy = "CT";
            // A taskref is not ready to display; its work is done in the constructor, which
            // registers its link.
            p_isReady = false;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid) return;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "EMPTY";
            p_ParentLayouts = new List<string>() {"cdlitem", "dispatchitem" };
            p_ParentElements = new List<string>() { "maintenance_ref" };
            // The child list holds a single empty name, matching the EMPTY XML mode.
            p_ChildsList = new List<string>() { "" };

            string pm_ident = GetAttribute("dm-ident", "");
            // Without a dm-ident attribute the identifier is assembled from the chapter, section,
            // subject, function and sequence attributes joined by dashes; missing parts stay
            // empty, so a node with none of them yields "----".
            if (pm_ident == "")
                pm_ident = (GetAttribute("chap-nbr", "") + "-" + GetAttribute("sect-nbr", "") + "-" + 
                                GetAttribute("subj-nbr", "") + "-" + GetAttribute("func", "") + "-" + GetAttribute("seq", ""));


            string TypeSearch = "AMM";
            // A350 documents link to manuals of type MP; every other model links to AMM manuals.
            if (MRO_CONTEXT.CurrentDocument.GroupFamilyModel == "A350")
                TypeSearch = "MP";

            List<MRO_MANUAL> PotentialManuals = new List<MRO_MANUAL>();
            bool FoundManualType = false;

            // Every manual in every loaded publication is scanned, so the cost grows with the
            // product of manuals, publication effectivities and manual effectivities.
            foreach (DATABASE _pub in MRO_CONTEXT.Publications.Values)
            {
                foreach (MRO_MANUAL man in _pub.MANUALS.Values)
                {
                    if (man.Type == TypeSearch
                                && man.GroupFamilyModel == MRO_CONTEXT.CurrentDocument.GroupFamilyModel
                                    && man.Customer == MRO_CONTEXT.CurrentDocument.Customer)
                    {
                        FoundManualType = true;
                        // The effectivity filter lives on the manual's owner database, so it is
                        // reset here and rebuilt for each matching manual; a database shared by
                        // several manuals keeps only the filter of the last one examined.
                        man.OwnerDatabase.EffectivitiesFilter.Clear();

                        foreach (string pubtechid in MRO_CONTEXT.CurrentPublication.EffectivitiesFilter.Keys)
                        {
                            int pubtechnum = WConvert.ToInt(pubtechid);

                            foreach (string pmtechid in man.OwnerDatabase.Effectivities.Keys)
                            {
                                // Effectivity keys are compared as integers, not strings, so keys
                                // that differ only in formatting (for example "007" and "7") still
                                // match; the publication's key, not the manual's, is stored in the
                                // filter.
                                if (WConvert.ToInt(pmtechid) == pubtechnum)
                                {
                                    man.OwnerDatabase.EffectivitiesFilter.Add(pubtechid, man.OwnerDatabase.Effectivities[pmtechid]);
                                    // Only the first manual effectivity with the same number is
                                    // taken for each publication effectivity, which also keeps Add
                                    // from meeting a duplicate key within one pass.
                                    break;
                                }
                            }

                        }

                        // A manual qualifies when the current publication has no effectivity
                        // filter at all, or when at least one of its effectivities matched; a
                        // filter with no match at all rejects the manual.
                        if ((MRO_CONTEXT.CurrentPublication.EffectivitiesFilter.Count == 0 ||  //no filter applies compatible
                            man.OwnerDatabase.EffectivitiesFilter.Count > 0)) //at least one match compatible
                             PotentialManuals.Add(man);
                    }
                }
            }

            FOPS_LinkTypes LinkType = FOPS_LinkTypes.InterPub;

            // With no candidate manual, the link type tells apart a manual of the right type,
            // model and customer that failed the effectivity filter from no such manual at all.
            if (PotentialManuals.Count == 0)
            {
                if (FoundManualType) LinkType = FOPS_LinkTypes.InterpubManualNotApplicable;
                else LinkType = FOPS_LinkTypes.InterpubManualNotFound;
            }

            // The link index is the table count before Add, so links are numbered 0, 1, 2 in the
            // order taskref elements are built.
            m_Link = new FOPS_LINK(p_DUContext.LinkTable.Count, "", LinkType);
            m_Link.TargetManualList = PotentialManuals;
            m_Link.TargetInvId = pm_ident;
            // The product label reads customer, model and manual type, for example "CUST - A350 -
            // MP".
            m_Link.TargetProduct = MRO_CONTEXT.CurrentDocument.Customer + " - " + MRO_CONTEXT.CurrentDocument.GroupFamilyModel + " - " + TypeSearch;
            p_DUContext.LinkTable.Add(m_Link);
        }

        /// <summary>
        /// Excecute elements tagging
        /// </summary>
        /// <param name="i_Top">vertical start position</param>
        /// <param name="i_Left">horizontal start position</param>
        /// <param name="i_Width">width</param>
        /// <param name="i_Style">Style</param>
        /// <returns>return v_Top to determine the next text block position</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
    /// <summary>
    /// Performs a FOPS_tbody from an XMLNode (&lt;tbody&gt;&lt;/tbody&gt;)
    /// </summary>
    public class FOPS_tbody : FOPS_ELEMENT
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="i_Node">XMLNode to process</param>
        /// <param name="i_DUContext">Context DU</param>
        public FOPS_tbody(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext) {
            p_ProcessedBy = "DD";
            p_isReady = true;
            p_Text = "";
        }

        /// <summary>
        /// Performs the FOPS_tbody element
        /// </summary>
        /// <param name="i_Top">vertical start position</param>
        /// <param name="i_Left">horizontal start position</param>
        /// <param name="i_Width">width</param>
        /// <param name="i_Style">Default style</param>
        /// <returns>return v_Top to determine the next text block position</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // Rows are drawn by the table processor of the enclosing tgroup, so the body adds no
            // height.
            return i_Top; //nothing to perform
        }
    }

    /// <summary>
    /// Performs a FOPS_tech_label from an XMLNode (&lt;tech_label&gt;&lt;/tech_label&gt;)
    /// </summary>
    public class FOPS_tech_label : FOPS_ELEMENT
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="i_Node">XMLNode to process</param>
        /// <param name="i_DUContext">Context DU</param>
        public FOPS_tech_label(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext) {
            // Unlike the other elements here, an invalid node returns before p_ProcessedBy and
            // p_isReady are set, leaving the base class values.
            if (!p_isValid) return;

            p_ProcessedBy = "CT";
            p_isReady = true;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "MIXED";

            p_ParentLayouts = new List<string>() {"functionrecoveryproc", "approbation", "normalproc", "description",
                                                  "procsynthesis","cdlitem", "abnormalproc", "dispatchitem",
                                                  "opsproc","malfunctionassessment", "performance"  };
            p_ParentElements = new List<string>() { "question", "para", "title", "challenge", "lit_limit", "intro", "response", "if_installed"};
            p_ChildsList = new List<string>() { "#TEXT", "emph", "if_installed"};
            Build_Text();
        }

        /// <summary>
        /// Performs the FOPS_tech_label element
        /// </summary>
        /// <param name="i_Top">vertical start position</param>
        /// <param name="i_Left">horizontal start position</param>
        /// <param name="i_Width">width</param>
        /// <returns>return pos_y to determine the next text block position</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width) {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // The label adds no height of its own; its text is drawn by the parent that collects
            // it, so the position after InitDisplay is returned.
            return p_Top;
        }

        /// <summary>
        ///  Make the text of this node
        /// </summary>
        private void Build_Text()
        {
            string tagType = GetAttribute("type", "");

            p_Text = "";

            foreach (XmlNode _node in p_SourceNode.ChildNodes)
            {
                string nodeName = _node.Name;

                if (nodeName == "#whitespace" || nodeName == "#text")
                {
                    // Trailing spaces already gathered are trimmed before one space is added, so
                    // runs of text nodes are joined by exactly one space; the first text node
                    // therefore leaves a leading space.
                    p_Text = p_Text.TrimEnd() + " " + GetInnerText(_node);
                }
                else
                {
                    // Child elements such as emph are appended with no separator, relying on their
                    // own text for spacing.
                    p_Text = p_Text + this.GetElementFromNode(_node).Text;
                }
            }
            // Small additions
            switch (tagType)
            {
                case "pb":
                    p_Text = p_Text + " pb";
                    break;

                case "pb-sw":
                    p_Text = p_Text + " pb-sw";
                    break;

                case "sel":
                    p_Text = p_Text + " selector";
                    break;

                case "rotsel":
                    p_Text = p_Text + " rotary selector";
                    break;

                case "cb":
                    p_Text = p_Text + " C/B";
                    break;

                case "sw":
                    p_Text = p_Text + " sw";
                    break;

                case "lever":
                    p_Text = p_Text + " lever";
                    break;

                case "light":
                    p_Text = p_Text + " light";
                    break;

                case "knob":
                    p_Text = p_Text + " knob";
                    break;

                case "handle":
                    p_Text = p_Text + " handle";
                    break;

                case "ecamsys":

                    // Upper-casing would also turn a lower-case "\e" sequence into "\E", so it is
                    // turned back to lower case before the underline style is applied.
                    p_Text = p_Text.ToUpperInvariant().Replace("\\E", "\\e");
                    p_Text = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Underlined], p_Text);
                    break;

                case "s-page":

                    p_Text = p_Text.ToUpperInvariant().Replace("\\E", "\\e");
                    p_Text = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Underlined], p_Text);
                    // The suffix is added after the underline style, so only the label itself is
                    // underlined and the suffix stays plain.
                    p_Text = p_Text + " SD page";
                    break;

                case "page":
                    p_Text = p_Text.ToUpperInvariant().Replace("\\E", "\\e");
                    p_Text = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Underlined], p_Text);
                    p_Text = p_Text + " page";
                    break;

                case "sm-page":
                    p_Text = p_Text.ToUpperInvariant().Replace("\\E", "\\e");
                    p_Text = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Underlined], p_Text);
                    p_Text = p_Text + " SD MORE page";
                    break;

                case "m-page":
                    p_Text = p_Text.ToUpperInvariant().Replace("\\E", "\\e");
                    p_Text = FOPS_StylesManager.SetStyleForText(FOPS_StylesManager.Styles[FOPS_StyleEnum.Underlined], p_Text);
                    p_Text = p_Text + " MORE page";
                    break;

                default:
                    break;
            }

        }
    }

    /// <summary>
    /// Performs a FOPS_tgroup from an XMLNode (&lt;tgroup&gt;&lt;/tgroup&gt;)
    /// </summary>
    public class FOPS_tgroup : FOPS_ELEMENT
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="i_Node">XMLNode to process</param>
        /// <param name="i_DUContext">Context DU</param>
        public FOPS_tgroup(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext) {
            p_ProcessedBy = "DD";
            if (!p_isValid) return;

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() {"description", "normalproc", "abnormalproc", "performance", "synthesisitem", "procsynthesis", "summaryitem", "opsproc", "dispatchitem", "limitation", "malfunctionassessment" };
            p_ParentElements = new List<string>() { "table" };
            p_ChildsList = new List<string>() { "colspec", "thead", "tbody" };
        }

        /// <summary>
        /// Performs the FOPS_tgroup element (calls internal thead and tbody elements)
        /// </summary>
        /// <param name="i_Top">vertical start position</param>
        /// <param name="i_Left">horizontal start position</param>
        /// <param name="i_Width">width</param>
        /// <param name="i_Style">Table style</param>
        /// <returns>return v_Top to determine the next text block position</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // The whole CALS group, including colspec, thead and tbody, is laid out by the table
            // processor from the tgroup node, which returns the bottom position.
            FOPS_CALS_Table _TableProcessor = new FOPS_CALS_Table(p_SourceNode, p_Top, p_Left, p_Width);
            p_Top = _TableProcessor.Perform(p_DUContext);
            return p_Top;
        }
    }

    /// <summary>
    /// Performs a FOPS_thead from an XMLNode (&lt;thead&gt;&lt;/thead&gt;)
    /// </summary>
    public class FOPS_thead : FOPS_ELEMENT
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="i_Node">XMLNode to process</param>
        /// <param name="i_DUContext">Context DU</param>
        public FOPS_thead(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext) {
            p_ProcessedBy = "DD";
            p_isReady = true;

            p_Text = "";
        
        }

        /// <summary>
        /// Performs the FOPS_thead element
        /// </summary>
        /// <param name="i_Top">vertical start position</param>
        /// <param name="i_Left">horizontal start position</param>
        /// <param name="i_Width">width</param>
        /// <param name="i_Style">Default style</param>
        /// <returns>return v_Top to determine the next text block position</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // Header rows are drawn by the table processor of the enclosing tgroup, so the header
            // adds no height.
            return i_Top; //nothing to perform
        }
    }
}
