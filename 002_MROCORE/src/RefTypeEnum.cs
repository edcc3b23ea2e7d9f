namespace MRO.CORE
{
	/// <summary>
	/// Cross-reference kinds stored as the short codes "int", "ext" and "app". Comparisons must use
	/// these exact lowercase strings.
	/// </summary>
	public class RefTypeEnum
	{
		/// <summary>
		/// TSX2
		/// reference to another DDG part of the current manual
		/// </summary>
		public const string Internal = "int"; // TSX21

		/// <summary>
		/// TSX2
		/// reference to a DDG part in another manual
		/// </summary>
		public const string External = "ext"; // TSX22
		/// <summary>
		/// TSX2
		/// reference to entity of the application. hint: PNR editor (PNR/EIN, XSL-operations)
		///  warning: ONLY TSX2
		/// </summary>
		public const string Application = "app"; // XFX4 not in TSX2 DD
	}
}
