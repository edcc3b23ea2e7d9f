using System.Xml;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Marker of a deleted element (task, graphic, sheet...): it is drawn as the word DELETED.
    /// </summary>
    public class DELETED : ATA_ELEMENT
    {
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Empty; } }
        public DELETED(XmlNode i_Node, ATA_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return AddRow(StyleEnum.Bold, "DELETED", p_Top, p_Left, p_Width, 0).Bottom;
        }
    }
}
