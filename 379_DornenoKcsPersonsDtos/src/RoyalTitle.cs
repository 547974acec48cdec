namespace Dorneno.Kcs.Persons.Dtos
{
    /// <summary>
    /// There is no "none" member, so any unset field of this type reads as Baron.
    /// </summary>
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
    }
}
