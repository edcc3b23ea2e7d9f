/*
 * UNKNOWN is 0 and DU_LINK is 1, as in AJCP; later members differ.
 */
namespace MRO.CORE.ATA_V6
{
    #region LinkTypes

    public enum LinkTypes
    {
        UNKNOWN,

        DU_LINK,
        INTERPUB_LINK,
        ROW_HISTORY_LINK,
        ATTACHEMENT_LINK,
    }

    #endregion
}
