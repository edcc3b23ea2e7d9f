/*
 * Defines user roles and job card states, each with alternate names aliased to existing values.
 */
namespace MRO.CORE
{
    public enum enumJobUserType
    {
        Supervisor,
        Leader,
        Mechanic,
        NoType,
        SUPERVISOR = Supervisor,
        LEADER = Leader
    }

    public enum enumStatutJobcard
    {
        noStart,
        pending,
        pause,
        finish,
        close,
        todo = noStart
    }
}
