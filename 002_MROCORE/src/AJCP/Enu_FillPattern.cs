namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Line pattern of a row (its font-style bits 4096 and up); SOLID draws none.
    /// </summary>
    public enum Enu_FillPattern
    {
        SOLID = 0
    }
}
