/*
 * Holds a person's names, contact details and address as an Entity subclass serialized by
 * DataContractSerializer. All members have Order 0, so after the base members they are written
 * alphabetically, not in declared order. The address is split into street, house number, letter
 * and addition strings with no parsing or checks.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    [KnownType(typeof(Government.Citizen))]
    public class Person : Entity
    {
        /// <summary>
        /// Both dates are non-nullable, so a DateOfDeath that was never set holds DateTime.MinValue
        /// rather than being absent.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime DateOfBirth { get; set; }

        [DataMember(Order = 0)]
        public DateTime DateOfDeath { get; set; }

        [DataMember(Order = 0)]
        public string EmailAddress { get; set; }

        [DataMember(Order = 0)]
        public string FaxNumber { get; set; }

        [DataMember(Order = 0)]
        public string FirstName { get; set; }

        [DataMember(Order = 0)]
        public string Identification { get; set; }

        [DataMember(Order = 0)]
        public string Initials { get; set; }

        [DataMember(Order = 0)]
        public string LastName { get; set; }

        [DataMember(Order = 0)]
        public string MobilePhoneNumber { get; set; }

        [DataMember(Order = 0)]
        public string PhoneNumber { get; set; }

        [DataMember(Order = 0)]
        public string Prefix { get; set; }

        [DataMember(Order = 0)]
        public string Salutation { get; set; }

        [DataMember(Order = 0)]
        public string Sex { get; set; }

        [DataMember(Order = 0)]
        public string Title { get; set; }

        [DataMember(Order = 0)]
        public string Website { get; set; }

        [DataMember(Order = 0)]
        public string StreetName { get; set; }

        [DataMember(Order = 0)]
        public string HouseNumber { get; set; }

        [DataMember(Order = 0)]
        public string HouseLetter { get; set; }

        [DataMember(Order = 0)]
        public string HouseNumberAddition { get; set; }

        [DataMember(Order = 0)]
        public string ZipCode { get; set; }

        [DataMember(Order = 0)]
        public string City { get; set; }

        [DataMember(Order = 0)]
        public string State { get; set; }

        [DataMember(Order = 0)]
        public string Country { get; set; }
    }
}
