namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Horizontal part of a row's text alignment (added to the vertical part).
    /// </summary>
    public enum Enu_HAlignType
    {
        CENTER = 0,
        RIGHT = 1,
        LEFT = 2
    }
}
