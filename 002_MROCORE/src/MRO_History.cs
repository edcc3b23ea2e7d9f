using System.Collections.Generic;

namespace MRO.CORE
{
    /// <summary>
    /// The documents and searches opened in a publication, newest last, capped at MAX_ENTRY with
    /// the oldest dropped first; invalid entries are ignored.
    /// </summary>
    public class MRO_History : List<MRO_HistoryEntry>
    {
        private const int MAX_ENTRY = 64;

        new public void Add(MRO_HistoryEntry i_Entry)
        {
            if (!i_Entry.isValid)
                return;
            i_Entry.Index = this.Count;
            base.Add(i_Entry);
            while (this.Count > MAX_ENTRY)
                this.RemoveAt(0);
        }

        /// <summary>
        /// Lists the entries, newest first, in the text recordset: one row per entry with its
        /// three columns.
        /// </summary>
        public DisplayTypesEnum Display()
        {
            Recordsets.RecordsetText.Clean();
            int l_Top = MRO_CONTEXT.TextArea.Top;
            int l_Left = MRO_CONTEXT.TextArea.Left;
            int l_Width = MRO_CONTEXT.TextArea.Width;
            int l_Height = MRO_CONTEXT.ReferenceFontSize * 2;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                Recordsets.RecordsetText.Rows.Add(new ROW_Text { Caption = this[i].Info1, Top = l_Top, Left = l_Left, Width = l_Width / 5, Height = l_Height, FontSize = MRO_CONTEXT.ReferenceFontSize, Visible = true });
                Recordsets.RecordsetText.Rows.Add(new ROW_Text { Caption = this[i].Info2, Top = l_Top, Left = l_Left + l_Width / 5, Width = l_Width / 5, Height = l_Height, FontSize = MRO_CONTEXT.ReferenceFontSize, Visible = true });
                Recordsets.RecordsetText.Rows.Add(new ROW_Text { Caption = this[i].Info3, Top = l_Top, Left = l_Left + 2 * l_Width / 5, Width = 3 * l_Width / 5, Height = l_Height, FontSize = MRO_CONTEXT.ReferenceFontSize, Visible = true });
                l_Top += l_Height;
            }
            Recordsets.RecordsetText.XMLWrite();
            return DisplayTypesEnum.HISTORY;
        }
    }
}
