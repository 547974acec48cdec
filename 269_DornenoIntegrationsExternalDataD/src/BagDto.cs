using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class BagDto : BaseDto
    {
        [DataMember]
        public AddressDto Address { get; set; }

        [DataMember]
        public string AddressIdentification { get; set; }

        [DataMember]
        public string Bouwjaar { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public string GemeenteCode { get; set; }

        [DataMember]
        public string Identification { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string LocationLatLong { get; set; }

        [DataMember]
        public string LocationRijksdriehoekCoordinates { get; set; }

        [DataMember]
        public string MailAddress { get; set; }

        [DataMember]
        public string ObjectType { get; set; }

        [DataMember]
        public string OppervlakteVerblijfsobject { get; set; }

        [DataMember]
        public string PublicSpaceIdentification { get; set; }

        [DataMember]
        public DateTime? SourceDocumentDate { get; set; }

        [DataMember]
        public string SourceDocumentNumber { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string WoonplaatsCode { get; set; }

        [DataMember]
        public string XmlData { get; set; }

        [DataMember]
        public string GebruiksdoelenVerblijfsobject { get; set; }

        [DataMember]
        public bool InOnderzoek { get; set; }

        [DataMember]
        public bool Geconstateerd { get; set; }
    }
}
