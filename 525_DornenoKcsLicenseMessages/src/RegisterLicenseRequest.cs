/*
 * Carries license information as a raw string, unlike RegisterLicenseResponse, whose LicenseInfo
 * is a LicenseFileDto; it stays null until set.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.License.Messages
{
    public partial class RegisterLicenseRequest : Message
    {
        public string LicenseInfo { get; set; }

        public RegisterLicenseRequest()
        {
        }

        public RegisterLicenseRequest(string licenseInfo)
        {
            LicenseInfo = licenseInfo;
        }
    }
}
