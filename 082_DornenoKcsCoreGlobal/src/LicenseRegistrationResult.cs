/*
 * Registration outcomes; Failed is 0, so an unset result reads as failure.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum LicenseRegistrationResult
    {
        Failed,
        Success,
        LicensedCorrupted,
        MacAddressNotMatched,
        LicenseExpired,
        RegisteredContract,
        NotExpired
    }
}
