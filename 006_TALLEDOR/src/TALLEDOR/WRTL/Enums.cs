namespace TALLEDOR.WRTL
{
    /// <summary>
    /// Action names.
    /// </summary>
    public enum ActionNameEnum
    {
        /// <summary>
        /// The values are explicit and EXECUTE sits apart at 99. Keep the numbers stable when
        /// adding members.
        /// </summary>
        NONE = 0,
        UPDATE = 1,
        SEND = 2,
        GOTOPAGE = 3,
        PREVIOUSPAGE = 4,
        NEXTPAGE = 5,
        SCRIPT = 6,
        RUN = 7,
        PCALL = 8,
        SCROLLV = 9,
        SCROLLH = 10,
        TRANSAC = 11,
        WIFI = 12,
        END = 13,
        EXECUTE = 99,
    }

    /// <summary>
    /// Duplex printing type.
    /// </summary>
    public enum DuplexType
    {
        None = 0,
        LongEdge = 1,
        ShortEdge = 2,
    }

    /// <summary>
    /// Execution modes.
    /// </summary>
    public enum ExecutionModes
    {
        /// <summary>
        /// Numbering starts at 1, so default(ExecutionModes), which is 0, matches no named mode.
        /// </summary>
        OffLineScript = 1,
        OffLineScriptWebService = 2,
        OnLineSend = 3,
        OnLineUpdate = 4,
        // Names of other versions: the local runtime runs the scripts, the server modes send the actions,
        // connected is the mode that updates from the catalog server.
        WRTL = OffLineScript,
        TALLEDOR = OnLineSend,
        WITV = OnLineSend,
        Store = OnLineSend,
        eWEBAPP = OnLineSend,
        Connected = OnLineUpdate,
    }

    /// <summary>
    /// Paper formats.
    /// </summary>
    public enum PaperFormat
    {
        /// <summary>
        /// The numeric values are explicit. Keep them fixed if formats are added or reordered.
        /// </summary>
        A5 = 0,
        A4 = 1,
        A3 = 2,
        B4 = 3,
        B3 = 4,
        Letter = 5,
        Legal = 6,
        A3_VIEWS = 7,
        A3_ALL = 8,
        LETTER = Letter,
        LEGAL = Legal,
    }

    /// <summary>
    /// Paper orientation.
    /// </summary>
    public enum PaperOrientation
    {
        Portrait = 0,
        Landscape = 1,
        PORTRAIT = Portrait,
        LANDSCAPE = Landscape,
    }

    /// <summary>
    /// Paper size unit.
    /// </summary>
    public enum PaperSizeUnit
    {
        mm = 0,
        cm = 1,
        inch = 2,
    }

    /// <summary>
    /// Trace levels.
    /// </summary>
    public enum WTraceLevelEnum
    {
        /// <summary>
        /// Levels are ordered by number, from NONE at 0 up to LAST at 4.
        /// </summary>
        NONE = 0,
        ERROR = 1,
        WARNING = 2,
        HISTORY = 3,
        LAST = 4,
        // WTrace writes LOG messages as history; DEBUG writes every level.
        LOG = HISTORY,
        DEBUG = LAST,
    }
}
