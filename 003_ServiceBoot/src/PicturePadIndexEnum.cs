using MRO.CORE;

namespace ServiceBoot
{
    /// <summary>
    /// Index of the list loads, the same numbers as the LOADS records that MRO.CORE writes.
    /// </summary>
    public enum PicturePadIndexEnum
    {
        DATABASE_SELECTOR = (int)TextPadIndexEnum.DatabasesLoad,
        ENGINE_SELECTOR = (int)TextPadIndexEnum.DocumentsLoad,
        CHAPTER_SELECTOR = (int)TextPadIndexEnum.ChapterLoad
    }
}
