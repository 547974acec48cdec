/*
 * Four name-combination choices; OwnName is 0, so it is the value of any unset field.
 */
namespace Dorneno.Kcs.Persons.Dtos
{
    public enum NameUsage
    {
        OwnName,
        PartnerBeforeOwnName,
        OwnBeforePartnerName,
        PartnerName,
    }
}
