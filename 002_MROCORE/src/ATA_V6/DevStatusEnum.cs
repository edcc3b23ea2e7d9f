/*
 * Three states numbered Unknown 0, InProgress 1, Done 2; an unset value is Unknown.
 */
namespace MRO.CORE.ATA_V6
{
    #region DevStatusEnum

    public enum DevStatusEnum
    {
        Unknown,

        InProgress,
        Done
    }

    #endregion
}
