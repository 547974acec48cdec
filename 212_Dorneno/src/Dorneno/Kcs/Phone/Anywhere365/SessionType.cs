namespace Dorneno.Kcs.Phone.Anywhere365
{
    /// <summary>
    /// Session type.
    /// </summary>
    public enum SessionType
    {
        /// <summary>
        /// Inbound.
        /// </summary>
        Inbound,

        /// <summary>
        /// Outbound.
        /// </summary>
        Outbound
    }
}
