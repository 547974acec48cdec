using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
    [Serializable]
    [DataContract]
    public class DocumentDto : BaseDto
    {
        [DataMember]
        public List<PersonDto> PersonList { get; set; }

        [DataMember]
        public List<CompanyDto> CompanyList { get; set; }

        [DataMember]
        public List<FileDto> FileList { get; set; }

        [DataMember]
        public DocumentTypeDto DocumentType { get; set; }

        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public string Number { get; set; }

        [DataMember]
        public string Barcode { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime? CreatedDate { get; set; }

        [DataMember]
        public DateTime? SentDate { get; set; }

        [DataMember]
        public DateTime? DateReceived { get; set; }

        [DataMember]
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public string ExternalReference { get; set; }

        [DataMember]
        public string ForPublication { get; set; }

        [DataMember]
        public bool IsArchived { get; set; }

        [DataMember]
        public bool IsProcessed { get; set; }

        [DataMember]
        public string Language { get; set; }

        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public string ContactPhoneNumber { get; set; }

        [DataMember]
        public string ContactEmailAddress { get; set; }

        [DataMember]
        public bool IsEmpty { get; set; }

        [DataMember]
        public CaseDto LinkedCase { get; set; }

        [DataMember]
        public string Author { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public List<EmployeeDto> EmployeeList { get; set; }
    }
}
