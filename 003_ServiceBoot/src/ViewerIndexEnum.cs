using MRO.CORE;

namespace ServiceBoot
{
    /// <summary>
    /// Index of the PDF viewer loads.
    /// </summary>
    public enum ViewerIndexEnum
    {
        Internal = (int)TextPadIndexEnum.PDFViewerLoad,
        External = (int)TextPadIndexEnum.PDFViewerLoad * 10
    }
}
