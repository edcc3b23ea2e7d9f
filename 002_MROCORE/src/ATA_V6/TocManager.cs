namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Table of contents of the ATA V6 manuals. Shell: holds only the members the core files use
    /// (the state the back stack saves and restores); the ATA V6 area completes it.
    /// </summary>
    public static class TocManager
    {
        public static RS_ATA_TOCItems TocRecordset = new RS_ATA_TOCItems(1);
        public static int ActiveLevel = 0;
        public static ROW_ATA_TOCItem SelectedRow = null;
        public static string TargetKey = "";
        public static string SelectedRef = "";
        public static string DUTargetReference = "";
    }
}
