namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Entity POCO for Dorneno Connect Person
    /// </summary>
    public class PersonEntity : CustomerEntity
    {
        #region Constructor
        /// <summary>
        /// Initializes static members of the <see cref="PersonEntity"/> class
        /// </summary>
        static PersonEntity()
        {
            // Makes sure the PersonDto maps exist before any PersonEntity is mapped.
            MapperConfiguration.InitializeMappings();
        }
        #endregion
        #region Getters & setters

        /// <summary>
        /// Gets or sets AdrVbl attribute
        /// </summary>
        public AddressEntity AdrVbl
        {
            // The postcode of each address is normalised by AddressEntity's setter during mapping.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets AdrIns attribute
        /// </summary>
        public AddressEntity AdrIns
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets AdrCor attribute
        /// </summary>
        public AddressEntity AdrCor
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets AdministrativeNumber attribute
        /// </summary>
        public string AdministrativeNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets BsnNumber attribute
        /// </summary>
        public string BsnNumber
        {
            // This is held as a string, so leading zeros are kept.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets FirstNames attribute
        /// </summary>
        public string FirstNames
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets FirstLetters attribute
        /// </summary>
        public string FirstLetters
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Prefix attribute
        /// </summary>
        public string Prefix
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Surname attribute
        /// </summary>
        public string Surname
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets FullName attribute
        /// </summary>
        public string FullName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets FamilyName attribute
        /// </summary>
        public string FamilyName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets BirthDay attribute
        /// </summary>
        public DateTime? BirthDay
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets BirthPlace attribute
        /// </summary>
        public string BirthPlace
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Sex attribute
        /// </summary>
        public string Sex
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ContactPerson attribute
        /// </summary>
        public string ContactPerson
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DateOfDeath attribute
        /// </summary>
        public DateTime? DateOfDeath
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets IndicateSecret attribute
        /// </summary>
        public int? IndicateSecret
        {
            // This is nullable, so a missing value stays null instead of becoming 0.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets NobleTitlePredicate attribute
        /// </summary>
        public string NobleTitlePredicate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets IndicationNameUse attribute
        /// </summary>
        public string IndicationNameUse
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Salutation attribute
        /// </summary>
        public string Salutation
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
        /// Gets or sets Source attribute
        /// </summary>
        public AddressSourceType Source { get; set; }

        /// <summary>
        /// Gets or sets Role attribute
        /// </summary>
        public RoleEntity Role { get; set; }

        /// <summary>
        /// Gets or sets IsAuthentic attribute
        /// </summary>
        public bool IsAuthentic { get; set; }
        #endregion
        #region Methods

        /// <summary>
        /// Converts Connect Person Dto to Entity
        /// </summary>
        /// <param name="personDto">Connect Person Dto</param>
        /// <returns>Converted Person Entity</returns>
        public static PersonEntity FromDto(PersonDto personDto)
        {
            // Contact data inherited from CustomerEntity and the nested addresses and role are
            // mapped as well.
            return Mapper.Map<PersonDto, PersonEntity>(personDto);
        }

        /// <summary>
        /// Converts Person Entity to Connect Dto
        /// </summary>
        /// <param name="person">Person Entity</param>
        /// <returns>Converted Connect Person Dto</returns>
        public static PersonDto ToDto(PersonEntity person)
        {
            // Relies on the PersonEntity to PersonDto map being registered.
            return Mapper.Map<PersonEntity, PersonDto>(person);
        }

        /// <summary>
        /// Converts List of Connect Person Dto to Entity
        /// </summary>
        /// <param name="personDtoList">List of Connect Person Dto</param>
        /// <returns>List of Converted Person entity</returns>
        public static List<PersonEntity> FromDto(List<PersonDto> personDtoList)
        {
            // A null list throws when the loop starts. An empty list gives an empty result.
            List<PersonEntity> entities = new List<PersonEntity>();

            foreach (var dto in personDtoList)
            {
                entities.Add(FromDto(dto));
            }

            return entities;
        }

        /// <summary>
        /// Converts List of Person entity to List of Connect Dtos
        /// </summary>
        /// <param name="personList">List of Person Entity</param>
        /// <returns>List of converted Connect Person Dto</returns>
        public static List<PersonDto> ToDto(List<PersonEntity> personList)
        {
            // A null list throws when the loop starts. An empty list gives an empty result.
            List<PersonDto> dtos = new List<PersonDto>();

            foreach (var c in personList)
            {
                dtos.Add(ToDto(c));
            }

            return dtos;
        }
        #endregion
    }
}
