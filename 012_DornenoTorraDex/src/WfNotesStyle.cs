namespace Dorneno.TorraDex
{
    /// <summary>
    /// Numbering starts at 1, so 0 holds none of these styles.
    /// </summary>
    public enum WfNotesStyle : int
    {
        Memo = 1,
        PendingItem = 2,
        AddNote = 3,
        // The decision-making details page's (011) activity pane; no file numbers it.
        StatusDropDown = 4,
        // The add-note page's (234) list of notes; no file numbers it.
        List = 5,
    }
}
