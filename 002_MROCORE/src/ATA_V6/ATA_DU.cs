using System.Collections.Generic;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// An ATA V6 data unit (document part) as it is displayed. Shell: holds only the members the
    /// core files use; the ATA V6 area completes it.
    /// </summary>
    public class ATA_DU
    {
        public string Key = "";
        public List<LINK> LinkTable = new List<LINK>();
        public Dictionary<string, string> TagetRefIntTable = new Dictionary<string, string>();
        public List<object> RevMarkedElementList = new List<object>();
        public List<object> CocMarkedElementList = new List<object>();

        public ATA_DU()
        {
        }

        /// <summary>
        /// A data unit for a front-matter item; it becomes the working data unit.
        /// </summary>
        public ATA_DU(OTHER i_Item)
        {
            Key = i_Item.Key;
            MRO_CONTEXT.Working_ATA_DU = this;
        }
    }
}
