using MRO.CORE;

namespace ServiceBoot
{
    /// <summary>
    /// Index of the picture viewer load.
    /// </summary>
    public enum LoadIndexEnum
    {
        FLIPPING_MODE_CLOCKWISE = (int)TextPadIndexEnum.PictureLoad
    }
}
