/*
 * Builds the text for the part something was altered from. It starts with the referenced part's
 * text and adds a space and the altered-from description only when both are non-empty. The
 * description is never read when the part text is empty.
 */
using System.Xml;

using TALLEDOR.WRTL;

using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class S1000D_AlteredFromPart : S1000D_TEXT_ELEMENT
    {
        public S1000D_AlteredFromPart(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null)
                return;

            this.p_Text = new S1000D_PartRef(i_Node.SelectSingleNode("partRef"), i_DMContext).Text;
            if (this.p_Text != "")
            {
                string o_Text = new S1000D_AlteredFromPartDescr(i_Node.SelectSingleNode("alteredFromPartDescr")).Text;
                if (o_Text != "")
                    this.p_Text += " " + o_Text;
            }
        }
    }
}
