/*
 * Categories numbered from UNKNOWN at 0, so an unset value reads as UNKNOWN;
 * MaintenanceLocalEffect is 5.
 */
namespace MRO.CORE
{
    #region WarningMalfunctionSubTableCategories

    public enum WarningMalfunctionSubTableCategories
    {
        UNKNOWN,

        EcamAlerts,
        CockpitLocalEffects,
        CabinLocalEffects,
        CrewMaintObservations,
        MaintenanceLocalEffect
    }

    #endregion
}
