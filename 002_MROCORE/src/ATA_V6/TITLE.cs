using System.Xml;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Title of a data unit, list, table or graphic, drawn bold.
    /// </summary>
    public class TITLE : ATA_ELEMENT
    {
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }
        public TITLE(XmlNode i_Node, ATA_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            if (!isValid) return;
            ElementStyleName = StyleEnum.Bold;
            p_Text = GetInnerText(p_SourceNode).Trim();
        }
    }
}
