/*
 * Implicit values run from LessThan3Carac at 0 to Panzai at 6, in declared order.
 */
namespace MRO.CORE
{
    #region SearchErrorEnum

    public enum SearchErrorEnum
    {
        LessThan3Carac,
        OnlyExcludedWord,
        NoCaractAllowedInAta,
        NoField,
        NoResultFound,
        MoreThanAllowedResults,
        Panzai
    }

    #endregion
}
