/*
 * Activation outcomes; Failed is 0, so an unset result reads as failure.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum LicenseActivationResult
    {
        Failed,
        Success,
        IncorrectActivationCode,
        AlreadyActivated,
        LicenseExpired
    }
}
