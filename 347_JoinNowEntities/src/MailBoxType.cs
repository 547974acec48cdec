/*
 * Numbers the mailbox kinds explicitly, and UNKNOWN is zero, which is the default value.
 */
namespace JoinNow.Entities
{
    public enum MailBoxType
    {
        UNKNOWN = 0,
        INBOX = 1,
        SENTITEMS = 2
    }

  
}
