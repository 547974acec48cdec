/*
 * Notification kinds, where the members after OnUpdation continue at 2, 3 and 4.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum EmailNotificationType
    {
        OnCreation=0,
        OnUpdation=1,
        FirstReminder,
        SecondReminder,
        Customer
    }
}
