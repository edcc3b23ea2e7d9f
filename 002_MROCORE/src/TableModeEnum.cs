/*
 * Inactive is 0, so an unset TableModeEnum value reads as Inactive.
 */
namespace MRO.CORE
{
    #region TableModeEnum

    public enum TableModeEnum
    {
        Inactive,

        Header,
        Body,
        Footer
    }

    #endregion
}
