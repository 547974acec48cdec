using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Connect.Dtos
{
    [Serializable]
    [DataContract]
    public class CompanyDto : CustomerDto
    {
        [DataMember]
        public int? SofiNumber { get; set; }

        [DataMember]
        public int? SofiNumberAddon { get; set; }

        [DataMember]
        public string Tax { get; set; }

        [DataMember]
        public string TradeName { get; set; }

        [DataMember]
        public int? TradeRegistrationNumber { get; set; }

        [DataMember]
        public int? TradeRegistrationNumberIndex { get; set; }

        [DataMember]
        public string StatutoryName { get; set; }

        [DataMember]
        public string CompanyName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime? DateEstablishment { get; set; }

        [DataMember]
        public DateTime? DateEndEstablishment { get; set; }

        [DataMember]
        public DateTime? DateDissolutionCompany { get; set; }

        [DataMember]
        public DateTime? DateAnnulment { get; set; }

        [DataMember]
        public string FaxNumber { get; set; }

        [DataMember]
        public string KeySender { get; set; }

        [DataMember]
        public string KeyDMS { get; set; }

        [DataMember]
        public string ChamberOfCommerceSubNumber { get; set; }

        [DataMember]
        public CompanyType CompanyType { get; set; }

        [DataMember]
        public AddressSourceType Source { get; set; }

        [DataMember]
        public bool IsAuthentic { get; set; }

        [DataMember]
        public AddressDto AdrCor { get; set; }

        [DataMember]
        public AddressDto AdrVbl { get; set; }

        [DataMember]
        public string CommunicationMethod { get; set; }

    }
}
