/*
 * Contact channels and contact-related actions, each with an explicit number from -1 to 36.
 * Because the numbers are explicit, reordering members leaves every value unchanged, and a new
 * member needs a number not yet used.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum ContactTypeOption
    {
        /// <summary>
        /// Private is the only negative value, so default(ContactTypeOption) is None rather than
        /// Private.
        /// </summary>
        Private = -1,
        None = 0,
        Phone = 1,
        Email = 2,
        Letter = 3,
        Counter = 4,
        SocialMedia = 5,
        CallbackAttempt = 6,
        Appointment = 7,
        CallbackNote = 8,
        VelviVia = 9,
        InformationRequest = 10,
        Voicemail = 11,
        Chat = 12,
        Facebook = 13,
        Twitter = 14,
        WhatsApp = 15,
        Assignment = 16,
        ReportImprovement = 17,
        Visit = 18,
        InformationResponse = 19,
        Ticket = 20,
        Fax = 21,
        SocialMediaYoutube = 22,
        SocialMediaMyGov = 23,
        Task = 24,
        TaskDone = 25,
        TaskOpen = 26,
        TaskReOpen = 27,
        TaskAssign = 28,
        TaskClose = 29,
        TaskDelete = 30,
        Medewerker = 31,
        Klantencontactopname = 32,
        Klachtopname = 33,
        EAPBEHANDELING = 34,
        EAPADVIES = 35,
        EAPINFORMATIEREACTIE = 36
    }
}
