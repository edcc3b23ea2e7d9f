/*
 * Collects the applicable multimedia objects of a multimedia element. The element is named by the
 * id of an enclosing multimediaAlts when there is one, and otherwise by its own id. An element
 * that is not applicable keeps an empty id and no objects.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Android.Graphics;

namespace MRO.CORE
{
    public class S1000D_Multimedia : S1000D_ELEMENT
    {
        private String m_InternalId = "";
        public String InternalId
        {
            get { return m_InternalId; }
        }

        private List<S1000D_MultimediaObject> m_MultimediaObjectList = new List<S1000D_MultimediaObject>();
        public List<S1000D_MultimediaObject> MultimediaObjectList
        {
            get { return m_MultimediaObjectList; }
        }

        public S1000D_Multimedia(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            if (!p_Applicability.IsApplicableOnCurrentContext)
            {
                return;
            }
            // Alternatives in a multimediaAlts group all report the group's id, so callers address
            // the group rather than a single alternative.
            if (p_SourceNode.ParentNode.Name == "multimediaAlts")
            {
                m_InternalId = p_SourceNode.ParentNode.Attributes["id"].Value;
            }
            else
            {
                m_InternalId = p_SourceNode.Attributes["id"].Value;
            }
            foreach (XmlNode lXmlNodeMultimediaObject in p_SourceNode.SelectNodes("multimediaObject"))
            {
                S1000D_MultimediaObject lMultimediaObject = new S1000D_MultimediaObject(lXmlNodeMultimediaObject, p_DMContext, p_Applicability);
                // Each object is checked against this element's applicability, and only applicable
                // objects are kept.
                if (lMultimediaObject.IsApplicableOnCurrentContext)
                {
                    m_MultimediaObjectList.Add(lMultimediaObject);
                }
            }
        }


    }
}
