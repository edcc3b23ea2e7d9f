/*
 * Wraps one XML node of a data module as a displayable element. The constructor reads the node's
 * title and id, attaches the element to a matching entry in the module's anchor table, resolves
 * its applicability, and counts the node when class checking is on. Display works on a vertical
 * cursor, p_Top. InitDisplay sets the starting position and, for applicable elements only, adds an
 * applicability line and any referenced warnings and cautions. Each step returns the next top
 * position. PerformChangeMark can then draw a revision mark over the height covered since
 * TopReference.
 */
using Android.Graphics;

namespace MRO.CORE
{
    public class S1000D_ELEMENT
    {
        /// <summary>
        /// Stays false when the node or context is null; the constructor then returns at once,
        /// leaving id, title and applicability unset.
        /// </summary>
        protected bool p_isValid;
        protected System.Xml.XmlNode p_SourceNode;
        protected string p_Text = "";
        protected string p_Id = "";
        protected string p_Title = "";
        protected S1000D_DM p_DMContext;
        /// <summary>
        /// Running vertical cursor; the display helpers move it down as they add rows and nested
        /// warnings or cautions.
        /// </summary>
        protected int p_Top;
        protected int p_Left;
        protected int p_Width;
        /// <summary>
        /// Top at which display started. PerformChangeMark measures from here to the current p_Top.
        /// </summary>
        protected int p_TopReference;
        protected bool p_IsApplicableOnCurrentContext;
        /// <summary>
        /// Fallback applicability, used when the node names none or its reference cannot be
        /// resolved.
        /// </summary>
        private S1000D_APPLICABILITY m_ParentApplicability;
        protected S1000D_APPLICABILITY p_Applicability;
        protected int p_Level;
        protected S1000D_Bullet p_Bullet;

        #region properties

        public bool isValid => p_isValid;

        public System.Xml.XmlNode SourceNode => p_SourceNode;
        public string Text => p_Text;
        public string Id => p_Id;

        public int TopReference { get { return p_TopReference; } set { p_TopReference = value; }}
        public string Title => p_Title;
        public bool IsApplicableOnCurrentContext => p_IsApplicableOnCurrentContext;

        public S1000D_APPLICABILITY Applicability => p_Applicability;

        public int Level => p_Level;

        public S1000D_Bullet Bullet => p_Bullet;

        #endregion

