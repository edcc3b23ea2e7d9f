/*
 * Lists modes implicitly numbered from Undefined at 0 to LayoutRoot at 10, in declared order.
 */
namespace MRO.CORE.AJCP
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

        ComplexText,

        LayoutRoot
    }

    #endregion
}
