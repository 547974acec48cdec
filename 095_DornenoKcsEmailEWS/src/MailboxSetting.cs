/*
 * Key names for per-mailbox configuration. ARCHIEVE_FOLDER is passed to
 * EWSClient.MoveEmailToFolder when an email is archived.
 */
namespace Dorneno.Kcs.Email.EWS
{
    internal class MailboxSetting
    {
        internal const string NICE_NAME = "MAILBOXNICENAME";
        internal const string EMAIL_ADDRESS = "MAILBOXLOGINNAME";
        internal const string ARCHIEVE_FOLDER = "MAILBOXARCHIVE";
        internal const string AUTOEMAIL_FOLDER = "MAILBOXAUTOEMAIL";
        internal const string INBOX_FOLDER = "MAILBOXINBOX";
    }
}
