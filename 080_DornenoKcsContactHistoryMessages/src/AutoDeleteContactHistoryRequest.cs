/*
 * Serializable Message subclass carrying one boolean, CalledFromStartup, which stays false until
 * the sender sets it.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class AutoDeleteContactHistoryRequest : Message
    {
        public AutoDeleteContactHistoryRequest() { }

        public bool CalledFromStartup { get; set; }
    }
}
