/*
 * Lists the kinds of note; Note is fixed at 0 and each later member takes the next number, so
 * Personal is 9.
 */
namespace Dorneno.Kcs.Notes.Dtos
{
    /// <summary>
    /// NoteTypeEnumeration
    /// </summary>
    public enum NoteType
    {
        Note = 0,
        Improvement,
        InformationResponse,
        ContactHistoryPrivacy,
        BulkDeleteNotification,
        InterneMededeling,
        InterneMededelingFaseOverschrijdend,
        ExterneMededeling,
        ExterneMededelingFaseOverschrijdend,
        Personal
    }
}
