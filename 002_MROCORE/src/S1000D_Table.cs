using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// S1000D Table element
    /// </summary>
    public class S1000D_Table : S1000D_ELEMENT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">Source node</param>
        /// <param name="i_DMContext">Parent DM</param>
        /// <param name="i_ParentApplicability">parent applicability</param>
        public S1000D_Table(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        /// <summary>
        /// Execute the Table element
        /// </summary>
        /// <param name="i_Top">Top position</param>
        /// <param name="i_Left">Left position</param>
        /// <param name="i_Width">Maximim width</param>
        /// <returns>Next Top position</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            // The space before is added once above the first tgroup, not before each one.
            p_Top += S1000D_StylesManager.SpaceBefore;
            foreach (XmlNode node in p_SourceNode.SelectNodes("tgroup"))
            {
                // Each tgroup starts where the previous one ended, plus SpaceAfter, so several
                // tgroups stack top to bottom.
                p_Top = new S1000D_TGroup(node, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                p_Top += S1000D_StylesManager.SpaceAfter;
            }
            // The title goes below the table body and is only drawn when the title is non-empty.
            if (p_Title != "")
            {
                // The title row uses the caller's original left (i_Left), not p_Left, so it keeps
                // to the caller's margin even if p_Left differs.
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.CALS_Table_Title, ("TABLE - " + p_Title), p_Top, i_Left, p_Width).Bottom;
                p_Top += S1000D_StylesManager.SpaceAfter;
            }
            // This extra SpaceAfter is always added, so a titled table ends with two SpaceAfter
            // gaps after its title row.
            p_Top += S1000D_StylesManager.SpaceAfter;
            return p_Top;
        }
    }
#region Block

    /// <summary>
    /// S1000D TGroup element
    /// </summary>
    public class S1000D_TGroup : S1000D_ELEMENT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">Source node</param>
        /// <param name="i_DMContext">Parent DM</param>
        /// <param name="i_ParentApplicability">parent applicability</param>
        public S1000D_TGroup(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            :base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        /// <summary>
        /// Execute the TGroup element
        /// </summary>
        /// <param name="i_Top">Top position</param>
        /// <param name="i_Left">Left position</param>
        /// <param name="i_Width">Maximim width</param>
        /// <returns>Next Top position</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // In the IsAPJC mode the table ignores the indent and width it was given and spans the
            // whole working area of the current data module.
            if(MRO_CONTEXT.IsAPJC)
            {
                p_Left = MRO_CONTEXT.CurrentDataModule.WorkingArea.Left;
                p_Width = MRO_CONTEXT.CurrentDataModule.WorkingArea.Width;
            }
            
            CALS_Table b = new CALS_Table(p_SourceNode, p_Top, p_Left, p_Width);
            // The returned top comes from CALS_Table, which is built at the current top and draws
            // the grid itself.
            p_Top = b.Perform(p_DMContext);
            return p_Top;
        }
    }

#endregion
}
