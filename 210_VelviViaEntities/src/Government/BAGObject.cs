/*
 * Holds one address object record as an Entity subclass sent through DataContractSerializer. The
 * base class members are written first, then this class's Order 0 members in alphabetical order.
 * Subscribed is written last because it alone has Order 1. House number, letter and addition are
 * separate strings that the class keeps unparsed and unchecked.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities.Government
{
    [DataContract]
    public class BAGObject : Entity
    {
        [DataMember(Order = 0)]
        public string Identification { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string MailAddress { get; set; }

        [DataMember(Order = 0)]
        public string StreetName { get; set; }

        [DataMember(Order = 0)]
        public string Zipcode { get; set; }

        [DataMember(Order = 0)]
        public string HouseNumber { get; set; }

        [DataMember(Order = 0)]
        public string HouseLetter { get; set; }

        [DataMember(Order = 0)]
        public string HouseNumberAddition { get; set; }

        [DataMember(Order = 0)]
        public string City { get; set; }

        /// <summary>
        /// StartDate, EndDate and SourceDocumentDate cannot be null, so one that was never set
        /// stays DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime StartDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime EndDate { get; set; }

        [DataMember(Order = 0)]
        public string ObjectType { get; set; }

        [DataMember(Order = 0)]
        public string Status { get; set; }

        [DataMember(Order = 0)]
        public string SourceDocumentNumber { get; set; }

        [DataMember(Order = 0)]
        public DateTime SourceDocumentDate { get; set; }

        [DataMember(Order = 0)]
        public string AddressIdentification { get; set; }

        [DataMember(Order = 0)]
        public string PublicSpaceIdentification { get; set; }

        /// <summary>
        /// Both location forms are free strings, so no coordinate format is enforced here.
        /// </summary>
        [DataMember(Order = 0)]
        public string LocationRijksdriehoekCoordinates { get; set; }

        [DataMember(Order = 0)]
        public string LocationLatLong { get; set; }

        [DataMember(Order = 1)]
        public bool Subscribed { get; set; }
    }
}
