/*
 * Kind of handler for a contact; None is 0 and the default.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum ContactHandlerType
    {
        None,
        Employee,
        Department,
        Mailbox
    }
}
