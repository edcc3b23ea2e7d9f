namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Font style codes of a row: 2 bold, 3 italic, 5 underlined; strike-out has no code of its own and draws plain (9).
    /// </summary>
    public enum Enu_FontStyle
    {
        BOLD = 2,
        ITALIC = 3,
        UNDERLINE = 5,
        STRIKEOUT = 9
    }
}
