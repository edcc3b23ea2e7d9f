/*
 * Builds an applicable figure from its XML node and collects a graphic object for each applicable
 * graphic child. The figure's identifier comes from an enclosing figureAlts when that wrapper has
 * an id, and otherwise from the figure itself. A figure that is not applicable keeps an empty id
 * and an empty graphic list.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_Figure : S1000D_ELEMENT
    {
        private string m_InternalId = "";
        public string InternalId
        {
            get { return m_InternalId; }
        }
        private List<S1000D_Graphic> m_GraphicList = new List<S1000D_Graphic>();
        public List<S1000D_Graphic> GraphicList
        {
            get { return m_GraphicList; }
        }

       

        public S1000D_Figure(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            if (!p_Applicability.IsApplicableOnCurrentContext)
            {
                return;
            }
            if (p_SourceNode.ParentNode.Name == "figureAlts" && p_SourceNode.ParentNode.Attributes["id"] != null)
            {
                m_InternalId = p_SourceNode.ParentNode.Attributes["id"].Value;
            }
            else
            {
                if (p_SourceNode.Attributes["id"] != null)
                {
                    m_InternalId = p_SourceNode.Attributes["id"].Value;
                }
            }
            XmlNodeList lNodeGraphicList = p_SourceNode.SelectNodes("graphic");
            int i = 0;

            foreach (XmlNode lNodeGraphic in lNodeGraphicList)
            {
                // The counter is incremented before construction, so graphics are numbered from 1
                // in document order, and non-applicable graphics still use up a number.
                i++;
                S1000D_Graphic lGraphic = new S1000D_Graphic(lNodeGraphic, p_DMContext, p_Applicability,i);
                
                if (lGraphic.IsApplicableOnCurrentContext)
                {
                    m_GraphicList.Add(lGraphic);
                }
            }
        }

        public static void AddIcnToContext(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
        {
            // The figure object is discarded. The call is made for the work its construction does,
            // because each graphic constructor puts its ICN into the data module's ICN list.
            S1000D_Figure lFigure = new S1000D_Figure(i_Node, i_DMContext, i_ParentApplicability);
        }

    }
}
