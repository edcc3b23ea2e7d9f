using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Base of every AJCP job-card element: one class per DTD element, named after it (LIST1..LISTn,
    /// Ln ITEM, PRCLISTn and PRCITEMn share the GEN_ classes). Perform draws the element into
    /// RecordsetText and returns the new top.
    /// </summary>
    public class AJCP_ELEMENT
    {
        #region attributes
        protected bool p_isValid = false;
        protected XmlNode p_SourceNode;
        protected string p_Text = "";
        protected int p_Top = 0;
        protected int p_Left = 0;
        protected int p_Width = 0;
        protected int p_TopReference = 0;
        protected string p_ListContext = "";
        protected bool p_EffectEnabled = true;
        protected bool p_DisplayEffectEnabled = true;

        private AJCP_ELEMENT m_ParentElement;
        private EFFECT m_ElementEffect;
        private Style m_ElementStyle;
        private StyleEnum m_ElementStyleName = StyleEnum.Default;
        private int m_EffectTop = int.MinValue;
        private int m_EffectBottom;

        // element name -> constructor (XmlNode, AJCP_ELEMENT) of its class
        private static Dictionary<string, ConstructorInfo> m_ElementClasses = null;
        #endregion

        #region DTD metadata
        public virtual string ProcessedBy { get { return ""; } }
        public virtual DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown; } }
        public virtual ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Undefined; } }
        public virtual List<string> AncestorLayouts { get { return new List<string>(); } }
        public virtual List<string> ParentElements { get { return new List<string>(); } }
        public virtual List<string> ChildsLists { get { return new List<string>(); } }
        public virtual List<string> AttributesList { get { return new List<string>(); } }
        #endregion

        #region properties
        public bool isValid { get { return p_isValid; } }
        public XmlNode XML_NODE { get { return p_SourceNode; } }
        public string ElementName { get { return (p_SourceNode != null) ? p_SourceNode.Name : ""; } }
        public AJCP_ELEMENT ParentElement { get { return m_ParentElement; } }
        public string Text { get { return p_Text; } set { p_Text = value; } }
        public int Top { get { return p_Top; } set { p_Top = value; } }
        public int Left { get { return p_Left; } set { p_Left = value; } }
        public int Width { get { return p_Width; } set { p_Width = value; } }
        public bool EffectEnabled { get { return p_EffectEnabled; } set { p_EffectEnabled = value; } }
        public ROW_Text LastRow { get { return Recordsets.RecordsetText.LastRow; } }

        /// <summary>
        /// The DU the element is drawn for: its parent's, else the current one.
        /// </summary>
        public AJCP_DU DUContext
        {
            get { return (m_ParentElement != null) ? m_ParentElement.DUContext : MRO_CONTEXT.CurrentAJCP_DU; }
        }

        /// <summary>
        /// Style of the rows the element writes: the one set on it, else the catalogue entry of
        /// ElementStyleName.
        /// </summary>
        public Style ElementStyle
        {
            get { return (m_ElementStyle != null) ? m_ElementStyle : StylesManager.Styles[m_ElementStyleName]; }
            set { m_ElementStyle = value; }
        }
        public StyleEnum ElementStyleName
        {
            get { return m_ElementStyleName; }
            set { m_ElementStyleName = value; m_ElementStyle = null; }
        }

        /// <summary>
        /// The EFFECT child of the element, else the effect of its parent, else the DU's one.
        /// </summary>
        public EFFECT ElementEffect
        {
            get
            {
                if (m_ElementEffect == null)
                {
                    XmlNode l_EffectNode = (p_SourceNode != null && !(this is EFFECT)) ? p_SourceNode.SelectSingleNode("EFFECT") : null;
                    if (l_EffectNode != null)
                        m_ElementEffect = new EFFECT(l_EffectNode, this);
                    else if (m_ParentElement != null)
                        m_ElementEffect = m_ParentElement.ElementEffect;
                    else
                        m_ElementEffect = new EFFECT(null, null);
                }
                return m_ElementEffect;
            }
        }
        #endregion

        #region constructor
        public AJCP_ELEMENT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
        {
            m_ParentElement = i_ParentElement;
            if (i_Node == null) return;
            p_SourceNode = i_Node;
            p_isValid = true;
            if (i_ParentElement != null) p_ListContext = i_ParentElement.p_ListContext;
        }
        #endregion

        #region factory
        public AJCP_ELEMENT GetElementFromNode(XmlNode i_Node)
        {
            return GetElementFromNode(i_Node, this);
        }

        /// <summary>
        /// Builds the class named after the node (LIST2 gives GEN_LISTx, L2ITEM GEN_LxITEM, PRCLIST2
        /// GEN_PRCLISTx, PRCITEM2 GEN_PRCITEMx); text nodes and elements without a class of their own
        /// give a plain AJCP_ELEMENT.
        /// </summary>
        public static AJCP_ELEMENT GetElementFromNode(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
        {
            if (m_ElementClasses == null)
            {
                Dictionary<string, ConstructorInfo> l_Classes = new Dictionary<string, ConstructorInfo>();
                foreach (Type l_Type in typeof(AJCP_ELEMENT).Assembly.GetTypes())
                {
                    if (!typeof(AJCP_ELEMENT).IsAssignableFrom(l_Type) || l_Type.IsAbstract) continue;
                    ConstructorInfo l_Ctor = l_Type.GetConstructor(new Type[] { typeof(XmlNode), typeof(AJCP_ELEMENT) });
                    if (l_Ctor != null) l_Classes[l_Type.Name] = l_Ctor;
                }
                m_ElementClasses = l_Classes;
            }

            string l_Name = (i_Node != null && i_Node.NodeType == XmlNodeType.Element) ? i_Node.Name : "";
            int l_Level;
            if (l_Name.StartsWith("PRCITEM") && int.TryParse(l_Name.Substring(7), out l_Level)) l_Name = "GEN_PRCITEMx";
            else if (l_Name.StartsWith("PRCLIST") && int.TryParse(l_Name.Substring(7), out l_Level)) l_Name = "GEN_PRCLISTx";
            else if (l_Name.StartsWith("LIST") && int.TryParse(l_Name.Substring(4), out l_Level)) l_Name = "GEN_LISTx";
            else if (l_Name.Length == 6 && l_Name.StartsWith("L") && l_Name.EndsWith("ITEM") && char.IsDigit(l_Name[1])) l_Name = "GEN_LxITEM";

            ConstructorInfo l_Constructor;
            if (l_Name != "" && m_ElementClasses.TryGetValue(l_Name, out l_Constructor))
            {
                try
                {
                    return (AJCP_ELEMENT)l_Constructor.Invoke(new object[] { i_Node, i_ParentElement });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            AJCP_ELEMENT l_Element = new AJCP_ELEMENT(i_Node, i_ParentElement);
            if (i_Node != null && (i_Node.NodeType == XmlNodeType.Text || i_Node.NodeType == XmlNodeType.CDATA))
                l_Element.p_Text = GetInnerText(i_Node);
            return l_Element;
        }
        #endregion

        #region tools
        public string GetAttributeValue(string i_AttributeName)
        {
            return GetAttributeValue(p_SourceNode, i_AttributeName);
        }

        public static string GetAttributeValue(XmlNode i_Node, string i_AttributeName)
        {
            if ((i_Node == null) || (i_Node.Attributes == null) || (i_Node.Attributes[i_AttributeName] == null)) return "";
            return i_Node.Attributes[i_AttributeName].Value;
        }

        /// <summary>
        /// Text of the node with its line breaks made spaces.
        /// </summary>
        public static string GetInnerText(XmlNode i_Node)
        {
            if (i_Node == null) return "";
            return i_Node.InnerText.Replace("\r\n", " ").Replace("\n", " ");
        }

        /// <summary>
        /// Text of the first child node of the element.
        /// </summary>
        public string GetInnerTextFirstChild()
        {
            return (p_SourceNode != null) ? GetInnerText(p_SourceNode.FirstChild) : "";
        }
        #endregion

        #region display
        /// <summary>
        /// Keeps the area given to the element and, the first time, draws the element's own EFFECT
        /// above it; false when there is nothing to display.
        /// </summary>
        protected bool InitDisplay(int i_Top, int i_Left, int i_Width)
        {
            p_TopReference = i_Top;
            p_Top = i_Top;
            p_Left = i_Left;
            p_Width = i_Width;
            if (!p_isValid) return false;

            // A second call for the same top (an element's Perform, then the base one) keeps the
            // effect drawn by the first.
            if (i_Top == m_EffectTop)
            {
                p_Top = m_EffectBottom;
            }
            else if (p_EffectEnabled && p_DisplayEffectEnabled && !(this is EFFECT))
            {
                p_EffectEnabled = false;
                XmlNode l_EffectNode = p_SourceNode.SelectSingleNode("EFFECT");
                if (l_EffectNode != null && ElementEffect.Text != "")
                {
                    p_Top = ElementEffect.Perform(p_Top, p_Left, p_Width);
                    m_EffectTop = i_Top;
                    m_EffectBottom = p_Top;
                }
            }
            return true;
        }

        protected bool PDFInitDisplay(int i_Top, int i_Left, int i_Width)
        {
            p_TopReference = i_Top;
            p_Top = i_Top;
            p_Left = i_Left;
            p_Width = i_Width;
            return p_isValid;
        }

        /// <summary>
        /// Default display: a text-only element writes its text; the others write their text and
        /// inline children and perform their other children below.
        /// </summary>
        public virtual int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            switch (DtdXmlMode)
            {
                case ItemXmlModeEnum.NotUsed:
                case ItemXmlModeEnum.ProcessedByParent:
                case ItemXmlModeEnum.Empty:
                    return p_Top;
                case ItemXmlModeEnum.TextOnly:
                    if (p_Text == "") p_Text = GetInnerText(p_SourceNode);
                    if (p_Text.Trim() != "") p_Top = AddRow(ElementStyle, p_Text, p_Top, p_Left, p_Width).Bottom;
                    break;
                default:
                    if (p_SourceNode.NodeType != XmlNodeType.Element)
                    {
                        if (p_Text.Trim() != "") p_Top = AddRow(ElementStyle, p_Text, p_Top, p_Left, p_Width).Bottom;
                    }
                    else
                    {
                        p_Top = PerformTextGroup();
                    }
                    break;
            }
            ManageRevCocMark();
            return p_Top;
        }

        /// <summary>
        /// The PDF export reads the rows of RecordsetText, so the element is drawn as on screen.
        /// </summary>
        public virtual int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            return Perform(i_Top, i_Left, i_Width);
        }

        public int PerformTextGroup()
        {
            return PerformTextGroup(p_SourceNode);
        }

        /// <summary>
        /// Writes the text and the B emphasis of the node as rows and performs its other child
        /// elements between them, from the current top; returns the new top.
        /// </summary>
        public int PerformTextGroup(XmlNode i_Node)
        {
            if (i_Node == null) return p_Top;
            string l_Buffer = "";
            foreach (XmlNode l_Node in i_Node.ChildNodes)
            {
                if (l_Node.NodeType == XmlNodeType.Text || l_Node.NodeType == XmlNodeType.CDATA)
                {
                    l_Buffer += GetInnerText(l_Node);
                    continue;
                }
                if (l_Node.NodeType != XmlNodeType.Element || l_Node.Name == "EFFECT" || l_Node.Name == "CHGDESC") continue;
                AJCP_ELEMENT l_Element = GetElementFromNode(l_Node);
                if (l_Element is B)
                {
                    l_Buffer += ((B)l_Element).CreateEmphasis();
                    continue;
                }
                p_Top = FlushText(l_Buffer);
                l_Buffer = "";
                p_Top = l_Element.Perform(p_Top, p_Left, p_Width);
            }
            return FlushText(l_Buffer);
        }

        private int FlushText(string i_Text)
        {
            if (i_Text.Trim() == "") return p_Top;
            return AddRow(ElementStyle, i_Text.Trim(), p_Top, p_Left, p_Width).Bottom;
        }

        public ROW_Text AddRow(StyleEnum i_StyleName, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            return Recordsets.RecordsetText.AJCP_AddRow(i_StyleName, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
        }

        public ROW_Text AddRow(Style i_Style, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            return Recordsets.RecordsetText.AJCP_AddRow(i_Style, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
        }

        public ROW_Text AddRow(ROW_Text i_Row)
        {
            return Recordsets.RecordsetText.AJCP_AddRow(i_Row);
        }

        public ROW_Text CreateRow(StyleEnum i_StyleName, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            return Recordsets.RecordsetText.AJCP_CreateRow(i_StyleName, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
        }

        public void AddRevMark(int i_Top, int i_Height)
        {
            Recordsets.RecordsetText.AJCP_AddRevMark(i_Top, i_Height);
        }

        /// <summary>
        /// Marks the height drawn since InitDisplay: a revision mark when the element is changed
        /// (CHG N or R), a COC mark when its effect holds COC conditions.
        /// </summary>
        protected void ManageRevCocMark()
        {
            int l_Height = p_Top - p_TopReference;
            if (l_Height <= 0) return;
            string l_Chg = GetAttributeValue("CHG");
            if (l_Chg == "N" || l_Chg == "R") AddRevMark(p_TopReference, l_Height);
            if (p_SourceNode != null && p_SourceNode.SelectSingleNode("COCEFF|EFFECT/COCEFF") != null)
                Recordsets.RecordsetText.AJCP_AddCocMark(p_TopReference, l_Height);
        }

        /// <summary>
        /// Draws a full-width separation line below i_Top and returns the top under it.
        /// </summary>
        public static int AddSeparationLine(int i_Top)
        {
            TalledorArea l_Area = MRO_CONTEXT.DU_Print ? MRO_CONTEXT.Print_PDF_A4 : MRO_CONTEXT.TextArea;
            ROW_Text l_Row = Recordsets.RecordsetText.AJCP_AddRow(StyleEnum.SeparatorLine, " ", i_Top + StylesManager.SpaceBefore, l_Area.Left, l_Area.Width);
            return l_Row.Bottom + StylesManager.SpaceAfter;
        }
        #endregion
    }
}
