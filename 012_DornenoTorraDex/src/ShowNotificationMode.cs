namespace Dorneno.TorraDex
{
    /// <summary>
    /// The numeric values are fixed, so keep them when adding members.
    /// </summary>
    public enum ShowNotificationMode : int
    {
        RecentOrUnread = 0,
        All = 1,
        WaitCursor = 2,
        /// <summary>The full list (the notifications page): another name of All.</summary>
        List = All,
        // the MideTec site's (011) notification pages: the unread ones, and those of others (no file numbers it)
        Unread = RecentOrUnread,
        Foreign = 3
    }
}
