namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Cell borders, the bits a row adds to its font style: left 16, top 32, right 64, bottom 128.
    /// </summary>
    public enum Enu_BorderStyle
    {
        BORDER_NONE = 0,
        BORDER_LEFT = 16,
        BORDER_TOP = 32,
        BORDER_RIGHT = 64,
        BORDER_BOTTOM = 128,
        BORDER_ALL = BORDER_LEFT | BORDER_TOP | BORDER_RIGHT | BORDER_BOTTOM
    }
}
