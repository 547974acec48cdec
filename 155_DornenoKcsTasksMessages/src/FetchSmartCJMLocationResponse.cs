/*
 * Returns the locations in LocationList, a plain auto-property that stays null until the handler
 * sets it.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    /// <summary>
    /// The SmartCJM locations.
    /// </summary>
    [System.Serializable]
    public class FetchSmartCJMLocationResponse : Message
    {
        public FetchSmartCJMLocationResponse()
        {
        }

        public System.Collections.Generic.List<Dorneno.Kcs.Tasks.Dtos.SmartCJMLocationDto> LocationList { get; set; }
    }
}
