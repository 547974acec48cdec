/*
 * Pairs a registration result with the registered license file data. Both properties lack setters,
 * so only the two-argument constructor assigns them; the parameterless constructor leaves both at
 * their defaults.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.License.Dtos;

namespace Dorneno.Kcs.License.Messages
{
    public class RegisterLicenseResponse : Message
    {
        public LicenseRegistrationResult Result { get; }

        public LicenseFileDto LicenseInfo { get; }

        public RegisterLicenseResponse()
        {
        }

        public RegisterLicenseResponse(LicenseRegistrationResult result, LicenseFileDto licenseInfo)
        {
            Result = result;
            LicenseInfo = licenseInfo;
        }
    }
}