        public S1000D_ELEMENT(System.Xml.XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
        {
            if ((i_Node == null) || (i_DMContext == null)) { return; }
            p_isValid = true;
            p_SourceNode = i_Node;
            p_DMContext = i_DMContext;
            m_ParentApplicability = i_ParentApplicability;

            //ADD title
            S1000D_Title title = new S1000D_Title(p_SourceNode.SelectSingleNode("title"), p_DMContext);
            if (title.Text != "")
            {
                p_Title = title.Text;
            }

            //Get id
            System.Xml.XmlAttribute Id_attr = p_SourceNode.Attributes["id"];
            if (Id_attr != null)
            {
                p_Id = Id_attr.Value;
                //register specific criteria with reference for passive display
                if (p_DMContext.AnchorTable.ContainsKey(p_Id))
                {
                    p_DMContext.AnchorTable[p_Id].AnchoredElement = this;
                }
                
            }

            //Get applicability object
            System.Xml.XmlAttribute Applic_attr = p_SourceNode.Attributes["applicRefId"];
            // applicRefId takes precedence. applicRefIds is read only when applicRefId is absent,
            // and its whole value is used as a single key.
            if (Applic_attr == null)
            {
                //try with the attribut applicRefIds     
                Applic_attr = p_SourceNode.Attributes["applicRefIds"];
            }
            if (Applic_attr != null)
            {

                //Search the referenced applicability in CIR or maybe in internal part
                if (p_DMContext.ApplicTable.ContainsKey(Applic_attr.Value))
                {
                    p_Applicability = p_DMContext.ApplicTable[Applic_attr.Value];
                }
                else if (p_DMContext.InternalApplicTable.ContainsKey(Applic_attr.Value))
                {
                    p_Applicability = p_DMContext.InternalApplicTable[Applic_attr.Value];
                }
                else if (S1000D_DmManager.EO_ConfTable.ContainsKey(Applic_attr.Value))
                {
                    p_Applicability = S1000D_DmManager.EO_ConfTable[Applic_attr.Value].Applicability;
                }
                else if (Applic_attr.Value != "")
                {

                    // For S1000D publications the trimmed id is queried in the publication's
                    // database, and only the first row is used. If no row comes back,
                    // p_Applicability stays null and the parent's applies below.
                    if ((MRO_CONTEXT.CurrentPublication != null) && (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D))
                    {
                        MRO_DB_REQUEST Request = MRO_CONTEXT.DB_Requests["APPLIC_SPEC_BY_MAP_ID"];
                        Request.ResetCriteria();
                        Request.Criteria1 = Applic_attr.Value.Trim();
                        Mono.Data.Sqlite.SqliteDataReader l_DataReader = Request.GetReader(MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection);
                        if (l_DataReader.Read())
                        {
                            p_Applicability = new S1000D_APPLICABILITY(l_DataReader["APPLIC_TEXT"].ToString(), l_DataReader["APPLIC_RANGE"].ToString());
                        }
                        l_DataReader.Close();
                    }
                    else if (MRO_CONTEXT.IsAPJC)
                    {
                        //can be an reference to an EO-CONF that is not read, so the corresponding object is not built
                        System.Xml.XmlNode EOCONF = p_SourceNode.SelectSingleNode("//applic[@id='" + Applic_attr.Value + "']");
                        // The XPath starts with //, so it searches the whole owning document, not
                        // just this node's subtree.
                        if (EOCONF != null)
                        {
                            S1000D_EO_CONF EO_CONF = new S1000D_EO_CONF(EOCONF);
                            if (EO_CONF.isValid)
                            {
                                // Adding the built object to the shared table means later elements
                                // with the same id resolve through the EO_ConfTable branch above
                                // instead of re-reading XML.
                                S1000D_DmManager.EO_ConfTable.Add(EO_CONF.Id, EO_CONF);
                                p_Applicability = EO_CONF.Applicability;
                            }
                        }

                    }
                }
            }
            //if no applicability, use the parent one
            if (p_Applicability == null)
            {
                p_Applicability = m_ParentApplicability;
            }
            // Needs a non-null applicability here, so when the node resolves none the parent
            // applicability must be supplied.
            p_IsApplicableOnCurrentContext = p_Applicability.IsApplicableOnCurrentContext;

            #region CTRL/NOCTRL
            if (MRO_CONTEXT.Check_ClassRecord)
            {
                // One counter per node name, repository, and program. For example, node "para",
                // short name "AB" and program "P1" give the key "para|AB|S1000D|P1", whose count
                // rises by one per constructed element.
                string Key = p_SourceNode.Name + "|" + MRO_CONTEXT.CurrentRepository.ShortName + "|S1000D|" + MRO_CONTEXT.CurrentPublication.Program.ToString();
                if (!MRO_CONTEXT.ClassCheckRecorder.ContainsKey(Key)) { MRO_CONTEXT.ClassCheckRecorder.Add(Key, 0); }
                MRO_CONTEXT.ClassCheckRecorder[Key] = MRO_CONTEXT.ClassCheckRecorder[Key] + 1;
            }
            #endregion CTRL/NOCTRL

        }


        /// <summary>
        /// The base version takes no vertical space and returns the given top unchanged.
        /// </summary>
        public virtual int Perform(int i_Top, int i_Left, int i_Width) { return i_Top; }

        /// <summary>
        /// The position is stored even for non-applicable elements. The false return tells the
        /// caller to skip drawing. Applicability is drawn before warnings, so its line appears
        /// above them.
        /// </summary>
        protected bool InitDisplay(int i_Top, int i_Left, int i_Width)
        {
            p_TopReference = i_Top;
            p_Top = i_Top;
            p_Left = i_Left;
            p_Width = i_Width;
            if (!p_IsApplicableOnCurrentContext) { return false; }

            DisplayApplicability();
            DisplayWarningCaution();

            return true;
        }

        /// <summary>
        /// Display the applicability text is needed
        /// </summary>
        protected void DisplayApplicability()
        {
            // Applicability text is printed only when it differs from the last text printed in
            // this module, so consecutive elements sharing it show it once. The shared
            // EO_CurrentDisplayedApplic is updated with it.
            if ((p_Applicability.ApplicText != "") && (p_Applicability.ApplicText != p_DMContext.DisplayedApplicText))
            {
                p_Top += S1000D_StylesManager.SpaceBefore;
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Applic, p_Applicability.ApplicText, p_Top, p_Left, p_Width).Bottom;
                p_Top += S1000D_StylesManager.SpaceAfter;
                p_DMContext.DisplayedApplicText = p_Applicability.ApplicText;
                S1000D_DmManager.EO_CurrentDisplayedApplic = p_DMContext.DisplayedApplicText;
            }
        }

