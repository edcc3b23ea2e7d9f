namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Vertical part of a row's text alignment, added to the horizontal part (LEFT + CENTER is 6).
    /// </summary>
    public enum Enu_VAlignType
    {
        TOP = 0,
        CENTER = 4,
        BOTTOM = 8
    }
}
