// AJCPCore.DevStatusEnum, the spelling of some elements, is this enum.
global using AJCPCore = MRO.CORE.AJCP;

namespace MRO.CORE.AJCP
{
    #region DevStatusEnum

    /// <summary>
    /// Unknown is 0, so an unset status is Unknown.
    /// </summary>
    public enum DevStatusEnum
    {
        Unknown,

        InProgress,
        Done
    }

    #endregion
}
