global using ModeEnum = ServiceBoot.RecordSetModeEnum;
global using RecordSetMode = ServiceBoot.RecordSetModeEnum;
global using RecordsetModeEnum = ServiceBoot.RecordSetModeEnum;
global using eTalledorRecordSetMode = ServiceBoot.RecordSetModeEnum;
global using recordsetMode = ServiceBoot.RecordSetModeEnum;
global using FileModeEnum = ServiceBoot.RecordSetModeEnum;
global using TalledorReCordSetModeEnum = ServiceBoot.RecordSetModeEnum;
global using RsModeEnum = ServiceBoot.RecordSetModeEnum;
global using rsModes = ServiceBoot.RecordSetModeEnum;

namespace ServiceBoot
{
    /// <summary>
    /// Values of TalledorRecordSet.Mode, written as the Update Mode that the service builder
    /// reads. The page builders know this setting under several names; all of them are here.
    /// KEYED (0): the objects take their fields from the record whose RecordKey matches their Id.
    /// LIST (2): the objects are repeated once per record, NbStep records a page, VStep apart;
    /// a template holds at most one such record set.
    /// </summary>
    public class RecordSetModeEnum
    {
        public const int KEYED = 0;
        public const int LIST = 2;

        public const int none = KEYED;
        public const int normal = KEYED;
        public const int record = KEYED;
        public const int update = KEYED;
        public const int queryAll = LIST;

        public const int REMOTE = KEYED;
        public const int PUSH_SQL = LIST;
        public const int browse = KEYED;
        public const int View = KEYED;
        public const int LIST_MODE = KEYED;
        public const int FILTER_MODE = LIST;
        public const int server = KEYED;
        public const int AddOrUpdate = KEYED;
        public const int AddOnly = LIST;
        public const int canEditCanParseNoPadd = KEYED;
        public const int canNotEditCanNotParseNoPadd = LIST;
        public const int RsByField = KEYED;
        public const int StringSerializable = LIST;
        public const int READWRITE = KEYED;
    }
}
