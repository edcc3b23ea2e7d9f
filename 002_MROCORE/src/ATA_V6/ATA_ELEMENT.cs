using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Base of the ATA V6 document elements: one class per DTD element, named after it (LIST1..LISTn,
    /// LnITEM/LnSTEP, PRCLISTn and PRCITEMn share the GEN_ classes). Perform draws the element into
    /// RecordsetText and returns the new top; ResolveLink follows a link the element set.
    /// </summary>
    public class ATA_ELEMENT
    {
        #region attributes
        protected bool p_isValid = false;
        protected XmlNode p_SourceNode;
        protected string p_Text = "";
        protected int p_Top = 0;
        protected int p_Left = 0;
        protected int p_Width = 0;
        protected string p_ListContext = "";
        protected string p_NumberingContext = "";

        private ATA_ELEMENT m_ParentElement;
        private StyleEnum m_ElementStyleName = StyleEnum.Default;

        /// <summary>
        /// The data unit the element belongs to.
        /// </summary>
        public ATA_DU DUContext;

        // element name -> constructor (XmlNode, ATA_ELEMENT) of its class
        private static Dictionary<string, ConstructorInfo> m_ElementClasses = null;
        #endregion

        #region DTD metadata
        public virtual string ProcessedBy { get { return ""; } }
        public virtual DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown; } }
        public virtual ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Mixed; } }
        public virtual List<string> AncestorLayouts { get { return new List<string>(); } }
        public virtual List<string> ParentElements { get { return new List<string>(); } }
        public virtual List<string> ChildsLists { get { return new List<string>(); } }
        public virtual List<string> AttributesList { get { return new List<string>(); } }
        #endregion

        #region properties
        public bool isValid { get { return p_isValid; } }
        public XmlNode SourceNode { get { return p_SourceNode; } }
        public string ElementName { get { return (p_SourceNode != null) ? p_SourceNode.Name : ""; } }
        public ATA_ELEMENT ParentElement { get { return m_ParentElement; } }
        public string NumberingContext { get { return p_NumberingContext; } }
        public string Key { get { return GetAttributeValue("KEY"); } }
        public string MroID { get { return GetAttributeValue("MRO_ID"); } }
        public virtual string Text { get { return p_Text; } }
        public StyleEnum ElementStyleName
        {
            get { return m_ElementStyleName; }
            set { m_ElementStyleName = value; }
        }

        /// <summary>
        /// The element is marked deleted when it holds a DELETED child.
        /// </summary>
        public bool isDeleted
        {
            get { return p_SourceNode != null && p_SourceNode.SelectSingleNode("DELETED") != null; }
        }

        /// <summary>
        /// Type of the current manual (AMM, TSM, ...).
        /// </summary>
        public string ManualType
        {
            get { return (MRO_CONTEXT.CurrentManual != null) ? MRO_CONTEXT.CurrentManual.Type : ""; }
        }

        /// <summary>
        /// DTD of the current manual; a manual that names none uses its type.
        /// </summary>
        public string ManualDTD
        {
            get
            {
                if (MRO_CONTEXT.CurrentManual == null) return "";
                return (MRO_CONTEXT.CurrentManual.Dtd != "") ? MRO_CONTEXT.CurrentManual.Dtd : MRO_CONTEXT.CurrentManual.Type;
            }
        }
        #endregion

        #region constructor
        public ATA_ELEMENT(XmlNode i_Node, ATA_ELEMENT i_ParentElement)
        {
            m_ParentElement = i_ParentElement;
            DUContext = (i_ParentElement != null) ? i_ParentElement.DUContext : MRO_CONTEXT.Working_ATA_DU;
            if (i_Node == null) return;
            p_SourceNode = i_Node;
            p_isValid = true;
            if (i_ParentElement != null)
            {
                p_ListContext = i_ParentElement.p_ListContext;
                p_NumberingContext = i_ParentElement.p_NumberingContext;
            }
        }
        #endregion

        #region factory
        public ATA_ELEMENT GetElementFromNode(XmlNode i_Node)
        {
            return GetElementFromNode(i_Node, this);
        }

        /// <summary>
        /// Builds the class named after the node (LIST2 gives GEN_LISTx, L2ITEM GEN_LxITEM, L2STEP
        /// GEN_LxSTEP, PRCLIST2 GEN_PRCLISTx, PRCITEM2 GEN_PRCITEMx); text nodes and elements without
        /// a class of their own give a plain ATA_ELEMENT.
        /// </summary>
        public static ATA_ELEMENT GetElementFromNode(XmlNode i_Node, ATA_ELEMENT i_ParentElement)
        {
            if (m_ElementClasses == null)
            {
                Dictionary<string, ConstructorInfo> l_Classes = new Dictionary<string, ConstructorInfo>();
                foreach (Type l_Type in typeof(ATA_ELEMENT).Assembly.GetTypes())
                {
                    if (l_Type.Namespace != typeof(ATA_ELEMENT).Namespace || !typeof(ATA_ELEMENT).IsAssignableFrom(l_Type) || l_Type.IsAbstract) continue;
                    ConstructorInfo l_Ctor = l_Type.GetConstructor(new Type[] { typeof(XmlNode), typeof(ATA_ELEMENT) });
                    if (l_Ctor != null) l_Classes[l_Type.Name] = l_Ctor;
                }
                m_ElementClasses = l_Classes;
            }

            string l_Name = (i_Node != null && i_Node.NodeType == XmlNodeType.Element) ? i_Node.Name : "";
            int l_Level;
            if (l_Name.StartsWith("PRCITEM") && int.TryParse(l_Name.Substring(7), out l_Level)) l_Name = "GEN_PRCITEMx";
            else if (l_Name.StartsWith("PRCLIST") && int.TryParse(l_Name.Substring(7), out l_Level)) l_Name = "GEN_PRCLISTx";
            else if (l_Name.StartsWith("LIST") && int.TryParse(l_Name.Substring(4), out l_Level)) l_Name = "GEN_LISTx";
            else if (l_Name.Length == 6 && l_Name.StartsWith("L") && char.IsDigit(l_Name[1]) && l_Name.EndsWith("ITEM")) l_Name = "GEN_LxITEM";
            else if (l_Name.Length == 6 && l_Name.StartsWith("L") && char.IsDigit(l_Name[1]) && l_Name.EndsWith("STEP")) l_Name = "GEN_LxSTEP";

            ConstructorInfo l_Constructor;
            if (l_Name != "" && m_ElementClasses.TryGetValue(l_Name, out l_Constructor))
            {
                try
                {
                    return (ATA_ELEMENT)l_Constructor.Invoke(new object[] { i_Node, i_ParentElement });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            ATA_ELEMENT l_Element = new ATA_ELEMENT(i_Node, i_ParentElement);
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

        /// <summary>
        /// The attribute's value, or "" when the node has no such attribute.
        /// </summary>
        public static string GetAttributeValue(XmlNode i_Node, string i_AttributeName)
        {
            if (i_Node == null || i_Node.Attributes == null || i_Node.Attributes[i_AttributeName] == null)
            {
                return "";
            }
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
        /// Makes the caption a link of the data unit (its sender id is its place in the DU's
        /// LinkTable) and returns the hypertext to write.
        /// </summary>
        public string SetLink(string i_Caption, string i_Target)
        {
            if (DUContext == null) return i_Caption;
            LINK l_Link = new LINK(i_Caption, this, i_Target);
            DUContext.LinkTable.Add(l_Link);
            return l_Link.HyperText;
        }

        /// <summary>
        /// True when another publication of the device holds a manual of this type: its manuals go
        /// into the list. Linking between publications is enabled when there is more than one.
        /// </summary>
        public bool isInterPublicationTargetAvailable(string i_ManualType, List<MRO_MANUAL> io_ManualList, out bool o_isInterpublicationEnable)
        {
            o_isInterpublicationEnable = MRO_CONTEXT.Publications.Count > 1;
            foreach (DATABASE l_Publication in MRO_CONTEXT.Publications.Values)
            {
                if (l_Publication == MRO_CONTEXT.CurrentPublication || !l_Publication.ContainsManual(i_ManualType)) continue;
                io_ManualList.Add(l_Publication.MANUALS[l_Publication.GetManualIdFromType(i_ManualType)]);
            }
            return io_ManualList.Count > 0;
        }
        #endregion

        #region display
        /// <summary>
        /// Keeps the area given to the element; false when there is nothing to display.
        /// </summary>
        protected bool InitDisplay(int i_Top, int i_Left, int i_Width)
        {
            p_Top = i_Top;
            p_Left = i_Left;
            p_Width = i_Width;
            return p_isValid;
        }

        /// <summary>
        /// Default display: a text writes itself; an element writes its text and performs its
        /// child elements in document order.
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
                    if (Text.Trim() != "") p_Top = AddRow(m_ElementStyleName, Text.Trim(), p_Top, p_Left, p_Width, 0).Bottom;
                    return p_Top;
            }
            if (p_SourceNode.NodeType != XmlNodeType.Element)
            {
                if (p_Text.Trim() != "") p_Top = AddRow(m_ElementStyleName, p_Text.Trim(), p_Top, p_Left, p_Width, 0).Bottom;
                return p_Top;
            }
            string l_Buffer = "";
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                if (l_Node.NodeType == XmlNodeType.Text || l_Node.NodeType == XmlNodeType.CDATA)
                {
                    l_Buffer += GetInnerText(l_Node);
                    continue;
                }
                if (l_Node.NodeType != XmlNodeType.Element || l_Node.Name == "EFFECT" || l_Node.Name == "CHGDESC") continue;
                if (l_Buffer.Trim() != "") p_Top = AddRow(m_ElementStyleName, l_Buffer.Trim(), p_Top, p_Left, p_Width, 0).Bottom;
                l_Buffer = "";
                p_Top = GetElementFromNode(l_Node).Perform(p_Top, p_Left, p_Width);
            }
            if (l_Buffer.Trim() != "") p_Top = AddRow(m_ElementStyleName, l_Buffer.Trim(), p_Top, p_Left, p_Width, 0).Bottom;
            return p_Top;
        }

        /// <summary>
        /// Follows the link the element set: a target key opens that data unit.
        /// </summary>
        public virtual DisplayTypesEnum ResolveLink()
        {
            if (LinkManager.SELECTED_LINK != null && LinkManager.SELECTED_LINK.Target != "")
                return DuManager.DisplayDU_FromKey(LinkManager.SELECTED_LINK.Target);
            return DisplayTypesEnum.NO_CHANGE;
        }

        public static ROW_Text AddRow(StyleEnum i_StyleName, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset)
        {
            return Recordsets.RecordsetText.ATA_AddRow(i_StyleName, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
        }
        #endregion
    }
}
