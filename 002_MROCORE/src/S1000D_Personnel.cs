/*
 * Reads one personnel node into display strings. MinPers comes from numRequired, ManHours from the
 * estimated duration with its unit appended after a space, and Skills from the category and skill
 * level codes, which also become the element's text. ElapsedTime is the duration passed in and is
 * kept even when the node is null.
 */
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// One personnel entry of a task: man-hours, number of persons, elapsed time (the task
    /// duration given) and skill.
    /// </summary>
    public class S1000D_Personnel : S1000D_TEXT_ELEMENT
    {
        public string ManHours = "";
        public string MinPers = "";
        public string ElapsedTime = "";
        public string Skills = "";

        public S1000D_Personnel(XmlNode i_Node, string i_ProcedureDuration)
        {
            ElapsedTime = i_ProcedureDuration;
            if (i_Node == null) return;

            MinPers = GetAttributeValue(i_Node, "numRequired");
            ManHours = GetInnerText(i_Node.SelectSingleNode("estimatedDuration")).Trim();
            string l_Unit = GetAttributeValue(i_Node.SelectSingleNode("estimatedDuration"), "unitOfMeasure");
            if (ManHours != "" && l_Unit != "") { ManHours += " " + l_Unit; }
            Skills = GetAttributeValue(i_Node.SelectSingleNode("personSkill"), "skillLevelCode");
            string l_Category = GetAttributeValue(i_Node.SelectSingleNode("personCategory"), "personCategoryCode");
            // The category leads: category "C" with skill "2" gives "C 2".
            if (l_Category != "") { Skills = (Skills != "") ? l_Category + " " + Skills : l_Category; }
            p_Text = Skills;
        }
    }
}
