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
        // Text is the text beside its picture, which the text/picture switch (25600) turns to
        // TextOnly and back.
        Text = Splitted,
        Illustration = ImageOnly,
        Full = SplitOff_Image
    }

    #endregion
}
