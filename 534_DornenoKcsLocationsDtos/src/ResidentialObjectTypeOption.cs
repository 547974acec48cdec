/*
 * Types of residential object; OtherResidence is fixed at 7, so no member has the value 5 or 6.
 */
namespace Dorneno.Kcs.Locations.Dtos
{
    public enum ResidentialObjectTypeOption
    {
        None,
        Residence,
        RecreationalHouse,
        LivingUnit,
        SpecialResidentialObject,
        OtherResidence = 7
    }
}
