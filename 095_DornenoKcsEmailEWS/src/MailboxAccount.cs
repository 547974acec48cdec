/*
 * Plain field holder for one mailbox: display name, address, and its inbox, archive and sent-items
 * folder names.
 */
namespace Dorneno.Kcs.Email.EWS
{
    internal class MailboxAccount
    {
        public string Name;
        public string EmailAddress;
        public string InboxFolder;
        public string ArchiveFolder;
        public string SentItemsFolder;
    }
}
