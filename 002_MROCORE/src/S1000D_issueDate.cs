/*
 * Joins the year, month and day attributes with hyphens exactly as read, so a missing attribute
 * leaves an empty piece between hyphens.
 */
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// An issue date as year-month-day.
    /// </summary>
    public class S1000D_issueDate : S1000D_TEXT_ELEMENT
    {
        public S1000D_issueDate(XmlNode i_Node)
        {
            if (i_Node == null) return;

            p_Text = GetAttributeValue(i_Node, "year") + "-" + GetAttributeValue(i_Node, "month") + "-" + GetAttributeValue(i_Node, "day");
        }
    }
}
