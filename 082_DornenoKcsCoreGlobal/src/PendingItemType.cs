namespace Dorneno.Kcs.Core.Global
{
    public enum PendingItemType
    {
        /// <summary>
        /// Kinds of pending work items; order sets their values.
        /// </summary>
        Email,
        Note,
        Session,
        Task,
        ArchiveEmail,
        Ticket,
        Document, SESSION = Session, Inbox = Email, PendingArchive = ArchiveEmail
    }
}
