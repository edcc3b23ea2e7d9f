namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// An ATA V6 manual of a publication. Shell: holds only the members the core files use;
    /// the ATA V6 area completes it.
    /// </summary>
    public class DB_MANUAL : DOCUMENT
    {
        public DB_MANUAL(DATABASE i_OwnerDatabase) : base(i_OwnerDatabase)
        {
        }
    }
}
