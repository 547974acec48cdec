/*
 * With this explicit numbering, an unassigned Gender field reads as Male (0), not Unknown.
 */
namespace Dorneno.Kcs.Persons.Dtos
{
    public enum Gender
    {
        Private = -1,
        Male = 0,
        Female = 1,
        Unknown = 2,
    }
}