        protected void DisplayWarningCaution()
        {
            System.Xml.XmlAttribute Warning_attr = p_SourceNode.Attributes["warningRefs"];
            if (Warning_attr != null)
            {
                // References are split on single spaces. Each id is first looked up in
                // WarningList, whose entries are XML strings parsed into a fresh document.
                // Otherwise it is searched as a warning element anywhere in the source document.
                // Each warning's Perform returns the new cursor.
                string[] Warnings = Warning_attr.Value.Split(' ');
                foreach (string warnRef in Warnings)
                {
                    //external
                    if (p_DMContext.WarningList.ContainsKey(warnRef))
                    {
                        System.Xml.XmlDocument Xml = new System.Xml.XmlDocument();
                        Xml.LoadXml(p_DMContext.WarningList[warnRef]);
                        S1000D_Warning Warn = new S1000D_Warning(Xml.DocumentElement, p_DMContext, p_Applicability);
                        p_Top = Warn.Perform(p_Top, p_Left, p_Width);
                    }
                    else //internal
                    {
                        System.Xml.XmlNode Warn_Node = p_SourceNode.SelectSingleNode("//warning[@id='" + warnRef + "']");
                        if (Warn_Node != null)
                        {
                            S1000D_Warning Warn = new S1000D_Warning(Warn_Node, p_DMContext, p_Applicability);
                            p_Top = Warn.Perform(p_Top, p_Left, p_Width);
                        }
                    }
                }
            }
            // Cautions follow the same scheme and are processed after all warnings, so they appear
            // below them.
            Warning_attr = p_SourceNode.Attributes["cautionRefs"];
            if (Warning_attr != null)
            {
                string[] Cautions = Warning_attr.Value.Split(' ');
                foreach (string cautRef in Cautions)
                {
                    //external
                    if (p_DMContext.CautionList.ContainsKey(cautRef))
                    {
                        System.Xml.XmlDocument Xml = new System.Xml.XmlDocument();
                        Xml.LoadXml(p_DMContext.CautionList[cautRef]);
                        S1000D_Caution Caut = new S1000D_Caution(Xml.DocumentElement, p_DMContext, p_Applicability);
                        p_Top = Caut.Perform(p_Top, p_Left, p_Width);
                    }
                    else //internal
                    {
                        System.Xml.XmlNode Caut_Node = p_SourceNode.SelectSingleNode("//caution[@id='" + cautRef + "']");
                        if (Caut_Node != null)
                        {
                            S1000D_Caution Caut = new S1000D_Caution(Caut_Node, p_DMContext, p_Applicability);
                            p_Top = Caut.Perform(p_Top, p_Left, p_Width);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Display the revision mark beside the element when it or one of its children is marked as changed
        /// </summary>
        protected void PerformChangeMark()
        {
            if (!p_DMContext.RevisionMarkEnabled) { return; }
            // A mark is drawn when the element itself or any direct child element has
            // changeMark="1". The * step does not look at deeper descendants.
            if ((GetAttributeValue(p_SourceNode, "changeMark") == "1") || (p_SourceNode.SelectSingleNode("*[@changeMark='1']") != null))
            {
                // The height is the span covered since display began. For example, TopReference
                // 100 and p_Top 160 give a mark 60 high. Zero or negative height draws nothing, so
                // this must run after the content has advanced p_Top.
                int revMarkHeight = p_Top - p_TopReference;
                if (revMarkHeight > 0)
                {
                    Recordsets.RecordsetText.S1000D_AddRevMark(p_TopReference, revMarkHeight);
                }
            }
        }
        /// <summary>
        /// Checks only the given node's own attribute, not its children, and returns false whenever
        /// revision marks are disabled.
        /// </summary>
        protected bool CheckChangeMark(System.Xml.XmlNode i_Node)
        {
            if (!p_DMContext.RevisionMarkEnabled) { return false; }
            if ((GetAttributeValue(i_Node, "changeMark") == "1")) { return true; }
            return false;
        }

        /// <summary>
        /// These rows span the module's full WorkingArea rather than the element's own left and
        /// width.
        /// </summary>
        protected void DisplayUnProcessedNodeInfos(System.Xml.XmlNode i_InputNode)
        {
            //display node name
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.UnprocessedNodeHeader, "UNPROCESSED NODE [" + i_InputNode.Name + "]", p_Top, p_DMContext.WorkingArea.Left, p_DMContext.WorkingArea.Width).Bottom;
            p_Top += S1000D_StylesManager.SpaceAfter;
            //display input node xml content
            string txt = (i_InputNode.InnerText).Trim();
            if (txt != "")
            {
                // Long content is cut to its first 2000 characters before display.
                if (txt.Length > 2000) { txt = txt.Substring(0, 2000); }
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.UnprocessedNodeHeader, txt, p_Top, p_DMContext.WorkingArea.Left, p_DMContext.WorkingArea.Width).Bottom;
                p_Top += S1000D_StylesManager.SpaceAfter;
            }
        }

        /// <summary>
        /// Joins only the direct text children, ignoring text inside child elements. A space is
        /// inserted between pieces when neither side supplies one, so "Torque" and "bolts" become
        /// "Torque bolts". "\r\n" and "\n" are replaced by spaces. A null node gives "".
        /// </summary>
        public static string GetInnerText(System.Xml.XmlNode i_Node)
        {
            if (i_Node == null) { return ""; }
            if (i_Node.Name == "#text") { return i_Node.InnerText.Replace("\r\n", " ").Replace("\n", " "); }

            string TEMPtxt = "";
            foreach (System.Xml.XmlNode child in i_Node.ChildNodes)
            {
                if (child.Name == "#text")
                {
                    string ChildTxt = child.InnerText;
                    if (TEMPtxt == "")
                    {
                        TEMPtxt = ChildTxt;
                    }
                    else
                    {
                        if ((!TEMPtxt.EndsWith(" ")) && (!ChildTxt.StartsWith(" "))) { TEMPtxt += " "; }
                        TEMPtxt += ChildTxt;
                    }
                }
            }
            //if you only use i_Node.InnerText, in case of crappy xML, the returned string can just be inner text of child element but not the # element
            return TEMPtxt.Replace("\r\n", " ").Replace("\n", " ");

        }

        /// <summary>
        /// Returns "" for a null node or a missing attribute, so callers can compare the result to
        /// strings without null checks.
        /// </summary>
        public static string GetAttributeValue(System.Xml.XmlNode i_Node, string i_AttributeName)
        {
            if ((i_Node == null) || (i_Node.Attributes[i_AttributeName] == null)) { return ""; }
            return i_Node.Attributes[i_AttributeName].Value;

        }


    }


}
