namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Links of the ATA V6 data units. Shell: holds only the members the core files use (the
    /// last link and search item followed, for the usage log); the ATA V6 area completes it.
    /// </summary>
    public static class LinkManager
    {
        public static object SELECTED_LINK = null;
        public static object SELECTED_SEARCH_ITEM = null;
    }
}
