using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// An AJCP job-card document (or one of its elements) displayed into RecordsetText.
    /// </summary>
    public class AJCP_DU
    {
        #region attributes
        private XmlNode m_RootNode;
        private AJCP_ELEMENT m_RootElement;
        private EFFECT m_DUEffect;
        #endregion

        #region properties
        public string Title = "";
        public EFFECT CurrentEffect;

        public bool isValid { get { return m_RootNode != null; } }
        public XmlNode RootNode { get { return m_RootNode; } }

        /// <summary>
        /// The effect of the document's root element, else null.
        /// </summary>
        public EFFECT DUEffect
        {
            get
            {
                if (m_DUEffect == null && m_RootNode != null && m_RootNode.SelectSingleNode("EFFECT") != null)
                    m_DUEffect = new EFFECT(m_RootNode.SelectSingleNode("EFFECT"), null);
                return m_DUEffect;
            }
        }

        /// <summary>
        /// True for an engineering-order (SEWC) card, whose sign-off boxes read "APPROVED BY".
        /// </summary>
        public bool isSewc
        {
            get { return m_RootNode != null && m_RootNode.SelectSingleNode("descendant-or-self::SEWC") != null; }
        }

        public bool IsBoeing
        {
            get { return MRO_CONTEXT.CurrentPublication != null && MRO_CONTEXT.CurrentPublication.isBoeing; }
        }
        #endregion

        #region constructors
        public AJCP_DU(XmlNode i_Node, string i_Title)
        {
            m_RootNode = (i_Node is XmlDocument) ? ((XmlDocument)i_Node).DocumentElement : i_Node;
            Title = i_Title;
        }

        public AJCP_DU(AJCP_ELEMENT i_Element, string i_Title)
        {
            if (i_Element != null && i_Element.isValid)
            {
                m_RootElement = i_Element;
                m_RootNode = i_Element.XML_NODE;
            }
            Title = i_Title;
        }
        #endregion

        #region display
        /// <summary>
        /// Draws the document into RecordsetText within the area (the text area when null).
        /// </summary>
        public DisplayTypesEnum Display(TalledorArea i_Area)
        {
            if (!isValid) return DisplayTypesEnum.UNKNOWN;
            if (i_Area == null) i_Area = MRO_CONTEXT.TextArea;

            Recordsets.RecordsetText.Clean();
            Recordsets.RecordsetMasterPage.Title = Title;
            AJCP_Bullet.ResetNumbers();
            AJCP_ELEMENT l_Root = (m_RootElement != null) ? m_RootElement : AJCP_ELEMENT.GetElementFromNode(m_RootNode, null);
            l_Root.Perform(i_Area.Top, i_Area.Left, i_Area.Width);
            Recordsets.RecordsetText.XMLWrite();
            return DisplayTypesEnum.ATA_DU;
        }
        #endregion
    }
}
