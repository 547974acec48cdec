namespace VelviVia.EDI.Interface
{
    /// <summary>
    /// Represents the credentials for the Dorneno Connect server
    /// </summary>
    public class ConnectCredentials
    {
        /// <summary>
        /// Gets or sets the system identifier.
        /// </summary>
        /// <value>
        /// The system identifier.
        /// </value>
        public string SystemIdentifier { get; set; }
        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string Password { get; set; }
    }
}
