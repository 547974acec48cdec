using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    // Disable warning for indirectly hidden Entity constructor:
    #pragma warning disable 1591
    [KnownType(typeof(Entities.Government.CompanyNHR))]
    #pragma warning restore 1591
    public class Company : Entity
    {
        #region Properties REWINTEGRATIE

        /// <summary>
        /// All members share Order 0, so the serializer writes them in alphabetical name order. For
        /// example, AnnulmentDate comes before CompanyName, which comes before MailingCity,
        /// regardless of where they appear in this file.
        /// </summary>
        [DataMember(Order = 0)]
        public string MailingCity { get; set; }

        [DataMember(Order = 0)]
        public string CompanyName { get; set; }

        /// <summary>
        /// An unset date is written as DateTime.MinValue rather than left out.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime AnnulmentDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime EstablishmentDate { get; set; }

        [DataMember(Order = 0)]
        public string EmailAddress { get; set; }

        [DataMember(Order = 0)]
        public string FaxNumber { get; set; }

        [DataMember(Order = 0)]
        public string Identification { get; set; }

        [DataMember(Order = 0)]
        public string MailingStreetName { get; set; }

        /// <summary>
        /// House numbers, letters and additions are kept as separate strings, so values such as a
        /// leading zero or a suffix pass through unchanged.
        /// </summary>
        [DataMember(Order = 0)]
        public string MailingHouseNumber { get; set; }

        [DataMember(Order = 0)]
        public string MailingHouseLetter { get; set; }

        [DataMember(Order = 0)]
        public string MailingHouseNumberAddition { get; set; }

        [DataMember(Order = 0)]
        public string PhoneNumber { get; set; }

        [DataMember(Order = 0)]
        public string MailingState { get; set; }

        [DataMember(Order = 0)]
        public string VisitingCity { get; set; }

        [DataMember(Order = 0)]
        public string VisitMailAddress { get; set; }

        [DataMember(Order = 0)]
        public string VisitState { get; set; }

        [DataMember(Order = 0)]
        public string VisitZipCode { get; set; }

        [DataMember(Order = 0)]
        public string Website { get; set; }

        [DataMember(Order = 0)]
        public string MailingZipCode { get; set; }

        [DataMember(Order = 0)]
        public string ChamberOfCommerceNumber { get; set; }

        [DataMember(Order = 0)]
        public string ChamberOfCommerceSubNumber { get; set; }

        /// <summary>
        /// Visiting address fields mirror the mailing ones. Each is stored and serialized on its
        /// own, and nothing here copies one address into the other.
        /// </summary>
        [DataMember(Order = 0)]
        public string VisitingStreetName { get; set; }

        [DataMember(Order = 0)]
        public string VisitingHouseNumber { get; set; }

        [DataMember(Order = 0)]
        public string VisitingHouseLetter { get; set; }

        [DataMember(Order = 0)]
        public string VisitingHouseNumberAddition { get; set; }

        [DataMember(Order = 0)]
        public string VisitingState { get; set; }

        [DataMember(Order = 0)]
        public string VisitingZipCode { get; set; }

        [DataMember(Order = 0)]
        public string VisitingCountry { get; set; }

        [DataMember(Order = 0)]
        public string MailingCountry { get; set; }
        #endregion Properties REWINTEGRATIE
    }
}
