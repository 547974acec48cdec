namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Entity POCO for Dorneno Connect Case information
    /// </summary>
    public class CaseEntity : BaseEntity
    {
        #region Constructor
        /// <summary>
        /// Initializes static members of the <see cref="CaseEntity"/> class
        /// </summary>
        static CaseEntity()
        {
            // Makes sure the CaseDto maps exist before any CaseEntity is mapped.
            MapperConfiguration.InitializeMappings();
        }
        #endregion
        #region Getters & setters

        /// <summary>
        /// Gets or sets UniqueId attribute
        /// </summary>
        public string UniqueId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DocumentList attribute
        /// </summary>
        public List<DocumentEntity> DocumentList
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets CaseType attribute
        /// </summary>
        public CaseTypeEntity CaseType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Status attribute
        /// </summary>
        public StatusEntity Status
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Result attribute
        /// </summary>
        public ResultEntity Result
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets PersonList attribute
        /// </summary>
        public List<PersonEntity> PersonList
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets CompanyList attribute
        /// </summary>
        public List<CompanyEntity> CompanyList
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets IsSubCase attribute
        /// </summary>
        public bool IsSubCase
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets HasSubCase attribute
        /// </summary>
        public bool HasSubCase
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ExtraFields attribute
        /// </summary>
        public List<string> ExtraFields
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets SubCases attribute
        /// </summary>
        public List<CaseEntity> SubCases
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Related Cases
        /// </summary>
        public List<CaseEntity> RelatedCases
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets BAG fields
        /// </summary>
        public BAGEntity BAGObject
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Sleutelverzendend attribute
        /// </summary>
        public string Sleutelverzendend
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Number attribute
        /// </summary>
        public string Number
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets OrganisationCode attribute
        /// </summary>
        public string OrganisationCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets IntakeId attribute
        /// </summary>
        public string IntakeId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Description attribute
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Handled attribute
        /// </summary>
        public bool Handled
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets StartDate attribute
        /// </summary>
        public DateTime? StartDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ChangeDate attribute
        /// </summary>
        public DateTime? ChangeDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets PlannedEndDate attribute
        /// </summary>
        public DateTime? PlannedEndDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ActualEndDate attribute
        /// </summary>
        public DateTime? ActualEndDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets RegistrationDate attribute
        /// </summary>
        public DateTime? RegistrationDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets CreatedDate attribute
        /// </summary>
        public DateTime? CreatedDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets MaximumEndDate attribute
        /// </summary>
        public DateTime? MaximumEndDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Handler attribute
        /// </summary>
        public string Handler
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ResponsiblePerson attribute
        /// </summary>
        public string ResponsiblePerson
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Location attribute
        /// </summary>
        public string Location
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets MarkSource attribute
        /// </summary>
        public string MarkSource
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Channel attribute
        /// </summary>
        public string Channel
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets MayDelete attribute
        /// </summary>
        public bool MayDelete
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets MayUpdate attribute
        /// </summary>
        public bool MayUpdate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets EmailAddress attribute
        /// </summary>
        public string EmailAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets PhoneNumber attribute
        /// </summary>
        public string PhoneNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets CommunicationMethod attribute
        /// </summary>
        public string CommunicationMethod
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsEmpty attribute
        /// </summary>
        public bool IsEmpty
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets MainCase
        /// </summary>
        public CaseEntity MainCase
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DefaultSource
        /// </summary>
        public string DefaultSource
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether similar case roles must be closed
        /// If true and a case with the same roles has already been created by the source, then it will close that case.
        /// </summary>
        public bool CloseSimilarRoles
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Explanation attribute
        /// </summary>
        public string Explanation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets PaymentStatus attribute
        /// </summary>
        public string PaymentStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets PaymentID attribute
        /// </summary>
        public string PaymentID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets RequestName attribute
        /// </summary>
        public string RequestName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets CaseDecisionList attribute
        /// </summary>
        public List<CaseDecisionDto> CaseDecisionList
        {
            // This list holds DTOs, not entities. It relies on AutoMapper handling CaseDecisionDto
            // when it maps between CaseEntity and CaseDto.
            get;
            set;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts Connect Case Dto to Entity
        /// </summary>
        /// <param name="dto">Connect Case Dto</param>
        /// <returns>Converted Case Entity</returns>
        public static CaseEntity FromDto(CaseDto dto)
        {
            // Nested documents, persons, companies, status, result, BAG object and sub-cases are
            // mapped through their own registered maps.
            return Mapper.Map<CaseDto, CaseEntity>(dto);
        }

        /// <summary>
        /// Converts Case Entity to Connect Dto
        /// </summary>
        /// <param name="entity">Case Entity</param>
        /// <returns>Converted Connect Case Dto</returns>
        public static CaseDto ToDto(CaseEntity entity)
        {
            // Nested objects are converted with their own entity-to-DTO maps.
            return Mapper.Map<CaseEntity, CaseDto>(entity);
        }

        /// <summary>
        /// Convert List of Connect Case Dto to Entity
        /// </summary>
        /// <param name="dtos">List of Connect Case Dto</param>
        /// <returns>List of Converted Case entity</returns>
        public static List<CaseEntity> FromDto(List<CaseDto> dtos)
        {
            // A non-null but empty input gives an empty list. A null input throws when the loop
            // starts.
            List<CaseEntity> entities = new List<CaseEntity>();

            // Output order follows input order, one entity per DTO, including any duplicates.
            foreach (CaseDto dto in dtos)
            {
                entities.Add(FromDto(dto));
            }

            return entities;
        }

        /// <summary>
        /// Converts List of Case entity to List of Connect Dtos
        /// </summary>
        /// <param name="entities">List of Case Entity</param>
        /// <returns>List of converted Connect Case Dto</returns>
        public static List<CaseDto> ToDto(List<CaseEntity> entities)
        {
            // A non-null but empty input gives an empty list. A null input throws when the loop
            // starts.
            List<CaseDto> dtos = new List<CaseDto>();

            // Output order follows input order, one DTO per entity.
            foreach (CaseEntity entity in entities)
            {
                dtos.Add(ToDto(entity));
            }

            return dtos;
        }
        #endregion
    }
}
