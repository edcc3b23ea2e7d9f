using MRO.CORE;

namespace ServiceBoot
{
    /// <summary>
    /// The mode chosen here decides what UPDATE and EXECUTE turn into inside TalledorPage.
    /// </summary>
    public enum LaunchModeEnum
    {
        [System.ComponentModel.Description("MODE_OFFLINESCRIPT")]
        OffLineScript = 0,
        [System.ComponentModel.Description("MODE_OFFLINESCRIPTWEBSERVICE")]
        OffLineScriptWebService = 1,
        [System.ComponentModel.Description("MODE_ONLINESEND")]
        OnLineSend = 2,
        [System.ComponentModel.Description("MODE_ONLINEUPDATE")]
        OnLineUpdate = 3
    } ;
}
