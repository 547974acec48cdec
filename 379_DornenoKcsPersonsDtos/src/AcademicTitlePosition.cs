/*
 * Two-value enum; BeforeName is 0, so an unset field of this type reads as BeforeName.
 */
namespace Dorneno.Kcs.Persons.Dtos
{
    public enum AcademicTitlePosition
    {
        BeforeName,
        AfterName,
    }
}
