using System.Xml;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Sign-off block of the VP approval, left of GCAAAPP.
    /// </summary>
    public class VPAPP : SignOffBlock
    {
        protected override string Caption { get { return "VP APPROVAL:"; } }

        protected override StyleEnum BoxStyle { get { return StyleEnum.Cell_Top_Bottom_Right; } }

        public VPAPP(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement) { }
    }
}
