/*
 * Maps the ciruitBreakerType attribute of a node to a short display label. A null node or a
 * missing attribute leaves the text as the base class set it.
 */
using System.Xml;

using TALLEDOR.WRTL;

using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class S1000D_CircuitBreakerClass : S1000D_TEXT_ELEMENT
    {
        public S1000D_CircuitBreakerClass(XmlNode i_Node)
        {
            if (i_Node == null || i_Node.Attributes["ciruitBreakerType"] == null)
                return;

            switch (i_Node.Attributes["ciruitBreakerType"].Value)
            {
                case "cbt02":
                    this.p_Text = "Mechanical C/B";
                    break;
                case "cbt51":
                    this.p_Text = "SSPC";
                    break;
                case "cbt52":
                    this.p_Text = "RCCB";
                    break;
                // Any other code also leaves the text unset. For example, "cbt51" gives "SSPC",
                // but an unlisted value produces nothing.
                default:
                    break;
            }
        }
    }
}
