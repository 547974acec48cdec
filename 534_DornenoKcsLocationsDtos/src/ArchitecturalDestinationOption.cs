/*
 * Members carry explicit numbers, so stored values stay the same if members are reordered.
 */
namespace Dorneno.Kcs.Locations.Dtos
{
    public enum ArchitecturalDestinationOption
    {
        None = 0,
        Residence = 1000,
        FamilyResidence = 1001,
        SeniorResidence = 1002
    }
}
