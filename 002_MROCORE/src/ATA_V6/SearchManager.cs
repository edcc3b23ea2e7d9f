using System;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Searches of the ATA V6 publications. Shell: declares only the members the core files call
    /// (the search history replays them); the ATA V6 area writes them.
    /// </summary>
    public static class SearchManager
    {
        public static DisplayTypesEnum FinAccess(string i_Fin, string i_Manual)
        {
            throw new NotImplementedException("ATA V6 area: SearchManager.FinAccess");
        }

        public static DisplayTypesEnum KeywordsAtaRefAccess(string i_Keywords, string i_AtaRef, string i_Manual, string i_Type)
        {
            throw new NotImplementedException("ATA V6 area: SearchManager.KeywordsAtaRefAccess");
        }

        public static DisplayTypesEnum PartNumberAccess(string i_PartNumber, string i_Manual, string i_Type)
        {
            throw new NotImplementedException("ATA V6 area: SearchManager.PartNumberAccess");
        }

        public static DisplayTypesEnum TroubleShooting_AIRBUS(string i_Criteria1, string i_Criteria2, string i_Criteria3)
        {
            throw new NotImplementedException("ATA V6 area: SearchManager.TroubleShooting_AIRBUS");
        }

        public static DisplayTypesEnum TroubleShooting_BOEING(string i_Criteria1, string i_Criteria2, string i_Criteria3)
        {
            throw new NotImplementedException("ATA V6 area: SearchManager.TroubleShooting_BOEING");
        }
    }
}
