namespace Dorneno.Kcs.Core.Dtos
{

    /// <summary>
    /// Enum for SearchValidationResult.
    /// </summary>
    public enum SearchValidationResult
    {
        /// <summary>
        /// Values rise with severity, from Success 0 to Error 2.
        /// </summary>
        Success = 0,
        Warning = 1,
        Error = 2,
        FAIL = Error,
        SUCCES = Success
    }
}
