namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Possible types of exception handled in system
    /// </summary>
    public enum ExceptionType
    {
        Error = 0,
        CriticalError = 1,
        ConfigurationError = 2,
        ValidationError = 3,
        Warning = 4,
        Notice = 5,
        /// <summary>
        /// HealthCheck is 6, the highest value; the others are numbered 0 to 5 in sequence.
        /// </summary>
        HealthCheck=6

    }
}
