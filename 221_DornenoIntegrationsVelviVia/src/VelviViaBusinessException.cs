namespace Dorneno.Integrations.VelviVia
{
    /// <summary>
    /// Error codes of the Connect (VelviVia) entity service client.
    /// </summary>
    public enum VelviViaErrorCodes
    {
        /// <summary>
        /// The entity service could not be initialised.
        /// </summary>
        ERROR00002
    }

    /// <summary>
    /// A failure of the Connect (VelviVia) entity service client, named by its error code.
    /// </summary>
    [System.Serializable]
    public class VelviViaBusinessException : System.Exception
    {
        public VelviViaBusinessException(VelviViaErrorCodes errorCode)
            : base(errorCode == VelviViaErrorCodes.ERROR00002 ? "Failed to initialize the VelviVia entity service." : errorCode.ToString())
        {
            ErrorCode = errorCode;
        }

        public VelviViaErrorCodes ErrorCode { get; }
    }
}
