/*
 * Outcome codes for replies. The second row only adds aliases of earlier values, so Ok and SUCCEED
 * both equal Success (0). default(ActionResult) is Success, not Unknown (-1).
 */
namespace Dorneno.Kcs.Core.Messages
{
    public enum ActionResult { Unknown=-1, Success = 0, Failed = 1, Exists = 2, Denied = 3, Processed = 4, Error = 5, ItemNotFound = 6, Warning = 7, Invalid = 8, SendAuthorizationFailed = 9, SmtpSettingsNotAvailable = 10,
        Successful = Success, SUCCESS = Success, Ok = Success, Failure = Failed, FALIURE = Failed, None = Unknown, InternalError = Failed, AlreadyExists = Exists, FAILURE = Failed, OK = Success, ERROR = Error, Fail = Failed, Okay = Success, Exception = Error, ErrorInComponent = Error, ErrorInResource = Error, FAILED = Failed, SUCCEED = Success }
}
