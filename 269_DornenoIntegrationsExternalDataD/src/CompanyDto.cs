using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class CompanyDto : BaseDto
    {
        [DataMember]
        public DateTime? DateAnnulment { get; set; }

        [DataMember]
        public DateTime? DateDissolutionCompany { get; set; }

        [DataMember]
        public DateTime? DateEndEstablishment { get; set; }

        [DataMember]
        public int SofiNumber { get; set; }

        [DataMember]
        public string Tax { get; set; }

        [DataMember]
        public int SofiNumberAddon { get; set; }

        [DataMember]
        public AddressDto AdrCor { get; set; }

        [DataMember]
        public AddressDto AdrVbl { get; set; }

        [DataMember]
        public string CompanyName { get; set; }

        [DataMember]
        public DateTime? DateEstablishment { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public string FaxNumber { get; set; }

        [DataMember]
        public bool IsLegalPerson { get; set; }

        [DataMember]
        public string ItemKey { get; set; }

        [DataMember]
        public string KeySender { get; set; }

        [DataMember]
        public string ManipulationType { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        [DataMember]
        public string StatutoryName { get; set; }

        [DataMember]
        public string TradeName { get; set; }

        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public string VestigingsNummer { get; set; }

        [DataMember]
        public string Website { get; set; }

        [DataMember]
        public ExtraElementDto[] ExtraElements { get; set; }

        [DataMember]
        public int TradeRegistrationNumber { get; set; }

        [DataMember]
        public int TradeRegistrationNumberIndex { get; set; }
    }
}
