using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    /// <summary>
    /// The free dates and/or times of a branch and service, with the slot length.
    /// </summary>
    [System.Serializable]
    public class FetchAvailableDateOrTimeResponse : Message
    {
        public FetchAvailableDateOrTimeResponse()
        {
        }

        public System.Collections.Generic.List<string> AvailableDateList { get; set; }
        public System.Collections.Generic.List<string> AvailableTimesList { get; set; }
        public int AppointmentLength { get; set; }
        public System.Collections.Generic.List<Dorneno.Kcs.Employees.Dtos.AvailabilityCollectionDto> AvailabilityCollectionList { get; set; }
        public Dorneno.Kcs.Tasks.Dtos.QmaticAvailabilityType QmaticAvailabilityType { get; set; }
    }
}
