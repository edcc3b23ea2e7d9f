namespace MRO.CORE.AJCP
{
	/// <summary>
	/// Look of an AJCP row: the ATA V6 style (colours, alignment, font and borders) under the AJCP name,
	/// which ROW_Text and the AJCP StylesManager take.
	/// </summary>
	public class Style : ATA_V6.Style
	{
		public Style(Style i_style) : base(i_style)
		{
		}

		public Style()
		{
		}
	}
}
