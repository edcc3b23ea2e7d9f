namespace ServiceBoot
{
    /// <summary>
    /// Range of the list loads.
    /// </summary>
    public enum PicturePadRangeEnum
    {
        DATABASE_SELECTOR = 1,
        DOCUMENT_SELECTOR = 1
    }
}
