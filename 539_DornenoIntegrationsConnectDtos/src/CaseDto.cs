using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Connect.Dtos
{
    [Serializable]
    [DataContract]
    public class CaseDto : BaseDto
    {
        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public List<DocumentDto> DocumentList { get; set; }

        [DataMember]
        public CaseTypeDto CaseType { get; set; }

        [DataMember]
        public StatusDto Status { get; set; }

        [DataMember]
        public ResultDto Result { get; set; }

        [DataMember]
        public List<PersonDto> PersonList { get; set; }

        [DataMember]
        public List<CompanyDto> CompanyList { get; set; }

        [DataMember]
        public bool IsSubCase { get; set; }

        [DataMember]
        public bool HasSubCase { get; set; }

        [DataMember]
        public List<string> ExtraFields { get; set; }

        [DataMember]
        public List<CaseDto> SubCases { get; set; }

        [DataMember]
        public List<CaseDto> RelatedCases { get; set; }

        [DataMember]
        public BAGDto BAGObject { get; set; }

        [DataMember]
        public string Sleutelverzendend { get; set; }

        [DataMember]
        public string Number { get; set; }

        [DataMember]
        public string OrganisationCode { get; set; }

        [DataMember]
        public string IntakeId { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool Handled { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? ChangeDate { get; set; }

        [DataMember]
        public DateTime? PlannedEndDate { get; set; }

        [DataMember]
        public DateTime? ActualEndDate { get; set; }

        [DataMember]
        public DateTime? RegistrationDate { get; set; }

        [DataMember]
        public DateTime? CreatedDate { get; set; }

        [DataMember]
        public DateTime? MaximumEndDate { get; set; }

        [DataMember]
        public string Handler { get; set; }

        [DataMember]
        public string ResponsiblePerson { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string MarkSource { get; set; }

        [DataMember]
        public string Channel { get; set; }

        [DataMember]
        public bool MayDelete { get; set; }

        [DataMember]
        public bool MayUpdate { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        [DataMember]
        public string CommunicationMethod { get; set; }

        [DataMember]
        public bool IsEmpty { get; set; }

        [DataMember]
        public CaseDto MainCase { get; set; }

        [DataMember]
        public string DefaultSource { get; set; }

        [DataMember]
        public bool CloseSimilarRoles { get; set; }

        [DataMember]
        public string Explanation { get; set; }

        [DataMember]
        public string PaymentStatus { get; set; }

        [DataMember]
        public string PaymentID { get; set; }

        [DataMember]
        public string RequestName { get; set; }

        [DataMember]
        public List<CaseDecisionDto> CaseDecisionList { get; set; }
    }
}
