/*
 * Adds tax, RSIN and organisation numbers, a statutory name and an end date to Company for
 * serialization; Subscribed has Order 1, so it is written after the other members, and an EndDate
 * that was never set is DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities.Government
{
    [DataContract]
    public class CompanyNHR : Company
    {
        [DataMember(Order = 0)]
        public string StatutoryName { get; set; }

        [DataMember(Order = 0)]
        public string TaxNumber { get; set; }

        [DataMember(Order = 0)]
        public string RSIN { get; set; }

        [DataMember(Order = 0)]
        public string OrganisationNumber { get; set; }

        [DataMember(Order = 0)]
        public DateTime EndDate { get; set; }

        [DataMember(Order = 1)]
        public bool Subscribed { get; set; }
    }
}
