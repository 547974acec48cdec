/*
 * Numbered kinds of configuration entity, with explicit values 0 to 15 so that a stored number
 * keeps its meaning if members are reordered.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum EntityConstants
    {
        ApplicationSettings = 0,
        ConfigurationVariable = 1,
        PrivilegeSet = 2,
        UserPrivilegeSet = 3,
        UserGroupPrivilegeSet = 4,
        UserPrivilege = 5,
        UserGroupPrivilege = 6,
        Shortcuts = 7,
        Reports = 8,
        ProductEForms = 9,
        TaskMailBox = 10,
        UserGroupMailbox=11,
        Theme = 12,
        ReportSchedulars=13,
        NativeUsergroup=14,
        Role=15
    }
}
