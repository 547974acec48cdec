/*
 * Seven household kinds; None is 0 and is the value of any unassigned field.
 */
namespace Dorneno.Kcs.Persons.Dtos
{
    public enum HouseholdType
    {
        None,
        Institutional,
        Single,
        TwoPartnersNoChildren,
        TwoPartnersWithChildren,
        SingleParent,
        Other,
    }
}
