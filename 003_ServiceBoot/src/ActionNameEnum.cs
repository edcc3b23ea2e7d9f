using MRO.CORE;

namespace ServiceBoot
{
    /// <summary>
    /// The numbers are written into the output, so they must stay as they are.
    /// </summary>
    public enum ActionNameEnum
    {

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
        /// <summary>
        /// EXECUTE is never stored; TalledorPage maps it to SCRIPT or SEND.
        /// </summary>
        EXECUTE = 99
    }
}
