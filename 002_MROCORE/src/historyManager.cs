using TALLEDOR.FILE_MANAGER;
using DBSHELL = MRO.CORE.ATA_V6.DBShell;
using WRTL = TALLEDOR.RESOURCES.TalledorResourceTranslator;

namespace MRO.CORE
{
    /// <summary>
    /// Has no members.
    /// </summary>
    public class HistoryManager
    {
         
    }
}
