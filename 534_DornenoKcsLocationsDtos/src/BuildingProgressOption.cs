/*
 * Stages of a permit or a building job; None is the default for unset fields.
 */
namespace Dorneno.Kcs.Locations.Dtos
{
    public enum BuildingProgressOption
    {
        None,
        PermitRequested,
        PermitGiven,
        BuildingOrDemolitionStarted,
        BuildingOrDemolitionCompleted,
        PermitRevoked
    }
}
