namespace Dorneno.Integrations.StUFZKN.Common.FileRemover
{
    /// <summary>
    /// Plain settings holder with no validation; both values may be null or empty, so the consumer
    /// must check them before use.
    /// </summary>
    public class FileRemoveParameter
    {
        /// <summary>
        /// Gets or sets the log path
        /// </summary>
        /// <value>
        /// The log path.
        /// </value>
        public string LogPath { get; set; }

        /// <summary>
        /// Gets or sets the session identifier.
        /// </summary>
        /// <value>
        /// The session identifier.
        /// </value>
        public string SessionId { get; set; }
    }
}
