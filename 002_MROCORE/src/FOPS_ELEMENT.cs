/*
 * Base behaviour for the elements of a FOPS data unit's XML. The factory maps each XML element to
 * the class named FOPS_ plus the element name with '-' written '_', falling back to this class,
 * and the base constructor registers every new element in the DU's ElementList. Perform draws the
 * element into RecordsetText from a given top and returns the new top: text becomes rows, child
 * elements are built on the fly and drawn one below the other, and TEXT_ONLY children are merged
 * into the surrounding text. InitDisplay runs first, recording the drawing area and the top of any
 * internal link target.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Base of every FOPS element: one class FOPS_xxx per FOPS XML element xxx ("-" written "_").
    /// Perform draws the element into RecordsetText and returns the new top.
    /// </summary>
    public class FOPS_ELEMENT
    {
        #region attributes
        protected XmlNode p_SourceNode;
        protected FOPS_DU p_DUContext;
        /// <summary>
        /// False only when the element was built on a null node; InitDisplay returns it, so such an
        /// element draws nothing.
        /// </summary>
        protected bool p_isValid = false;
        protected bool p_isReady = false;
        protected string p_ProcessedBy = "";
        protected string p_RefLayout = "";
        /// <summary>
        /// STRING for text nodes and MIXED for other elements unless a subclass sets another mode;
        /// Perform writes Text directly for STRING or EMPTY, or whenever Text is not empty.
        /// </summary>
        protected string p_XmlMode = "";
        protected List<string> p_ParentLayouts = new List<string>();
        protected List<string> p_ParentElements = new List<string>();
        protected List<string> p_ChildsList = new List<string>();
        protected string p_Text = "";
        protected int p_Level = 0;
        /// <summary>
        /// Running top while drawing: InitDisplay sets it, and each row or child drawn moves it to
        /// that row's or child's bottom.
        /// </summary>
        protected int p_Top = 0;
        protected int p_Left = 0;
        protected int p_Width = 0;
        protected int p_TopReference = 0;

        // element name -> constructor (XmlNode, FOPS_DU) of its class
        private static Dictionary<string, ConstructorInfo> m_ElementClasses = null;
        #endregion

        #region properties
        /// <summary>
        /// NONE and TEXT_ONLY make Perform return the top unchanged; a TEXT_ONLY element shows only
        /// through its Text, which a parent's Perform merges into its own rows.
        /// </summary>
        public FOPS_ElementDisplayModes DisplayMode = FOPS_ElementDisplayModes.TEXT_AND_PERFORM;

        public XmlNode SourceNode { get { return p_SourceNode; } set { p_SourceNode = value; } }
        public FOPS_DU DUContext { get { return p_DUContext; } set { p_DUContext = value; } }
        public bool isValid { get { return p_isValid; } set { p_isValid = value; } }
        public bool isReady { get { return p_isReady; } set { p_isReady = value; } }
        public string ProcessedBy { get { return p_ProcessedBy; } set { p_ProcessedBy = value; } }
        public string RefLayout { get { return p_RefLayout; } set { p_RefLayout = value; } }
        public string XmlMode { get { return p_XmlMode; } set { p_XmlMode = value; } }
        public List<string> ParentLayouts { get { return p_ParentLayouts; } set { p_ParentLayouts = value; } }
        public List<string> ParentElements { get { return p_ParentElements; } set { p_ParentElements = value; } }
        public List<string> ChildsList { get { return p_ChildsList; } set { p_ChildsList = value; } }
        public string Text { get { return p_Text; } set { p_Text = value; } }
        public int Top { get { return p_Top; } set { p_Top = value; } }
        public int Left { get { return p_Left; } set { p_Left = value; } }
        public int Width { get { return p_Width; } set { p_Width = value; } }
        #endregion

        #region constructor
        public FOPS_ELEMENT(XmlNode i_Node, FOPS_DU i_DUContext)
        {
            p_SourceNode = i_Node;
            p_DUContext = i_DUContext;
            // A null node leaves the element invalid, with an empty XmlMode, and out of the DU's
            // ElementList.
            if (i_Node == null) return;

            p_isValid = true;
            // A text node keeps its text; an element with no class of its own shows its children
            if (i_Node.NodeType == XmlNodeType.Text || i_Node.NodeType == XmlNodeType.Whitespace || i_Node.NodeType == XmlNodeType.SignificantWhitespace || i_Node.NodeType == XmlNodeType.CDATA)
            {
                p_XmlMode = "STRING";
                p_Text = GetInnerText(i_Node);
            }
            else
            {
                p_XmlMode = "MIXED";
            }
            // Subclass constructors call this one first, so subclasses are registered here too,
            // and each factory call appends one more entry.
            if (p_DUContext != null) p_DUContext.ElementList.Add(this);
        }
        #endregion

        #region factory
        /// <summary>
        /// Builds the element class named after the node: "opsproc-ref" gives FOPS_opsproc_ref.
        /// Text nodes and unknown elements give a plain FOPS_ELEMENT.
        /// </summary>
        public FOPS_ELEMENT GetElementFromNode(XmlNode i_Node)
        {
            return GetElementFromNode(i_Node, p_DUContext);
        }

        public static FOPS_ELEMENT GetElementFromNode(XmlNode i_Node, FOPS_DU i_DUContext)
        {
            // The map is built once, on first use, and assigned only when complete; types that do
            // not derive from FOPS_ELEMENT, or lack an (XmlNode, FOPS_DU) constructor, are left
            // out, and the key drops the five-character FOPS_ prefix.
            if (m_ElementClasses == null)
            {
                Dictionary<string, ConstructorInfo> l_Classes = new Dictionary<string, ConstructorInfo>();
                foreach (Type l_Type in typeof(FOPS_ELEMENT).Assembly.GetTypes())
                {
                    if (!l_Type.Name.StartsWith("FOPS_") || !typeof(FOPS_ELEMENT).IsAssignableFrom(l_Type) || l_Type.IsAbstract) continue;
                    ConstructorInfo l_Ctor = l_Type.GetConstructor(new Type[] { typeof(XmlNode), typeof(FOPS_DU) });
                    if (l_Ctor != null) l_Classes[l_Type.Name.Substring(5)] = l_Ctor;
                }
                m_ElementClasses = l_Classes;
            }

            ConstructorInfo l_Constructor;
            // Example: an element named landing-category looks up landing_category and builds
            // FOPS_landing_category; non-element nodes and names with no class fall through to the
            // plain element.
            if (i_Node != null && i_Node.NodeType == XmlNodeType.Element && m_ElementClasses.TryGetValue(i_Node.Name.Replace('-', '_'), out l_Constructor))
            {
                try
                {
                    return (FOPS_ELEMENT)l_Constructor.Invoke(new object[] { i_Node, i_DUContext });
                }
                catch (TargetInvocationException ex)
                {
                    // Reflection wraps a constructor's exception in TargetInvocationException;
                    // this rethrows the inner exception with its original stack trace.
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
            return new FOPS_ELEMENT(i_Node, i_DUContext);
        }
        #endregion

        #region tools
        public string GetAttribute(string i_Name, string i_Default)
        {
            return GetAttribute(p_SourceNode, i_Name, i_Default);
        }

        public static string GetAttribute(XmlNode i_Node, string i_Name, string i_Default)
        {
            // Non-element nodes have no Attributes collection, so they get the default as well.
            if (i_Node == null || i_Node.Attributes == null || i_Node.Attributes[i_Name] == null) return i_Default;
            return i_Node.Attributes[i_Name].Value;
        }

        /// <summary>
        /// Text of the node with its line breaks and runs of blanks made single spaces.
        /// </summary>
        public string GetInnerText(XmlNode i_Node)
        {
            if (i_Node == null) return "";
            // Example: A, then a line break and three blanks, then B gives "A B"; leading or
            // trailing blanks become one space and are not trimmed here.
            return Regex.Replace(i_Node.InnerText, @"\s+", " ");
        }
        #endregion

        #region display
        /// <summary>
        /// Keeps the area given to the element; false when there is nothing to display.
        /// </summary>
        public virtual bool InitDisplay(int i_Top, int i_Left, int i_Width)
        {
            p_Top = i_Top;
            p_Left = i_Left;
            p_Width = i_Width;
            // An internal link target keeps where it is drawn
            string l_Lid = GetAttribute("lid", "");
            // Only a lid already present in the DU's table has its top recorded; other lids are
            // ignored.
            if (l_Lid != "" && p_DUContext != null && p_DUContext.TagetRefIntTable.ContainsKey(l_Lid))
            {
                p_DUContext.TagetRefIntTable[l_Lid] = i_Top;
            }
            return p_isValid;
        }

        public virtual int Perform(int i_Top, int i_Left, int i_Width)
        {
            return Perform(i_Top, i_Left, i_Width, FOPS_StyleEnum.Default);
        }

        /// <summary>
        /// Default display: an element with a text of its own writes it; other elements write the text
        /// of their TEXT_ONLY children and their text nodes as rows, and perform the other children
        /// below.
        /// </summary>
        public virtual int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (DisplayMode == FOPS_ElementDisplayModes.NONE || DisplayMode == FOPS_ElementDisplayModes.TEXT_ONLY) return i_Top;
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // A text node, an EMPTY element, or an element whose class computed its Text is
            // written as one row, and its children are not visited.
            if (p_XmlMode == "STRING" || p_XmlMode == "EMPTY" || p_Text != "")
            {
                PerformText(p_Text, i_Style);
                return p_Top;
            }

            string l_Buffer = "";
            // Consecutive text nodes and TEXT_ONLY children build up in a buffer that is written
            // as one row when a drawn child or the end is reached; text, a TEXT_ONLY child, then
            // text give a single row, with the next drawn child below it.
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                if (l_Node.NodeType != XmlNodeType.Element)
                {
                    l_Buffer += GetInnerText(l_Node);
                    continue;
                }
                // Each pass builds a new element, so its constructor runs again and it joins
                // ElementList again.
                FOPS_ELEMENT l_Element = GetElementFromNode(l_Node);
                if (l_Element.DisplayMode == FOPS_ElementDisplayModes.TEXT_ONLY)
                {
                    l_Buffer += l_Element.Text;
                }
                else
                {
                    PerformText(l_Buffer, i_Style);
                    l_Buffer = "";
                    // A Default style goes through the three-argument overload so that the child
                    // chooses its own style, as FOPS_title does by level; any other style is
                    // imposed on the child.
                    p_Top = (i_Style == FOPS_StyleEnum.Default) ? l_Element.Perform(p_Top, p_Left, p_Width) : l_Element.Perform(p_Top, p_Left, p_Width, i_Style);
                }
            }
            PerformText(l_Buffer, i_Style);
            return p_Top;
        }

        private void PerformText(string i_Text, FOPS_StyleEnum i_Style)
        {
            // Blank text adds no row and leaves p_Top unchanged.
            if (i_Text == null || i_Text.Trim() == "") return;
            // The row is written trimmed, and the next content starts at its bottom.
            p_Top = Recordsets.RecordsetText.FOPS_AddRow(i_Style, i_Text.Trim(), p_Top, p_Left, p_Width).Bottom;
        }
        #endregion
    }
}
