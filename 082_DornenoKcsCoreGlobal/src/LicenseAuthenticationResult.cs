/*
 * License check outcomes; Failed is 0, so unset reads as failure, and OK only aliases Success.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum LicenseAuthenticationResult
    {
        Failed,
        Success,
        Unlicensed,
        LicensedCorrupted,
        MacAddressNotMatched,
        LicenseExpired,
        LicenseExceeded,
        UnlicensedHandler,
        HandlerLicenseExpired,
        OK = Success
    }
}
