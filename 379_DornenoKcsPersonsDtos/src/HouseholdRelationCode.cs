/*
 * None is 0, so an unassigned field of this type reads as None.
 */
namespace Dorneno.Kcs.Persons.Dtos
{
    public enum HouseholdRelationCode
    {
        None,
        Head,
        PartnerOfHead,
        Child,
        Other,
    }
}
