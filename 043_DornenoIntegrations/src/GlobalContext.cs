namespace Dorneno.Integrations.Logger
{
    /// <summary>
    /// Provides global values for <see cref="LogEvent"/>s.
    /// </summary>
    public sealed class GlobalContext
    {
        /// <summary>
        /// Gets or sets the value representing the source for <see cref="LogEvent"/>s.
        /// </summary>
        public static string Source { get; set; }

        /// <summary>
        /// Gets or sets the instance identifier for <see cref="LogEvent"/>s.
        /// </summary>
        public static string InstanceId { get; set; }
    }
}
