namespace MCMV2
{
    public enum ExecutionModeEnum
    {
        FOREGROUND,
        BACKGROUND,
        STOP,
    };

    /// <summary>
    /// Values are explicit and not in declaration order. Anything that stores or compares them as
    /// integers depends on these exact numbers.
    /// </summary>
    public enum MCM_ERROR_TYPE
    {
        CATALOG_CHANGE = 0,
        CATALOG_DELETED = 1,
        FILE_DELETED = 5,
        DRIVE_NO_SPACE_AVAILABLE = 600,
        USER_NO_RIGHT = 4,
        INVALID_PATHNAME = 8,
        PATH_TOOLONG = 3,
        USER_DELETED = 2,
        BUILD_DATA = 7,
        SUPER_CATALOG_ACCESS = 9,
        BATTERY_LOW = 800,
        CONF_PARAMETERS = 10,
        NO_ERROR = 99999,
    }

    /// <summary>
    /// Error code that the server puts as one ASCII digit in the data of an MCM_ERROR reply;
    /// updateTask reads 2 the same way, and 5 for a file that is not available.
    /// </summary>
    public enum ERROR_CODE
    {
        NOT_AUTHORIZED = 1,
        USER_DELETED = 2,
    }
}
