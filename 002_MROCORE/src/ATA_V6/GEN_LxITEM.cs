using System.Xml;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Item of a LISTn list (LnITEM): its content is indented by the bullet width; an item of an
    /// unordered list draws a dash in front of it.
    /// </summary>
    public class GEN_LxITEM : ATA_ELEMENT
    {
        public GEN_LxITEM(XmlNode i_Node, ATA_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            ROW_Text l_Row = AddRow(StyleEnum.Default, "-", p_Top, p_Left, ATA_Bullet.BULLET_WIDTH, 0);
            p_Top = base.Perform(p_Top, p_Left + ATA_Bullet.BULLET_WIDTH, p_Width - ATA_Bullet.BULLET_WIDTH);
            if (p_Top < l_Row.Bottom) p_Top = l_Row.Bottom;
            return p_Top + StylesManager.SpaceAfter;
        }
    }
}
