/*
 * Turns an amperage node into text: its inner text, plus a space and the unitOfMeasure attribute
 * when present, so "5" with unit "A" gives "5 A".
 */
using System.Xml;

using TALLEDOR.WRTL;

using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class S1000D_Amperage : S1000D_TEXT_ELEMENT
    {
        public S1000D_Amperage(XmlNode i_Node)
        {
            if (i_Node == null)
                return;

            this.p_Text = i_Node.InnerText;

            if(i_Node.Attributes["unitOfMeasure"] != null)
                this.p_Text += " " + i_Node.Attributes["unitOfMeasure"].Value;
        }
    }
}
