/*
 * Renders the fault isolation part of an S1000D data module: isolation steps with their questions
 * and yes/no or choice answers, possible-cause groups with wiring connector tables, and
 * required-condition entries. Each element class wraps an XmlNode. Its Perform draws rows through
 * Recordsets.RecordsetText and returns the new top, so callers chain vertical positions by passing
 * each returned value to the next Perform. The question, answer, choice and required-condition
 * classes only build strings in their constructors. Jumps between steps go through the data module
 * context: steps add anchors to AnchorTable when they are constructed, and answers look those
 * anchors up to print step numbers and append S1000D_LINK entries to LinkTable. Answers are built
 * inside a step's Perform, so target steps must be constructed before then, as the alternatives
 * group does for all its steps before any is drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Draws one isolation step. It writes its bullet, then its note, table and action children in
    /// document order, then the question with the answer's jump targets. The bullet is supplied by
    /// the caller, so the creator of the step decides its numbering.
    /// </summary>
    public class S1000D_IsolationStep : S1000D_ELEMENT
    {
        /// <summary>
        /// When the element has an id, the constructor registers the step as an anchor so that
        /// answers elsewhere can print this step's bullet number for a jump to it. An id already in
        /// the table is left alone, so the first element with a given id keeps the anchor.
        /// </summary>
        public S1000D_IsolationStep(
            XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability,
            S1000D_Bullet i_Bullet
        ) : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            // Stored for Perform, which writes it in front of all of the step's content.
            p_Bullet = i_Bullet;
            if (p_SourceNode.Attributes["id"] != null)
            {
                if (!p_DMContext.AnchorTable.ContainsKey(p_SourceNode.Attributes["id"].Value))
                {
                    S1000D_ANCHOR l_Anchor = new S1000D_ANCHOR(p_SourceNode.Attributes["id"].Value, p_SourceNode.Name, p_DMContext);
                    l_Anchor.AnchoredElement = this;
                    p_DMContext.AnchorTable.Add(l_Anchor.InternalId, l_Anchor);
                }
            }
        }
        // Overridden method **********************
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay returns false nothing is drawn and the caller's top comes back
            // unchanged, so the step takes no vertical space.
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            // Write returns how far the content must move right of the bullet. The width is
            // reduced by the bullet's Width so the content is drawn beside the bullet.
            p_Left += p_Bullet.Write(p_Top, p_Left);
            p_Width -= p_Bullet.Width;
            // Only note, table and action children are drawn here. The question and answer
            // children fall through the switch and are drawn after the loop, so they always come
            // last whatever their place in the XML.
            foreach (XmlNode l_SourceNode in p_SourceNode.ChildNodes)
            {
                switch (l_SourceNode.Name)
                {
                    case "note":
                        // Each child's Perform returns its bottom, and SpaceAfter is added so the
                        // next child starts below it with a gap.
                        p_Top = new S1000D_Note(l_SourceNode, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width) + S1000D_StylesManager.SpaceAfter;
                        break;
                    case "table":
                        p_Top = new S1000D_Table(l_SourceNode, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width) + S1000D_StylesManager.SpaceAfter;
                        break;
                    case "action":
                        // An action that references wiring possible causes (an internalRef with
                        // target type irtt55 anywhere below it) is drawn as a From/To connector
                        // table instead of a paragraph.
                        XmlNodeList l_PossibleCauseList = l_SourceNode.SelectNodes("descendant::internalRef[@internalRefTargetType='irtt55']");
                        if (l_PossibleCauseList.Count == 0)
                        {
                            p_Top = new S1000D_Para(l_SourceNode, p_DMContext, p_Applicability, 3).Perform(p_Top, p_Left, p_Width) + S1000D_StylesManager.SpaceAfter;
                        }
                        else
                        {
                            p_Top += S1000D_StylesManager.SpaceBefore;
                            // Four columns, each a quarter of the width by integer division, each
                            // starting two units before the previous column's Right. With p_Width
                            // 403, every column is 100 wide and the remaining 3 units are not
                            // used.
                            List<TalledorArea> l_Areas = new List<TalledorArea>();
                            l_Areas.Add(new TalledorArea
                            {
                                Left = p_Left,
                                Width = p_Width / 4
                            });
                            l_Areas.Add(new TalledorArea
                            {
                                Left = l_Areas[0].Right - 2,
                                Width = p_Width / 4
                            });
                            l_Areas.Add(new TalledorArea
                            {
                                Left = l_Areas[1].Right - 2,
                                Width = p_Width / 4
                            });
                            l_Areas.Add(new TalledorArea
                            {
                                Left = l_Areas[2].Right - 2,
                                Width = p_Width / 4
                            });
                            // The first header row spans column pairs: From covers the first
                            // connector/pin pair and To covers the second. Its Perform returns the
                            // row's bottom, which becomes the top of the next header row.
                            S1000D_SimpleTable l_Table = new S1000D_SimpleTable(p_Top, p_Left, new List<int>
                            {
                                l_Areas[0].Width + l_Areas[1].Width,
                                l_Areas[2].Width + l_Areas[3].Width
                            });
                            l_Table.AddRow(S1000D_StyleEnum.HeaderText, new List<String> { "From", "To" });
                            p_Top = l_Table.Perform(null);
                            // The second header row uses the four column widths directly, so its
                            // cells line up with the areas handed to each
                            // S1000D_WiringPossibleCause below.
                            l_Table = new S1000D_SimpleTable(p_Top, p_Left, new List<int>
                            {
                                l_Areas[0].Width,
                                l_Areas[1].Width,
                                l_Areas[2].Width,
                                l_Areas[3].Width
                            });
                            l_Table.AddRow(S1000D_StyleEnum.HeaderText, new List<String> { "Connector", "Pin", "Connector", "Pin" });
                            p_Top = l_Table.Perform(null) + S1000D_StylesManager.SpaceAfter;
                            foreach (XmlNode l_PossibleCauseRef in l_PossibleCauseList)
                            {
                                // Each reference is resolved against the whole data module, not
                                // just this step: the wiringPossibleCause with the matching id
                                // under any possibleCauseGroup. If several match, SelectSingleNode
                                // returns the first in document order.
                                XmlNode l_PossibleCause = p_DMContext.XmlSource.SelectSingleNode("//possibleCauseGroup/wiringPossibleCause[@id='" +
                                    l_PossibleCauseRef.Attributes["internalRefId"].Value + "']");
                                // SpaceBefore is added ahead of every cause here, whereas the
                                // possible-cause group draws its causes without gaps.
                                p_Top = new S1000D_WiringPossibleCause(l_PossibleCause, p_DMContext, p_Applicability, l_Areas).Perform(p_Top + S1000D_StylesManager.SpaceBefore,
                                    p_Left, p_Width);
                            }
                            p_Top += S1000D_StylesManager.SpaceAfter;
                        }
                        break;
                }
            }
            // The question and answer are built only after the step's content is drawn. Building
            // the answer reads the target steps' anchors and adds its links to LinkTable, so the
            // targets must already be registered by then.
            String l_Question = new S1000D_IsolationStepQuestion(p_SourceNode.SelectSingleNode("isolationStepQuestion")).Text.Trim();
            S1000D_IsolationStepAnswer l_Answer = new S1000D_IsolationStepAnswer(p_SourceNode.SelectSingleNode("isolationStepAnswer"), p_DMContext);
            // Type is the name of the answer element found: yesNoAnswer, listOfChoices, or empty
            // when the step has neither, in which case only the question is written.
            switch (l_Answer.Type)
            {
                case "yesNoAnswer":
                    // The question and the joined answer captions share one row, as in "Is it on?
                    // YES (Go to Step n) / NO (Go to Step m)".
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Question + " " + l_Answer.Text.Trim(), p_Top, p_Left, p_Width, 0).Bottom + S1000D_StylesManager.SpaceAfter;
                    break;
                case "listOfChoices":
                    // An empty question writes no row, so the choices start at the current top.
                    if (l_Question != "")
                    {
                        p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Question, p_Top, p_Left, p_Width, 0).Bottom + S1000D_StylesManager.SpaceAfter;
                    }
                    if (l_Answer.ChoiceList != null)
                    {
                        foreach (String l_ChoiceText in l_Answer.ChoiceList.TextList)
                        {
                            // Each choice gets its own row, indented by the fixed bullet width,
                            // with no bullet drawn.
                            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_ChoiceText, p_Top, p_Left + S1000D_Bullet.BULLET_WIDTH, p_Width - S1000D_Bullet.BULLET_WIDTH, 0).Bottom + S1000D_StylesManager.SpaceAfter;
                        }
                    }
                    break;
                default:
                    p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Question, p_Top, p_Left, p_Width, 0).Bottom + S1000D_StylesManager.SpaceAfter;
                    break;
            }
            return p_Top;
        }
    }

    /// <summary>
    /// Holds a run of isolation steps and draws, one below the other, those that are applicable in
    /// the current context.
    /// </summary>
    public class S1000D_IsolationStepAlts : S1000D_ELEMENT
    {
        /// <summary>
        /// Filled once in the constructor and reused on every Perform, so every step and its anchor
        /// exist before any answer is built.
        /// </summary>
        private List<S1000D_IsolationStep> m_StepList = new List<S1000D_IsolationStep>();
        public S1000D_IsolationStepAlts(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) :
            base(i_Node, i_DMContext, i_ParentApplicability)
        {
            // When the group is not applicable, no steps are created and none of their anchors are
            // registered, so jumps to them use the fallback number.
            if (p_IsApplicableOnCurrentContext)
            {
                // Each step gets its own bullet, so the steps are numbered in construction order.
                foreach (XmlNode l_SourceNode in p_SourceNode.SelectNodes("isolationStep"))
                {
                    m_StepList.Add(new S1000D_IsolationStep(l_SourceNode, p_DMContext, p_Applicability, new S1000D_Bullet(2, false)));
                }
                // The group's own anchor is added after its steps' anchors and follows the same
                // first-registration-wins rule as a step.
                if (p_SourceNode.Attributes["id"] != null)
                {
                    if (!p_DMContext.AnchorTable.ContainsKey(p_SourceNode.Attributes["id"].Value))
                    {
                        S1000D_ANCHOR l_Anchor = new S1000D_ANCHOR(p_SourceNode.Attributes["id"].Value, p_SourceNode.Name, p_DMContext);
                        l_Anchor.AnchoredElement = this;
                        p_DMContext.AnchorTable.Add(l_Anchor.InternalId, l_Anchor);
                    }
                }
            }
        }
        // Overridden method **********************
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // An element that does not display returns the caller's top and draws none of its
            // steps.
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            // Applicability is checked per step at draw time, and a skipped step adds no height.
            foreach (S1000D_IsolationStep l_Step in m_StepList)
            {
                if (l_Step.IsApplicableOnCurrentContext)
                {
                    p_Top = l_Step.Perform(p_Top, p_Left, p_Width);
                }
            }
            return p_Top;
        }
    }

    /// <summary>
    /// Detects the answer form of a step. For yes/no answers, Text holds the joined YES/NO
    /// captions. For a choice list, ChoiceList holds the texts and Text is not set here.
    /// </summary>
    public class S1000D_IsolationStepAnswer : S1000D_TEXT_ELEMENT
    {
        public String Type { get { return m_Type; } }
        public S1000D_ListOfChoices ChoiceList { get { return m_ChoiceList; } }
        /// <summary>
        /// Stays empty until an answer element is found, which sends the step to its default
        /// branch.
        /// </summary>
        private String m_Type = "";
        private S1000D_ListOfChoices m_ChoiceList;
        public S1000D_IsolationStepAnswer(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            // A step without an answer element keeps Type empty and ChoiceList null.
            if (i_Node == null)
            {
                return;
            }
            // yesNoAnswer is checked first, so when both forms are present only the yes/no answer
            // is used.
            XmlNode l_AnswerNode = i_Node.SelectSingleNode("yesNoAnswer");
            if (l_AnswerNode != null)
            {
                p_Text = new S1000D_YesNoAnswer(l_AnswerNode, i_DMContext).Text;
                m_Type = l_AnswerNode.Name;
            }
            else
            {
                l_AnswerNode = i_Node.SelectSingleNode("listOfChoices");
                if (l_AnswerNode != null)
                {
                    m_ChoiceList = new S1000D_ListOfChoices(l_AnswerNode, i_DMContext);
                    m_Type = l_AnswerNode.Name;
                }
            }
        }
    }

    /// <summary>
    /// The question text is the element's InnerText, which joins all text below it with the markup
    /// removed. A missing element leaves Text unset.
    /// </summary>
    public class S1000D_IsolationStepQuestion : S1000D_TEXT_ELEMENT
    {
        public S1000D_IsolationStepQuestion(XmlNode i_Node)
        {
            if (i_Node == null)
            {
                return;
            }
            p_Text = i_Node.InnerText;
        }
    }

    /// <summary>
    /// Builds the display texts for a choice answer and adds one link per choice to the module's
    /// LinkTable. Each link receives the table's Count at creation, so links are numbered in
    /// creation order across the whole module.
    /// </summary>
    public class S1000D_ListOfChoices : S1000D_TEXT_ELEMENT
    {
        public List<String> TextList { get { return m_TextList; } }
        private List<String> m_TextList = new List<String>();
        public S1000D_ListOfChoices(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null)
            {
                return;
            }
            XmlNodeList l_Choices = i_Node.SelectNodes("choice");
            // A single choice is shown as only the jump, "Go to Step n", without the choice's own
            // text or parentheses. Two or more choices each get a "- text (Go to Step n)" line.
            if (l_Choices.Count == 1)
            {
                // Every choice needs a nextActionRefId attribute. Without it, the attribute
                // indexer returns null and reading Value throws.
                String l_GoToRcdId = l_Choices[0].Attributes["nextActionRefId"].Value;
                string l_Message = "Go to Step ";
                // A known id prints the target bullet's CompleteNumber. Otherwise the number is
                // the child node count of the first isolationProcedure element followed by a
                // period, so six child nodes give "Go to Step 6.".
                if (i_DMContext.AnchorTable.ContainsKey(l_GoToRcdId))
                {
                    l_Message += i_DMContext.AnchorTable[l_GoToRcdId].AnchoredElement.Bullet.CompleteNumber;
                }
                else
                {
                    l_Message += i_DMContext.XmlSource.SelectSingleNode("//isolationProcedure").ChildNodes.Count.ToString() + ".";
                }
                S1000D_LINK l_Link = new S1000D_LINK(i_DMContext.LinkTable.Count, l_Message, S1000D_LinkTypes.IntRef, l_GoToRcdId);
                i_DMContext.LinkTable.Add(l_Link);
                // The new link's Caption is appended, not l_Message itself.
                p_Text += l_Link.Caption;
                m_TextList.Add(p_Text);
            }
            else
            {
                // This loop walks the same choice elements that the count above looked at.
                foreach (XmlNode l_Choice in l_Choices)
                {
                    String l_GoToRcdId = l_Choice.Attributes["nextActionRefId"].Value;
                    String l_Message = "(Go to Step ";
                    if (i_DMContext.AnchorTable.ContainsKey(l_GoToRcdId))
                    {
                        l_Message += i_DMContext.AnchorTable[l_GoToRcdId].AnchoredElement.Bullet.CompleteNumber + ")";
                    }
                    else
                    {
                        // The fallback form here is "(Go to Step 6. )" for six child nodes, with a
                        // space before the closing parenthesis.
                        l_Message += i_DMContext.XmlSource.SelectSingleNode("//isolationProcedure").ChildNodes.Count.ToString() + ". )";
                    }
                    S1000D_LINK l_Link = new S1000D_LINK(i_DMContext.LinkTable.Count, l_Message, S1000D_LinkTypes.IntRef, l_GoToRcdId);
                    i_DMContext.LinkTable.Add(l_Link);
                    // For example, choice text "Lamp off" gives "- Lamp off (Go to Step n)".
                    String l_ChoiceText = "- " + l_Choice.InnerText + " " + l_Link.Caption;
                    // Text collects all choices separated by '|', and the separators are rewritten
                    // after the loop.
                    p_Text += l_ChoiceText + "|";
                    m_TextList.Add(l_ChoiceText);
                }
                // Trim drops the trailing separator, and every remaining '|' becomes a literal
                // backslash followed by n. Any '|' inside a choice's own text is replaced as well.
                p_Text = p_Text.Trim('|').Replace("|", "\\n");
            }
        }
    }

    /// <summary>
    /// Draws an other possible cause as a row of "- " followed by its full inner text, with no
    /// space before or after.
    /// </summary>
    public class S1000D_OtherPossibleCause : S1000D_ELEMENT
    {
        public S1000D_OtherPossibleCause(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        // Overridden method **********************
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "- " + p_SourceNode.InnerText, p_Top, p_Left, p_Width, 0).Bottom;
            return p_Top;
        }
    }

    /// <summary>
    /// Draws the possible-causes section. The order is fixed whatever the XML order: task line with
    /// the formatted reference, info name, bold centered heading, LRU causes, wiring causes as a
    /// connector/pin table, then other causes.
    /// </summary>
    public class S1000D_possibleCauseGroup : S1000D_ELEMENT
    {
        public S1000D_possibleCauseGroup(
            XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability
        ) : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }
        // Overridden method **********************
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            // The task line and the info name are separated by SpaceBefore, and the info name and
            // heading by SpaceAfter.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "TASK " + p_DMContext.FormattedReference, p_Top, p_Left, p_Width, 0).Bottom;
            p_Top += S1000D_StylesManager.SpaceBefore;
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, p_DMContext.InfoName, p_Top, p_Left, p_Width, 0).Bottom;
            p_Top += S1000D_StylesManager.SpaceAfter;
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.BoldCentered, "POSSIBLE CAUSES", p_Top, p_Left, p_Width, 0).Bottom;
            // Only direct lru children are drawn, each starting where the previous one ended.
            foreach (XmlNode l_SourceNode in p_SourceNode.SelectNodes("lru"))
            {
                p_Top = new S1000D_Lru(l_SourceNode, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
            }
            XmlNodeList l_WiringPossibleCauseList = p_SourceNode.SelectNodes("wiringPossibleCause");
            // The wiring label and both table headers are written only when at least one
            // wiringPossibleCause child exists.
            if (l_WiringPossibleCauseList.Count > 0)
            {
                p_Top += S1000D_StylesManager.SpaceBefore;
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "- Wiring:", p_Top, p_Left, p_Width, 0).Bottom;
                p_Top += S1000D_StylesManager.SpaceAfter;
                // These are the same quarter-width columns, each overlapping the previous Right by
                // two units, that the isolation step builds for its wiring actions.
                List<TalledorArea> l_Areas = new List<TalledorArea>();
                l_Areas.Add(new TalledorArea
                {
                    Left = p_Left,
                    Width = p_Width / 4
                });
                l_Areas.Add(new TalledorArea
                {
                    Left = l_Areas[0].Right - 2,
                    Width = p_Width / 4
                });
                l_Areas.Add(new TalledorArea
                {
                    Left = l_Areas[1].Right - 2,
                    Width = p_Width / 4
                });
                l_Areas.Add(new TalledorArea
                {
                    Left = l_Areas[2].Right - 2,
                    Width = p_Width / 4
                });
                S1000D_SimpleTable l_Table = new S1000D_SimpleTable(p_Top, p_Left, new List<int>
                {
                    l_Areas[0].Width + l_Areas[1].Width,
                    l_Areas[2].Width + l_Areas[3].Width
                });
                l_Table.AddRow(S1000D_StyleEnum.HeaderText, new List<String> { "From", "To" });
                p_Top = l_Table.Perform(null);
                l_Table = new S1000D_SimpleTable(p_Top, p_Left, new List<int>
                {
                    l_Areas[0].Width,
                    l_Areas[1].Width,
                    l_Areas[2].Width,
                    l_Areas[3].Width
                });
                l_Table.AddRow(S1000D_StyleEnum.HeaderText, new List<String> { "Connector", "Pin", "Connector", "Pin" });
                p_Top = l_Table.Perform(null);
                foreach (XmlNode l_WiringPossibleCause in l_WiringPossibleCauseList)
                {
                    // Causes follow the header directly, each drawn into the shared column areas
                    // and starting at the previous cause's bottom.
                    p_Top = new S1000D_WiringPossibleCause(l_WiringPossibleCause, p_DMContext, p_Applicability, l_Areas).Perform(p_Top, p_Left, p_Width);
                }
                p_Top += S1000D_StylesManager.SpaceAfter;
            }
            // Both spellings of the element name are matched. The XPath union returns the nodes in
            // document order, so mixed spellings keep their relative order.
            foreach (XmlNode l_SourceNode in p_SourceNode.SelectNodes("OtherPossibleCause|otherPossibleCause"))
            {
                p_Top = new S1000D_OtherPossibleCause(l_SourceNode, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
            }
            // A closing row holding two literal backslash-n sequences ends the section, and its
            // bottom is the returned top.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "\\n\\n", p_Top, p_Left, p_Width, 0).Bottom;
            return p_Top;
        }
    }

    /// <summary>
    /// Builds required-condition text from the node's direct children. Text and whitespace nodes,
    /// internal references, subscripts and superscripts are appended in order, and any other child
    /// is dropped along with its content. The node must not be null, because its ChildNodes are
    /// read at once. Callers pass the reqCond child they select.
    /// </summary>
    public class S1000D_ReqCond : S1000D_TEXT_ELEMENT
    {
        public S1000D_ReqCond(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            foreach (XmlNode l_SourceNode in i_Node.ChildNodes)
            {
                switch (l_SourceNode.Name)
                {
                    // "#whitespace" is the name XmlNode gives to insignificant whitespace nodes,
                    // which exist only when whitespace was preserved at load time.
                    case "#whitespace":
                    case "#text":
                        p_Text += l_SourceNode.InnerText;
                        break;
                    case "internalRef":
                        p_Text += new S1000D_InternalRef(l_SourceNode, i_DMContext).Text;
                        break;
                    case "subScript":
                        p_Text += new S1000D_SubScript(l_SourceNode).Text;
                        break;
                    case "superScript":
                        p_Text += new S1000D_SuperScript(l_SourceNode).Text;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Draws a condition that points to another data module: a bullet at the element's level, then
    /// the condition text and the dmRef text on one row, separated by a space.
    /// </summary>
    public class S1000D_ReqCondDm : S1000D_ELEMENT
    {
        public S1000D_ReqCondDm(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) :
            base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        // Overridden method **********************
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            p_Bullet = new S1000D_Bullet(p_Level, false);
            p_Left += p_Bullet.Write(p_Top, p_Left);
            p_Width -= p_Bullet.Width;
            // A missing reqCond child reaches S1000D_ReqCond as null, which that constructor does
            // not accept.
            String l_Paragraph = new S1000D_ReqCond(p_SourceNode.SelectSingleNode("reqCond"), p_DMContext).Text + " " +
                 new S1000D_DmRef(p_SourceNode.SelectSingleNode("dmRef"), p_DMContext, true).Text;
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Paragraph, p_Top, p_Left, p_Width, 0).Bottom;
            return p_Top;
        }
    }

    /// <summary>
    /// Works like the data module condition but cites an external publication. Its bullet level is
    /// fixed at 1 instead of coming from p_Level.
    /// </summary>
    public class S1000D_ReqCondExternalPub : S1000D_ELEMENT
    {
        public S1000D_ReqCondExternalPub(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) :
            base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        // Overridden method **********************
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            p_Bullet = new S1000D_Bullet(1, false);
            p_Left += p_Bullet.Write(p_Top, p_Left);
            p_Width -= p_Bullet.Width;
            String l_Paragraph = new S1000D_ReqCond(p_SourceNode.SelectSingleNode("reqCond"), p_DMContext).Text + " " +
                 new S1000D_ExternalPubRef(p_SourceNode.SelectSingleNode("externalPubRef"), p_DMContext).Text;
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Paragraph, p_Top, p_Left, p_Width, 0).Bottom;
            return p_Top;
        }
    }

    /// <summary>
    /// Draws each required-condition child in document order by its element name. Children with
    /// other names are skipped and add no height.
    /// </summary>
    public class S1000D_ReqCondGroup : S1000D_ELEMENT
    {
        public S1000D_ReqCondGroup(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }
        // Overridden method **********************
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            foreach (XmlNode l_SourceNode in p_SourceNode.ChildNodes)
            {
                switch (l_SourceNode.Name)
                {
                    case "reqCondNoRef":
                        p_Top = new S1000D_ReqCondNoRef(l_SourceNode, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                        break;
                    case "reqCondDm":
                        p_Top = new S1000D_ReqCondDm(l_SourceNode, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                        break;
                    case "reqCondCircuitBreaker":
                        p_Top = new S1000D_ReqCondCircuitBreaker(l_SourceNode, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                        break;
                    case "reqCondExternalPub":
                        p_Top = new S1000D_ReqCondExternalPub(l_SourceNode, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                        break;
                }
            }
            return p_Top;
        }
    }

    /// <summary>
    /// Draws the condition text beside its bullet, then the circuit breaker description group below
    /// it at the same indentation.
    /// </summary>
    public class S1000D_ReqCondCircuitBreaker : S1000D_ELEMENT
    {
        public S1000D_ReqCondCircuitBreaker(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        // Overridden method **********************
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            p_Bullet = new S1000D_Bullet(p_Level, false);
            p_Left += p_Bullet.Write(p_Top, p_Left);
            p_Width -= p_Bullet.Width;
            String l_Paragraph = new S1000D_ReqCond(p_SourceNode.SelectSingleNode("reqCond"), p_DMContext).Text;
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Paragraph, p_Top, p_Left, p_Width, 0).Bottom;
            // The group starts at the bottom of the condition row with no added spacing.
            p_Top = new S1000D_CircuitBreakerDescrGroup(p_SourceNode.SelectSingleNode("circuitBreakerDescrGroup"), p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
            return p_Top;
        }
    }


    /// <summary>
    /// The plainest condition form: a bullet and the condition text only.
    /// </summary>
    public class S1000D_ReqCondNoRef : S1000D_ELEMENT
    {
        public S1000D_ReqCondNoRef(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        // Overridden method **********************
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            p_Bullet = new S1000D_Bullet(p_Level, false);
            p_Left += p_Bullet.Write(p_Top, p_Left);
            p_Width -= p_Bullet.Width;
            String l_Paragraph = new S1000D_ReqCond(p_SourceNode.SelectSingleNode("reqCond"), p_DMContext).Text;
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, l_Paragraph, p_Top, p_Left, p_Width, 0).Bottom;
            return p_Top;
        }
    }

    /// <summary>
    /// Builds the yes/no caption from the yesAnswer and noAnswer children in document order and
    /// adds one link per answer to the module's LinkTable. Children with other names are ignored.
    /// </summary>
    public class S1000D_YesNoAnswer : S1000D_TEXT_ELEMENT
    {
        public S1000D_YesNoAnswer(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null)
            {
                return;
            }
            foreach (XmlNode l_AnswerNode in i_Node.ChildNodes)
            {
                switch (l_AnswerNode.Name)
                {
                    case "yesAnswer":
                        // A yesAnswer without nextActionRefId makes the indexer return null, and
                        // reading Value throws.
                        String l_GoToYesRcdId = l_AnswerNode.Attributes["nextActionRefId"].Value;
                        // The message reads "YES (Go to Step n)", where n is the complete number
                        // of the target element's bullet. When the target is not in the anchor
                        // table, the same fallback number as the choice list is used.
                        String l_Message = "YES (Go to Step ";
                        if (i_DMContext.AnchorTable.ContainsKey(l_GoToYesRcdId))
                        {
                            l_Message += i_DMContext.AnchorTable[l_GoToYesRcdId].AnchoredElement.Bullet.CompleteNumber + ")";
                        }
                        else
                        {
                            l_Message += i_DMContext.XmlSource.SelectSingleNode("//isolationProcedure").ChildNodes.Count.ToString() + ".)";
                        }
                        // The link receives the table's Count before it is added, so link numbers
                        // follow creation order.
                        S1000D_LINK l_YesLink = new S1000D_LINK(i_DMContext.LinkTable.Count, l_Message, S1000D_LinkTypes.IntRef, l_GoToYesRcdId);
                        i_DMContext.LinkTable.Add(l_YesLink);
                        // Each caption is followed by '|', the separator that is rewritten as " /
                        // " at the end.
                        p_Text = p_Text + l_YesLink.Caption + "|";
                        break;
                    case "noAnswer":
                        String l_GoToNoRcdId = l_AnswerNode.Attributes["nextActionRefId"].Value;
                        // Built like the yes message with a NO prefix. For example, six child
                        // nodes give "NO (Go to Step 6.)".
                        String l_DliMessage = "NO (Go to Step ";
                        if (i_DMContext.AnchorTable.ContainsKey(l_GoToNoRcdId))
                        {
                            l_DliMessage += i_DMContext.AnchorTable[l_GoToNoRcdId].AnchoredElement.Bullet.CompleteNumber + ")";
                        }
                        else
                        {
                            l_DliMessage += i_DMContext.XmlSource.SelectSingleNode("//isolationProcedure").ChildNodes.Count.ToString() + ".)";
                        }
                        S1000D_LINK l_NoLink = new S1000D_LINK(i_DMContext.LinkTable.Count, l_DliMessage, S1000D_LinkTypes.IntRef, l_GoToNoRcdId);
                        i_DMContext.LinkTable.Add(l_NoLink);
                        p_Text = p_Text + l_NoLink.Caption + "|";
                        break;
                }
            }
            // Trimming removes the trailing separator, so a lone answer stands by itself and two
            // give "YES (Go to Step n) / NO (Go to Step m)".
            p_Text = p_Text.Trim('|').Replace("|", " / ");
        }
    }

    
}
