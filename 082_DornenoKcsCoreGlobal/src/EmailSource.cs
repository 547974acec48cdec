/*
 * Mailbox folders and mail back ends; the many aliases only rename Inbox, SentBox, Archive,
 * CallbackNote and EWS. None is 5, not 0, so an unset value reads as Inbox, and EWS to GOOGLE are
 * 6 to 9.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum EmailSource
    {
        Inbox,
        SentBox,
        Archive,
        CallbackNote,
        Mailbox,
        None,
        EmailInBox = Inbox,
        Sentbox = SentBox,
        EmailSentBox = SentBox,
        OUTBOX = SentBox,
        ArchiveEmail = Archive,
        Archivebox = Archive,
        CallbackNoteEmail = CallbackNote,
        Callbackbox = CallbackNote,
        Callback = CallbackNote,
        Archieved = Archive,
        SendItems = SentBox,
        EWS = 6,
        INTERNAL = 7,
        KMAIL = 8,
        GOOGLE = 9,
        Exchange = EWS,
        ARCHIVE = Archive,
        SEND = SentBox,
        CALLBACK = CallbackNote
    }
}
