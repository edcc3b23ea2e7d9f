using System.Xml;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Item of a PRCLISTn procedure list (PRCITEMn): its number at the list's level is drawn left
    /// of its content, which is indented by the bullet width.
    /// </summary>
    public class GEN_PRCITEMx : ATA_ELEMENT
    {
        public GEN_PRCITEMx(XmlNode i_Node, ATA_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            int l_Level = (ParentElement is GEN_PRCLISTx) ? ((GEN_PRCLISTx)ParentElement).ItemLevel : 1;
            ROW_Text l_Row = AddRow(StyleEnum.Default, new ATA_Bullet(l_Level).Bullet, p_Top, p_Left, ATA_Bullet.BULLET_WIDTH, 0);
            p_Top = base.Perform(p_Top, p_Left + ATA_Bullet.BULLET_WIDTH, p_Width - ATA_Bullet.BULLET_WIDTH);
            if (p_Top < l_Row.Bottom) p_Top = l_Row.Bottom;
            return p_Top + StylesManager.SpaceAfter;
        }
    }
}
