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
            // One more than the newest entry's, so that no two entries (whose links send it) share one once the
            // oldest are dropped.
            i_Entry.Index = this.Count == 0 ? 0 : this[this.Count - 1].Index + 1;
            base.Add(i_Entry);
            while (this.Count > MAX_ENTRY)
                this.RemoveAt(0);
        }

        /// <summary>
        /// Lists the entries, newest first, in the text recordset: one line per entry with its
        /// three columns, in the default text style, from the top of the text; each column is a link
        /// that replays its entry.
        /// </summary>
        public DisplayTypesEnum Display()
        {
            Recordsets.RecordsetText.Clean();
            Recordsets.RecordsetLoads.ResetPosition(TextPadIndexEnum.TextLoad);
            int l_Top = MRO_CONTEXT.TextArea.Top;
            int l_Left = MRO_CONTEXT.TextArea.Left;
            int l_Width = MRO_CONTEXT.TextArea.Width;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                ATA_V6.LINK l_Link = new ATA_V6.LINK(this[i]);
                int l_Bottom = Recordsets.RecordsetText.ATA_AddDesignationRow(Recordsets.RecordsetText.ATA_AddRow(ATA_V6.StyleEnum.Default, this[i].Info1, l_Top, l_Left, l_Width / 5), l_Link).Bottom;
                l_Bottom = System.Math.Max(l_Bottom, Recordsets.RecordsetText.ATA_AddDesignationRow(Recordsets.RecordsetText.ATA_AddRow(ATA_V6.StyleEnum.Default, this[i].Info2, l_Top, l_Left + l_Width / 5, l_Width / 5), l_Link).Bottom);
                l_Bottom = System.Math.Max(l_Bottom, Recordsets.RecordsetText.ATA_AddDesignationRow(Recordsets.RecordsetText.ATA_AddRow(ATA_V6.StyleEnum.Default, this[i].Info3, l_Top, l_Left + 2 * l_Width / 5, 3 * l_Width / 5), l_Link).Bottom);
                l_Top = l_Bottom + ATA_V6.StylesManager.SpaceAfter;
            }
            Recordsets.RecordsetText.XMLWrite();
            return DisplayTypesEnum.HISTORY;
        }
    }
}
