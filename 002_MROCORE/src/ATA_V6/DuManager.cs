using System;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Opens the ATA V6 data units. Shell: declares only the member the core files call; the
    /// ATA V6 area writes it.
    /// </summary>
    public static class DuManager
    {
        public static DisplayTypesEnum DisplayDU_FromManualAndKey(string i_ManualType, string i_Key, string i_Anchor)
        {
            throw new NotImplementedException("ATA V6 area: DuManager.DisplayDU_FromManualAndKey");
        }
    }
}
