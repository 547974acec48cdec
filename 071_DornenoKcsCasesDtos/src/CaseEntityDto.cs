using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Cases.Dtos
{
    /// <summary>
    /// Represents an entity of type "Case" or "Zaak" as stored in Dorneno Enterprise DataSet. This class contains all properties which can be
    /// retrieved from a case. 
    /// 
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class CaseEntityDto : BaseDto
    {
        
        /// <summary>
        /// The additional information of the case.
        /// </summary>
        public string AdditionalInfo;

        /// <summary>
        /// The address of the case, translated from object type "Adres" (address) using the associated object (see <see cref="Case_GetObject"/>).
        /// </summary>
        public AddressDto Address;

        /// <summary>
        /// The case archiving eligible
        /// </summary>
        public bool ArchiveEligible;

        /// <summary>
        /// The identifier for the type of case.
        /// </summary>
        public string CaseTypeId;

        /// <summary>
        /// The case name of the case.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CaseTypeName;

        /// <summary>
        /// The stakeholders related to this case. Each stakeholder has a different role, which can be looked up via <see cref="CaseStakeholder.Role"/>.
        /// </summary>
        public List<CaseStakeholderDto> CaseStakeholders = new List<CaseStakeholderDto>();

        /// <summary>
        /// The deadline date of the case.
        /// </summary>
        public DateTime DeadlineDate;

        /// <summary>
        /// The extension reason of the deadline.
        /// </summary>
        public string DeadlineExtensionReason;

        /// <summary>
        /// The (required) description of the case.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Description;

        /// <summary>
        /// The list of document this case has. Use <see cref="CaseDocumentDto.DocumentId"/> with method <see cref="Document.Document.GetDocument"/> to retrieve the full document.
        /// </summary>
        public List<CaseDocumentDto> Documents = new List<CaseDocumentDto>();

        /// <summary>
        /// The actual end date of the case (when did it end).
        /// </summary>
        public DateTime EndDate;

        /// <summary>
        /// The planned end date of the case (when is it expected to end).
        /// </summary>
        public DateTime EndDatePlanned;

        /// <summary>
        /// The user's email
        /// </summary>
        public string EmailAddress;

        /// <summary>
        /// The name of the handler originally associated with this case.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string HandlerName;

        /// <summary>
        /// The roel of the handler originally associated with the case.
        /// </summary>
        public string HandlerRole;

        /// <summary>
        /// The department name the handler of this case is currently associated with.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string HandlingDepartmentName;

        /// <summary>
        /// The identification of the case <see cref="Case_GetEntity"/>.
        /// </summary>
        public string Identification;

        /// <summary>
        /// The latitude of the case.
        /// </summary>
        public int LocationLatitude;

        /// <summary>
        /// The longitude of the case.
        /// </summary>
        public int LocationLongitude;

        /// <summary>
        /// The list of object related to the case <see cref="Case_GetObject"/>.
        /// </summary>
        public List<CaseObjectDto> Objects = new List<CaseObjectDto>();

        /// <summary>
        /// Identifier of the last referenced object in the case.
        /// </summary>
        public string ObjectSourceId;

        /// <summary>
        /// The user's phone number
        /// </summary>
        public string PhoneNumber;

        /// <summary>
        /// The entity/institution (e.g. product group) associated with this case type. 
        /// </summary>
        public string ProductId;

        /// <summary>
        /// The shredding/destruction date of the case.
        /// </summary>
        public DateTime DestructionDate;

        /// <summary>
        /// The name of the single primary subject which is related to the case (see also <see cref="CaseStakeholders"/>), i.e. the typical submitter of a case.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string PrimarySubjectName;

        /// <summary>
        /// The registration date of the case.
        /// </summary>
        public DateTime RegisterDate;

        /// <summary>
        /// The (optional) description of the result of the case.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ResultDescription;

        /// <summary>
        /// The explanation of the result/outcome of the case.
        /// </summary>
        public string ResultExplanation;

        /// <summary>
        /// Needed for appreg
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Case;

        /// <summary>
        /// The actual start date of the case (the start/submission of the case).
        /// </summary>
        public DateTime StartDate;

        /// <summary>
        /// The statuses of the case, which for example contains the current status of the case (see also <see cref="CaseType.Statuses"/>).
        /// </summary>
        public List<StatusDto> Statuses = new List<StatusDto>();

        /// <summary>
        /// The case stakeholder.
        /// </summary>
        public StakeholderDto Petitioner = new StakeholderDto();

        /// <summary>
        /// Customfields which are stored with the Additional Info str
        /// </summary>
        public List<AdditionalInfoFieldusDto> AdditionalInfoFields = new List<AdditionalInfoFieldusDto> { };
    }
}
