using MRO.CORE;

namespace ServiceBoot
{
    /// <summary>
    /// First sender id of the chapter rows.
    /// </summary>
    public enum PicturePadSenderId
    {
        CHAPTER_SELECT = (int)SendersIdEnum.ChapterList
    }
}
