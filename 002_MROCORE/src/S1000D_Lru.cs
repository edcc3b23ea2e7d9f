/*
 * Holds a line replaceable unit as one text: its name, or the node's whole inner text when no name
 * exists, followed by the caption of a Fin link added to the module's LinkTable when
 * functionalItemRef carries a number. Perform draws that text after a bullet.
 */
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// A line replaceable unit: its name and its functional item (FIN) as a link; drawn as one
    /// row.
    /// </summary>
    public class S1000D_Lru : S1000D_ELEMENT
    {
        public S1000D_Lru(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            if (p_SourceNode == null) { return; }

            p_Text = GetInnerText(p_SourceNode.SelectSingleNode("name")).Trim();
            if (p_Text == "") { p_Text = GetInnerText(p_SourceNode).Trim(); }
            XmlNode l_Fin = p_SourceNode.SelectSingleNode("functionalItemRef");
            string l_FinNumber = GetAttributeValue(l_Fin, "functionalItemNumber");
            if (l_FinNumber != "")
            {
                // The link's reference is the FIN number itself, which OpenLink passes to
                // S1000D_HOTSPOT.SearchFin.
                S1000D_LINK l_Link = new S1000D_LINK(p_DMContext.LinkTable.Count, l_FinNumber, S1000D_LinkTypes.Fin, l_FinNumber);
                p_DMContext.LinkTable.Add(l_Link);
                p_Text = (p_Text + " " + l_Link.Caption).Trim();
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }
            // A unit with neither text nor FIN draws nothing and leaves the top unchanged.
            if (p_Text == "") { return p_Top; }

            p_Left += new S1000D_Bullet(0, false).Write(p_Top, p_Left);
            // The row starts after the bullet, so its width loses the bullet's width.
            p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, p_Text, p_Top, p_Left, p_Width - S1000D_Bullet.BULLET_WIDTH).Bottom;
            return p_Top + S1000D_StylesManager.SpaceAfter;
        }
    }
}
