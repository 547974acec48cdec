/*
 * An availability request whose one flag, CheckForOnline, stays false unless the sender sets it.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Chat.Dtos;

namespace Dorneno.Kcs.Chat.Messages
{
	[global::System.Serializable]
    public class CheckAvailabilityRequest : Message
    {
        public bool CheckForOnline { get; set; }
    }
}
