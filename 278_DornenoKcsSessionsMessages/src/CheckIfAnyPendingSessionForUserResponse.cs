/*
 * Message subtype carrying one flag, HasPendingSession, which stays false until a sender sets it.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Sessions.Messages
{
    public class CheckIfAnyPendingSessionForUserResponse : Message
    {
        public bool HasPendingSession { get; set; }

        public CheckIfAnyPendingSessionForUserResponse()
        { 
        }
    }
}
