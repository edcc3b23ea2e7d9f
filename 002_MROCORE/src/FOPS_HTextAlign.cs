namespace MRO.CORE
{
	/// <summary>
	/// Horizontal alignment values of FOPS_Style.TextAlign (bits 0-1 of a row's TextAlign).
	/// </summary>
	public class FOPS_HTextAlign
	{
		public const int Center = 0;
		public const int Right = 1;
		public const int Left = 2;
	}
}
