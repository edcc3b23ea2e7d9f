/*
 * Prints a "NOTE:" label and then each simplePara remark as a plain text row, indented past the
 * label, and returns the bottom of the last row. With no remarks, nothing is printed.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_EO_FootNoteRemarks : S1000D_ELEMENT
    {
        public S1000D_EO_FootNoteRemarks(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability) { }
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (InitDisplay(i_Top, i_Left, i_Width) == false) { return i_Top; }
            XmlNodeList rNotes = p_SourceNode.SelectNodes("simplePara");
            if (rNotes.Count == 0) { return p_Top; }

            //----------------  We print the "NOTE:" keyword
            ROW_Text nInfos = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Note, "NOTE:", p_Top, p_Left, p_Width);
            // The label row's bottom is not used, so the first remark sits on the same line as
            // "NOTE:", shifted right by the label width plus 5.
            int leftSpace = nInfos.Width + 5;
            p_Left += leftSpace;
            p_Width -= leftSpace;

            //----------------  We print the remarks
            foreach (XmlNode mro in rNotes)
            {
                p_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, mro.InnerText, p_Top, p_Left, p_Width).Bottom;
            }

            return p_Top;
        }
    }
}
