/*
 * Empty is the last member, not 0, so an unassigned field of this type reads as Baron.
 */
namespace Dorneno.Kcs.Persons.Dtos
{
    public enum RoyalTitle
    {
        Baron,
        Barones,
        Count,
        Countess,
        Hertog,
        Hertogin,
        Jonkheer,
        Jonkvrouw,
        Markies,
        Markiezin,
        Prince,
        Princess,
        Knight,
        Empty
    }
}
