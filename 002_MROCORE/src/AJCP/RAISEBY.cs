using System.Xml;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Sign-off block of the person who raised the card, over the full width (the left half on an engineering order).
    /// </summary>
    public class RAISEBY : SignOffBlock
    {
        protected override string Caption { get { return "RAISED BY:"; } }

        protected override StyleEnum BoxStyle { get { return StyleEnum.Cell_TopBottom; } }

        public RAISEBY(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement) { }
    }
}
