/*
 * Names link kinds, numbered implicitly from UNKNOWN at 0 to DU_ByAtaRef at 3.
 */
namespace MRO.CORE.AJCP
{
    #region LinkTypes

    public enum LinkTypes
    {
        UNKNOWN,

        DU_LINK,
        DU_ByKey,
        DU_ByAtaRef,
    }

    #endregion
}
