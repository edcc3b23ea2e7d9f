/*
 * Holds the inner text of an altered-from part description node; a null node leaves the text as
 * the base class set it.
 */
using System.Xml;

using TALLEDOR.WRTL;

using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class S1000D_AlteredFromPartDescr : S1000D_TEXT_ELEMENT
    {
        public S1000D_AlteredFromPartDescr(XmlNode i_Node)
        {
            if (i_Node == null)
                return;

            this.p_Text = i_Node.InnerText;
        }
    }
}
