/*
 * Defines two result-code enumerations used by the user messages. In each, several names are
 * aliases that share one numeric value with an earlier member, so code should compare values
 * rather than names.
 */
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Messages
{
    #region Enumerations

    
    public enum AuthenticationResult
    {
        Unknown = -1,
        Success = 0,
        UnknownLogOnPassword = 1,
        LockedOut = 2,
        /// <summary>
        /// Alias of Success, so both are 0; when a value has two names, ToString may return either
        /// one.
        /// </summary>
        Successful = Success,
        Authenticated = 3,
        UnknownError = 4,
        Forbidden = 5,
        Failed = 6,
        Failure = 7,
        ServiceNotAvailable = 8,
        BypassCheck = 9,
        Ok = 10
    }
    

    public enum ProfileResult
    {
        Unknown = -1,
        Success = 0,
        PasswordNotMatch = 1,
        Error = 2,
        ExistingPassswordNotAllow = 3,
        PasswordPolicyError = 4,
        /// <summary>
        /// Each uppercase name aliases an earlier member; for example, EXCEPTION equals Error,
        /// which is 2.
        /// </summary>
        SUCCESS = Success,
        EXCEPTION = Error,
        INVALID_CURRENT_PASSWORD = PasswordNotMatch,
        EXCEPTION_SAME_PASSWORD = ExistingPassswordNotAllow,
        EXCEPTION_INVALID_PASSWORD = PasswordPolicyError
    }

    #endregion

}
