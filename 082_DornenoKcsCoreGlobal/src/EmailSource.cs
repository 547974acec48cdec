namespace Dorneno.Kcs.Core.Global
{
    public enum EmailSource
    {
        /// <summary>
        /// Mailbox folder or origin of an email; Inbox is the default.
        /// </summary>
        Inbox,
        SentBox,
        Archive,
        CallbackNote
    }
}
