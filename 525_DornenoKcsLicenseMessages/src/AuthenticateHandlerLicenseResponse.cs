/*
 * Wraps one HandlerAuthenticationInfoDto in a message. The property has no setter, so only the
 * one-argument constructor assigns it; the parameterless constructor leaves it at its default
 * value.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.License.Dtos;

namespace Dorneno.Kcs.License.Messages
{
    public class AuthenticateHandlerLicenseResponse : Message
    {
        public HandlerAuthenticationInfoDto HandlerAuthenticationInfo { get; }

        public AuthenticateHandlerLicenseResponse()
        {
        }

        public AuthenticateHandlerLicenseResponse(HandlerAuthenticationInfoDto handlerAuthenticationInfo)
        {
            HandlerAuthenticationInfo = handlerAuthenticationInfo;
        }
    }
}
