using MRO.CORE;

namespace ServiceBoot
{
    /// <summary>
    /// Text pads of the MCM status page, on the MCM status indexes of MRO.CORE.
    /// </summary>
    public enum ServiceTextpadIndexEnums
    {
        AdminMcmInfo = (int)TextPadIndexEnum.McmStatus_Text,
        MCMFirstmessageInfo = (int)TextPadIndexEnum.McmStatus_Info1,
        MCMSecondmessageInfo = (int)TextPadIndexEnum.McmStatus_Info2,
        UpdateInfo = (int)TextPadIndexEnum.McmStatus_RebuildAction,
        ProgressBarTextInfo = (int)TextPadIndexEnum.McmStatus_DownloadProgressBarText,
        SubProgressBarInfo = (int)TextPadIndexEnum.McmStatus_DownloadProgressBarLenght,
        ProgressBarInfo = (int)TextPadIndexEnum.McmStatus_DownloadProgressBarValue,
        AdminTestSetupInfo = (int)TextPadIndexEnum.McmStatus_RebuildAction + 1
    }
}
