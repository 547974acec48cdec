namespace Dorneno.Kcs.Notes.Dtos
{
    /// <summary>
    /// NoteStatus enumeration
    /// </summary>
    public enum NoteStatus
    {
        /// <summary>
        /// Values after -1 continue from 0, so Active is 0 and Closed is 1.
        /// </summary>
        None = -1,
        Active,
        Closed,
        Open = Active,
    }
}
