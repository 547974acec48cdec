/*
 * Ways the stories of a residential object are reached; None is the default.
 */
namespace Dorneno.Kcs.Locations.Dtos
{
    public enum StoryAccessOption
    {
        None,
        Stairs,
        Escalators,
        Elevator
    }
}
