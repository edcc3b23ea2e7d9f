using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// S1000D Note element
    /// </summary>
    public class S1000D_Note : S1000D_ELEMENT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">Source node</param>
        /// <param name="i_DMContext">Parent DM</param>
        /// <param name="i_ParentApplicability">parent applicability</param>
        public S1000D_Note(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            :base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        /// <summary>
        /// Execute Note element
        /// </summary>
        /// <param name="i_Top">Top position</param>
        /// <param name="i_Left">Left position</param>
        /// <param name="i_Width">Maximim width</param>
        /// <returns>Next Top position</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay declines the element, nothing is drawn and the caller's top is
            // handed back unchanged, so the next element starts where this one would have.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // The label's drawn width plus a 5 unit gap sets the indent for the note body; a 40
            // wide label moves the text 45 to the right and narrows it by 45.
            int w = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Note_Label, "NOTE:", p_Top, p_Left, p_Width).Width + 5;
            p_Left += w;
            p_Width -= w;
            foreach (XmlNode node in p_SourceNode.ChildNodes)
            {
                switch (node.Name)
                {
                    // Only notePara and attentionRandomList children are laid out; any other child
                    // is skipped without moving the top.
                    case "notePara":
                        p_Top = new S1000D_NotePara(node, p_DMContext, p_Applicability, S1000D_StyleEnum.Note).Perform(p_Top, p_Left, p_Width);
                        break;

                    case "attentionRandomList":
                        p_Top = new S1000D_AttentionRandomList(node, p_DMContext, p_Applicability, S1000D_StyleEnum.Note).Perform(p_Top, p_Left, p_Width);
                        break;

                }
            }

            // The label row is drawn at the starting top but never advances p_Top, so an empty
            // note returns its start and the label overlaps what follows.
            return p_Top;
        }
    }
#region Block

    /// <summary>
    /// S1000D Note paragraph
    /// </summary>
    public class S1000D_NotePara : S1000D_Para
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">source node</param>
        /// <param name="i_DMContext">Reference to the parent DM</param>
        /// <param name="i_ParentApplicability">parent applicability</param>
        /// <param name="i_Style">Paragraph style</param>
        public S1000D_NotePara(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, S1000D_StyleEnum i_Style)
            : base(i_Node, i_DMContext, i_ParentApplicability, 1, i_Style)
        {
        }
    }

#endregion
}
