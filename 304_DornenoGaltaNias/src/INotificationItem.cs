/*
 * Contract for items that send a first and a second notification mail for a given day number.
 */
namespace Dorneno.GaltaNias
{
    public interface INotificationItem
    {
        bool SendFirstNotificationMail(int iFirstNotificationDay, ref string sUpdateField);
        bool SendSecondNotificationMail(int iSecondNotificationDay, ref string sUpdateField);
    }
}
