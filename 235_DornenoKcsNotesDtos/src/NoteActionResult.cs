namespace Dorneno.Kcs.Notes.Dtos
{
    /// <summary>
    /// Defines the result of a note action.
    /// </summary>
    public enum NoteActionResult
    {
        /// <summary>
        /// Success is 0, the default value of an unassigned result.
        /// </summary>
        Success,
        FailedToCreateNote,
        FailedToCreateTask,
        FailedToSendMail,
        Error
    }
}
