using System.Xml;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Sign-off block of the METS approval, right of CHECKBY.
    /// </summary>
    public class METSAPP : SignOffBlock
    {
        protected override string Caption { get { return "METS APPROVAL:"; } }

        protected override StyleEnum BoxStyle { get { return StyleEnum.Cell_Top_Bottom_Left; } }

        public METSAPP(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement) { }
    }
}
