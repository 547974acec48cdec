using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class AddressDto
    {
        [DataMember]
        public string CountryCode { get; set; }

        [DataMember]
        public string CountryName { get; set; }

        [DataMember]
        public string HouseLetter { get; set; }

        [DataMember]
        public string HouseNumber { get; set; }

        [DataMember]
        public string HouseNumberAddon { get; set; }

        [DataMember]
        public string HouseNumberIndication { get; set; }

        [DataMember]
        public string MailAddress { get; set; }

        [DataMember]
        public string Street { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string ForeignAddress { get; set; }

        [DataMember]
        public string ForeignAddress1 { get; set; }

        [DataMember]
        public string ForeignAddress2 { get; set; }

        [DataMember]
        public string ForeignAddress3 { get; set; }

        [DataMember]
        public bool IsEmpty { get; set; }

        [DataMember]
        public string LocationAddressNumber { get; set; }

        [DataMember]
        public string LocationDescription { get; set; }

        [DataMember]
        public string MunicipalityCode { get; set; }

        [DataMember]
        public string PostCode { get; set; }

        [DataMember]
        public TimePeriodDto ValidityPeriod { get; set; }
    }
}
