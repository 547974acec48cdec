/*
 * Pairs an activation result with the resulting license file data. Both properties lack setters,
 * so only the two-argument constructor assigns them; the parameterless constructor leaves both at
 * their default values.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.License.Dtos;

namespace Dorneno.Kcs.License.Messages
{
    public class ActivateLicenseResponse : Message
    {
        public LicenseActivationResult Result { get; }

        public LicenseFileDto LicenseInfo { get; }

        public ActivateLicenseResponse()
        {
        }

        public ActivateLicenseResponse(LicenseActivationResult result, LicenseFileDto licenseInfo)
        {
            Result = result;
            LicenseInfo = licenseInfo;
        }
    }
}
