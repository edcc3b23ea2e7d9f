namespace ServiceBoot
{
    /// <summary>
    /// Layers of the start, database, document and chapter pages.
    /// </summary>
    public enum ZOrdersEnum
    {
        ZORDER_BACKGROUND = 0,
        ZORDER_WELCOME_TEXT = 5,
        ZORDER_LICENCE = 5,
        ZORDER_HEADER_BORDER = 10,
        ZORDER_DETAIL2 = 20
    }
}
