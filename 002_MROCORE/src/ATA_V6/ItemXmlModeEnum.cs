/*
 * Implicitly numbered modes from Undefined at 0; LayoutRoot is 9 here but 10 in the AJCP copy,
 * which adds ComplexText.
 */
namespace MRO.CORE.ATA_V6
{
    #region ItemXmlModeEnum

    public enum ItemXmlModeEnum
    {
        Undefined,
        NotUsed,

        ProcessedByParent,
        RevMarkManagement,
        InitManagement,
        
        Empty,
        TextOnly,
        Mixed,

        Container,

        LayoutRoot
    }

    #endregion
}
