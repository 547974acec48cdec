namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// The shut downed status
    /// </summary>
    public enum ShutDownStatus
    {
        /// <summary>
        /// no shut down signals
        /// </summary>
        None,

        /// <summary>
        /// at least one shut down signal created.
        /// </summary>
        Active,

        /// <summary>
        /// ready for shut down 
        /// </summary>
        Closed
    }

    /// <summary>
    /// The shutdown type
    /// </summary>
    public enum ShutDownType
    {
        /// <summary>
        /// none
        /// </summary>
        None,

        /// <summary>
        /// soft shutdown operation for client lockdown
        /// </summary>
        Soft,

        /// <summary>
        /// force shut down immediately
        /// </summary>
        Force,

        /// <summary>
        /// cancel the shutdown
        /// </summary>
        Cancel
    }
}
