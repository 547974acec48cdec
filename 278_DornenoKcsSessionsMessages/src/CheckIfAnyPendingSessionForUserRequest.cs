/*
 * Message subtype with no members of its own beyond a parameterless constructor.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Sessions.Messages
{
    public class CheckIfAnyPendingSessionForUserRequest : Message
    {
        public CheckIfAnyPendingSessionForUserRequest()
        { }
    }
}
