using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// S1000D Warning element
    /// </summary>
    public class S1000D_Warning : S1000D_ELEMENT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">Source node</param>
        /// <param name="i_DMContext">Parent DM</param>
        /// <param name="i_ParentApplicability">parent applicability</param>
        public S1000D_Warning(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        /// <summary>
        /// Execute the Warning element
        /// </summary>
        /// <param name="i_Top">Top position</param>
        /// <param name="i_Left">Left position</param>
        /// <param name="i_Width">Maximim width</param>
        /// <returns>Next Top position</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            
            // ParaSpacing from the Warning style is added above and again below the block, framing
            // the warning with equal gaps.
            p_Top += S1000D_StylesManager.Styles[S1000D_StyleEnum.Warning].ParaSpacing;
            // The label's width plus 5 sets the indent; the label row is drawn at p_Top but does
            // not move it, so the first paragraph starts on the same line as the label.
            int w = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Warning_Label, "WARNING:", p_Top, p_Left, p_Width).Width + 5;
            p_Left += w;
            p_Width -= w;
            // Only direct warningAndCautionPara children are drawn; with none, the block still
            // takes up both spacing gaps and the label.
            XmlNodeList l = p_SourceNode.SelectNodes("warningAndCautionPara");
            foreach (XmlNode node in l)
                p_Top = new S1000D_WarningAndCautionPara(node, p_DMContext, p_Applicability, S1000D_StyleEnum.Warning).Perform(p_Top, p_Left, p_Width);
            p_Top += S1000D_StylesManager.Styles[S1000D_StyleEnum.Warning].ParaSpacing;
            return p_Top;
        }
    }
#region Block

    /// <summary>
    /// S1000D WarningAndCautionPara element
    /// </summary>
    public class S1000D_WarningAndCautionPara : S1000D_Para
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">Source node</param>
        /// <param name="i_DMContext">Parent DM</param>
        /// <param name="i_ParentApplicability">parent applicability</param>
        /// <param name="i_Style">Paragraph style</param>
        public S1000D_WarningAndCautionPara(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, S1000D_StyleEnum i_Style)
            :base(i_Node, i_DMContext, i_ParentApplicability, 1, i_Style)
        {
        }
    }

#endregion
}
