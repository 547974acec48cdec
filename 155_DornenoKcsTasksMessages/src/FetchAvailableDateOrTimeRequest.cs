using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    /// <summary>
    /// The branch, service and (for times) date whose free dates or times are asked.
    /// </summary>
    [System.Serializable]
    public class FetchAvailableDateOrTimeRequest : Message
    {
        public FetchAvailableDateOrTimeRequest()
        {
        }

        public Dorneno.Kcs.Tasks.Dtos.QmaticAvailabilityType QmaticAvailabilityType { get; set; }
        public string SelectedDate { get; set; }
        public string SelectedLocationPublicId { get; set; }
        public string SelectedServicePublicId { get; set; }
    }
}
