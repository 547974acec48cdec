/*
 * Asks for free slots for one service at one location for a given Amount, in the range from From
 * to To.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    [System.Serializable]
    public class FetchSmartCJMAvailabilityRequest : Message
    {
        public FetchSmartCJMAvailabilityRequest()
        {
        }

        public string ServiceId { get; set; }
        public string LocationId { get; set; }
        public int Amount { get; set; }
        /// <summary>
        /// Nothing here checks the two bounds against each other.
        /// </summary>
        public System.DateTime From { get; set; }
        public System.DateTime To { get; set; }
    }
}
