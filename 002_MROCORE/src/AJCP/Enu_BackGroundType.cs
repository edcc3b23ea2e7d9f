namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Background of a row: NORMAL leaves it unpainted, LIGHT paints BackColor.
    /// </summary>
    public enum Enu_BackGroundType
    {
        NORMAL = 0,
        LIGHT = 1
    }
}
