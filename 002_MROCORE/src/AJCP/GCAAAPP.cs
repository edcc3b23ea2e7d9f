using System.Xml;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Sign-off block of the GCAA approval, right of VPAPP.
    /// </summary>
    public class GCAAAPP : SignOffBlock
    {
        protected override string Caption { get { return "GCAA APPROVAL:"; } }

        protected override StyleEnum BoxStyle { get { return StyleEnum.Cell_Top_Bottom_Left; } }

        public GCAAAPP(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement) { }
    }
}
