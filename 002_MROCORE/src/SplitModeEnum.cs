namespace MRO.CORE
{
    #region SplitModeEnum

    /// <summary>
    /// UNDEFINED is first, so a default value of this type is UNDEFINED.
    /// </summary>
    public enum SplitModeEnum
    {
        UNDEFINED,

        TextOnly,
        ImageOnly,
        Splitted,
        SplitOff_Text,
        SplitOff_Image,
        Text = TextOnly,
        Illustration = ImageOnly,
        Full = SplitOff_Image
    }

    #endregion
}
