namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// A cell of a simple table row: its text in its column, drawn with its style.
    /// </summary>
    public class SimpleCell
    {
        public string Text = "";
        public StyleEnum Style = StyleEnum.Cell_Standard;
        public int Left;
        public int Width;

        /// <summary>
        /// Writes the cell from this top and returns its row, whose height the row then evens out.
        /// </summary>
        public ROW_Text Perform(int i_Top, ATA_DU i_DUContext)
        {
            return ATA_ELEMENT.AddRow(Style, Text, i_Top, Left, Width, 0);
        }
    }
}
