/*
 * Wraps an activation code string in a message; the parameterless constructor leaves
 * ActivationCode null so it can be set afterwards.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.License.Messages
{
    public partial class ActivateLicenseRequest : Message
    {
        public string ActivationCode { get; set; }

        public ActivateLicenseRequest()
        {
        }

        public ActivateLicenseRequest(string activationCode)
        {
            ActivationCode = activationCode;
        }
    }
}
