namespace Dorneno.Kcs.Phone.Anywhere365
{
    /// <summary>
    /// Call back event types.
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// Logged in event.
        /// </summary>
        LoggedIn,

        /// <summary>
        /// Logged off event.
        /// </summary>
        LoggedOff,

        /// <summary>
        /// Hunting event.
        /// </summary>
        Hunting = 3,

        /// <summary>
        /// Connected event.
        /// </summary>
        Connected,

        /// <summary>
        /// Disconnected event.
        /// </summary>
        Disconnected,

        /// <summary>
        /// Call on hold event.
        /// </summary>
        OnHold,

        /// <summary>
        /// Call retrieve event.
        /// </summary>
        Retrieve
    }
}
