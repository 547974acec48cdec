/*
 * Unknown is 0, so a CivilStatus field left unassigned reads as Unknown.
 */
namespace Dorneno.Kcs.Persons.Dtos
{
    public enum CivilStatus
    {
        Unknown,
        AlwaysBeenSingle,
        Married,
        Divorced,
        Widow,
        Partnership,
        EndedPartnership,
        Abandoned,
    }
}
