
/*
 * Declares HistoryManager, an empty class with no members or behavior.
 */
namespace MRO.CORE
{
    public class HistoryManager
    {
         
    }
}
