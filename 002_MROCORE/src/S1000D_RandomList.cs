using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// S1000D RandomList element
    /// </summary>
    public class S1000D_RandomList : S1000D_ELEMENT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">Source node</param>
        /// <param name="i_DMContext">Parent DM</param>
        /// <param name="i_ParentApplicability">parent applicability</param>
        /// <param name="i_Level">bullet level</param>
        public S1000D_RandomList(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, int i_Level)
            :base(i_Node, i_DMContext, i_ParentApplicability)
        {
            // The level is passed on unchanged to every list item this list creates.
            p_Level = i_Level;
        }

        /// <summary>
        /// Execute the RandomList element
        /// </summary>
        /// <param name="i_Top">Top position</param>
        /// <param name="i_Left">Left position</param>
        /// <param name="i_Width">Maximim width</param>
        /// <returns>Next Top position</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // Only direct listItem children are taken; an empty list returns the top it was given.
            XmlNodeList l = p_SourceNode.SelectNodes("listItem");
            foreach (XmlNode node in l)
                p_Top = new S1000D_ListItem(node, p_DMContext, p_Applicability, p_Level, false, false).Perform(p_Top + S1000D_StylesManager.SpaceBefore, p_Left, p_Width);
            return p_Top;
        }
    }
#region Block

    /// <summary>
    /// S1000D SequentialList element
    /// </summary>
    public class S1000D_SequentialList : S1000D_ELEMENT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">Source node</param>
        /// <param name="i_DMContext">Parent DM</param>
        /// <param name="i_ParentApplicability">parent applicability</param>
        /// <param name="i_Level">bullet level</param>
        public S1000D_SequentialList(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, int i_Level)
            :base(i_Node, i_DMContext, i_ParentApplicability)
        {
            // A level of zero or below skips the numbering reset in Perform.
            p_Level = i_Level;
        }

        /// <summary>
        /// Execute the SequentialList element
        /// </summary>
        /// <param name="i_Top">Top position</param>
        /// <param name="i_Left">Left position</param>
        /// <param name="i_Width">Maximim width</param>
        /// <returns>Next Top position</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // Resetting the counter for this level before the items are drawn makes each
            // sequential list start its numbering again instead of carrying on from the list
            // before it.
            if (p_Level > 0)
                S1000D_Bullet.ResetLevel(p_Level);

            XmlNodeList l = p_SourceNode.SelectNodes("listItem");
            foreach (XmlNode node in l)
                p_Top = new S1000D_ListItem(node, p_DMContext, p_Applicability, p_Level, true, true).Perform(p_Top, p_Left, p_Width);
            return p_Top;
        }
    }
#endregion
}
