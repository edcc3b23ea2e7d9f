namespace MRO.CORE
{
	/// <summary>
	/// Where a row's designation sits, as its horizontal alignment bits: Left (0) rows keep the full
	/// width given, Align (2) rows take the width of their text.
	/// </summary>
	public class DesignationLocationEnum
	{
		public const int Left = 0;
		public const int Right = 1;
		public const int Align = 2;
	}
}
