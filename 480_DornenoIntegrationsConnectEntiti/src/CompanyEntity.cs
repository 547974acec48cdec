namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Entity POCO for Dorneno Connect Company
    /// </summary>
    public class CompanyEntity : CustomerEntity
    {
        #region Constructor
        /// <summary>
        /// Initializes static members of the <see cref="CompanyEntity"/> class
        /// </summary>
        static CompanyEntity()
        {
            // Makes sure the CompanyDto maps exist before any CompanyEntity is mapped.
            MapperConfiguration.InitializeMappings();
        }
        #endregion
        #region Getters and setters

        /// <summary>
        /// Gets or sets SofiNumber attribute
        /// </summary>
        public int? SofiNumber
        {
            // This is nullable, so a missing number stays null instead of becoming 0.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets SofiNumberAddon attribute
        /// </summary>
        public int? SofiNumberAddon
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Tax attribute
        /// </summary>
        public string Tax
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets TradeName attribute
        /// </summary>
        public string TradeName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets TradeRegistrationNumber attribute
        /// </summary>
        public int? TradeRegistrationNumber
        {
            // This is nullable, so a missing number stays null instead of becoming 0.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets TradeRegistrationNumberIndex attribute
        /// </summary>
        public int? TradeRegistrationNumberIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets StatutoryName attribute
        /// </summary>
        public string StatutoryName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets CompanyName attribute
        /// </summary>
        public string CompanyName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Name attribute
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DateEstablishment attribute
        /// </summary>
        public DateTime? DateEstablishment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DateEndEstablishment attribute
        /// </summary>
        public DateTime? DateEndEstablishment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DateDissolutionCompany attribute
        /// </summary>
        public DateTime? DateDissolutionCompany
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DateAnnulment attribute
        /// </summary>
        public DateTime? DateAnnulment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets FaxNumber attribute
        /// </summary>
        public string FaxNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets KeySender attribute
        /// </summary>
        public string KeySender
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets KeyDMS attribute
        /// </summary>
        public string KeyDMS
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ChamberOfCommerceSubNumber attribute
        /// </summary>
        public string ChamberOfCommerceSubNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets CompanyType attribute
        /// </summary>
        public CompanyType CompanyType { get; set; }

        /// <summary>
        /// Gets or sets Source attribute
        /// </summary>
        public AddressSourceType Source { get; set; }

        /// <summary>
        /// Gets or sets IsAuthentic attribute
        /// </summary>
        public bool IsAuthentic { get; set; }

        /// <summary>
        /// Gets or sets AdrCor attribute
        /// </summary>
        public AddressEntity AdrCor { get; set; }

        /// <summary>
        /// Gets or sets AdrVbl attribute
        /// </summary>
        public AddressEntity AdrVbl { get; set; }

        /// <summary>
        /// Gets or sets CommunicationMethod attribute
        /// </summary>
        public string CommunicationMethod { get; set; }

        /// <summary>
        /// Gets or sets Role attribute
        /// </summary>
        public RoleEntity Role { get; set; }
        #endregion
        #region Methods

        /// <summary>
        /// Converts Connect Company Dto to Entity
        /// </summary>
        /// <param name="companyDto">Connect Company Dto</param>
        /// <returns>Converted Company Entity</returns>
        public static CompanyEntity FromDto(CompanyDto companyDto)
        {
            // Contact data inherited from CustomerEntity is mapped as well, because AutoMapper
            // includes members of the base type.
            return Mapper.Map<CompanyDto, CompanyEntity>(companyDto);
        }

        /// <summary>
        /// Converts Company Entity to Connect Dto
        /// </summary>
        /// <param name="company">Organization Entity</param>
        /// <returns>Converted Connect Organization Dto</returns>
        public static CompanyDto ToDto(CompanyEntity company)
        {
            // Relies on the CompanyEntity to CompanyDto map being registered.
            return Mapper.Map<CompanyEntity, CompanyDto>(company);
        }

        /// <summary>
        /// Converts List of Connect Organization Dto to Entity
        /// </summary>
        /// <param name="companyDtoList">List of Connect Organization Dto</param>
        /// <returns>List of Converted Organization entity</returns>
        public static List<CompanyEntity> FromDto(List<CompanyDto> companyDtoList)
        {
            // A null list throws when the loop starts. An empty list gives an empty result.
            List<CompanyEntity> entities = new List<CompanyEntity>();

            foreach (var dto in companyDtoList)
            {
                // Output order follows input order, one entity per DTO.
                entities.Add(FromDto(dto));
            }

            return entities;
        }

        /// <summary>
        /// Converts List of Organization entity to List of Connect Dtos
        /// </summary>
        /// <param name="companyList">List of Organization Entity</param>
        /// <returns>List of converted Connect Organization Dto</returns>
        public static List<CompanyDto> ToDto(List<CompanyEntity> companyList)
        {
            // A null list throws when the loop starts. An empty list gives an empty result.
            List<CompanyDto> dtos = new List<CompanyDto>();

            foreach(var c in companyList)
            {
                // Output order follows input order, one DTO per entity.
                dtos.Add(ToDto(c));
            }

            return dtos;
        }
        #endregion
    }
}
