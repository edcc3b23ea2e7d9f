using System.Xml;
using MRO.CORE.AJCP;

namespace PELTAFEN.CORE.DORLATIA
{
    /// <summary>
    /// Base of the AJCP job-card elements kept in this namespace (STUNIT to SUPER): an AJCP element,
    /// built by AJCP_ELEMENT.GetElementFromNode like the others.
    /// </summary>
    public class DORLATIA_ELEMENT : AJCP_ELEMENT
    {
        public DORLATIA_ELEMENT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
        }
    }
}
