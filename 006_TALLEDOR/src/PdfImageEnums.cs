/// <summary>
/// Image fill mode.
/// </summary>
public enum PdfImageFillMode
{
    /// <summary>
    /// Explicit values keep the numeric codes fixed if members are reordered.
    /// </summary>
    Adjust = 0,
    Strech = 1,
}

/// <summary>
/// Image format.
/// </summary>
public enum PdfImageFormat
{
    PNG = 0,
    JPG = 1,
    RAW = 2,
}
