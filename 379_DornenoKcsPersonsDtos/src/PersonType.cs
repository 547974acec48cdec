/*
 * None is 0, so an unset PersonType field reads as None.
 */
namespace Dorneno.Kcs.Persons.Dtos
{
    public enum PersonType
    {
        None,
        AdministeredPerson,
        OtherPerson,
        LocalPerson,
        NonlocalPerson,
        NaturalPerson,
    }
}
