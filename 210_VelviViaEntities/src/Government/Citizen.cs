/*
 * Extends Person with a visit address, full first names, service number and family name for
 * data-contract transport. Person lists Citizen as a known type, so a Citizen can be sent where a
 * Person is declared. Person's members are serialized first, and Subscribed comes after the other
 * Citizen members because of its Order 1.
 */
using System.Runtime.Serialization;

namespace VelviVia.Entities.Government
{
    [DataContract]
    public class Citizen : Person
    {
        [DataMember(Order = 0)]
        public string VisitMunicipalityCode { get; set; }

        [DataMember(Order = 0)]
        public string FullFirstNames { get; set; }

        [DataMember(Order = 0)]
        public bool IsSecretAddress { get; set; }

        [DataMember(Order = 0)]
        public string SourceApplicationName { get; set; }

        [DataMember(Order = 0)]
        public string VisitCity { get; set; }

        [DataMember(Order = 0)]
        public string VisitCountry { get; set; }

        /// <summary>
        /// These visit address parts sit beside Person's own StreetName, HouseNumber and other
        /// address members, and nothing here keeps the two sets in step.
        /// </summary>
        [DataMember(Order = 0)]
        public string VisitStreetName { get; set; }

        [DataMember(Order = 0)]
        public string VisitHouseNumber { get; set; }

        [DataMember(Order = 0)]
        public string VisitHouseLetter { get; set; }

        [DataMember(Order = 0)]
        public string VisitHouseNumberAddition { get; set; }

        [DataMember(Order = 0)]
        public string CitizenServiceNumber { get; set; }

        [DataMember(Order = 0)]
        public string FamilyName { get; set; }

        [DataMember(Order = 0)]
        public string AristocraticTitle { get; set; }

        [DataMember(Order = 0)]
        public string VisitState { get; set; }

        [DataMember(Order = 0)]
        public string VisitZipcode { get; set; }

        [DataMember(Order = 1)]
        public bool Subscribed { get; set; }
    }
}
