/*
 * Specializes BusinessExceptionMessage for licensing without adding any members.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.License.Messages
{
    public class LicenseBusinessExceptionMessage : BusinessExceptionMessage
    {
        public LicenseBusinessExceptionMessage() { }
    }
}
