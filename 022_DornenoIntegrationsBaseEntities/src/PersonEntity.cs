/*
 * Represents a person with names, identifiers, birth and death data, contact details and three
 * addresses, and converts it to and from PersonDto. The single-item converters call
 * MapperConfiguration.InitializeMappings before Mapper.Map, and AutoMapper fills AdrVbl, AdrIns
 * and AdrCor through the registered AddressDto map in the same call. The list converters loop over
 * the single-item ones and keep input order. CaseEntity holds a list of these, so mapping a case
 * reaches this type too.
 */
using Dorneno.Integrations.Base.Dtos;
using System;
using System.Collections.Generic;
using AutoMapper;

namespace Dorneno.Integrations.Base.Entities
{
    public class PersonEntity : BaseEntity
    {
        #region Getters and Setters
        private string administrativeNumber;
        /// <summary>
        /// The field is named BSN but the property is BsnNumber; AutoMapper works on the public
        /// property, so it is BsnNumber that is matched against PersonDto members.
        /// </summary>
        private string BSN;
        private string firstNames;
        private string firstLetters;
        private string prefix;
        private string surname;
        private string fullName;
        private string familyName;
        /// <summary>
        /// BirthDay and DateOfDeath are non-nullable, so a living person, or one with no known
        /// birth date, reads DateTime.MinValue rather than null.
        /// </summary>
        private DateTime birthDay;
        private string birthPlace;
        private string sex;
        private string emailAddress;
        private DateTime dateOfDeath;
        /// <summary>
        /// An int, so an unset value reads 0.
        /// </summary>
        private int indicateSecret;
        private string nobleTitlePredicate;
        private string indicationNameUse;
        private string salutation;
        private string phoneNumber;
        private string faxNumber;
        private string keySender;

        /// <summary>
        /// Three separate address slots, each null until assigned or filled from the DTO by the
        /// address map.
        /// </summary>
        public AddressEntity AdrVbl { get; set; }
        public AddressEntity AdrIns { get; set; }
        public AddressEntity AdrCor { get; set; }
        
        public string AdministrativeNumber
        {
            get { return administrativeNumber; }
            set { administrativeNumber = value; }
        }

        public string BsnNumber
        {
            get { return BSN; }
            set { BSN = value; }
        }

        public string FirstNames
        {
            get { return firstNames; }
            set { firstNames = value; }
        }

        public string FirstLetters
        {
            get { return firstLetters; }
            set { firstLetters = value; }
        }

        public string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }

        public string Surname
        {
            get { return surname; }
            set { surname = value; }
        }

        /// <summary>
        /// FullName is stored on its own and is not built from FirstNames, Prefix and Surname;
        /// changing those leaves it as it was.
        /// </summary>
        public string FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }

        public string FamilyName
        {
            get { return familyName; }
            set { familyName = value; }
        }

        public DateTime BirthDay
        {
            get { return birthDay; }
            set { birthDay = value; }
        }

        public string BirthPlace
        {
            get { return birthPlace; }
            set { birthPlace = value; }
        }

        public string Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        public DateTime DateOfDeath
        {
            get { return dateOfDeath; }
            set { dateOfDeath = value; }
        }

        public int IndicateSecret
        {
            get { return indicateSecret; }
            set { indicateSecret = value; }
        }

        public string NobleTitlePredicate
        {
            get { return nobleTitlePredicate; }
            set { nobleTitlePredicate = value; }
        }

        public string IndicationNameUse
        {
            get { return indicationNameUse; }
            set { indicationNameUse = value; }
        }

        public string Salutation
        {
            get { return salutation; }
            set { salutation = value; }
        }

        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }

        public string FaxNumber
        {
            get { return faxNumber; }
            set { faxNumber = value; }
        }

        public string KeySender
        {
            get { return keySender; }
            set { keySender = value; }
        }
        #endregion

        /// <summary>
        /// Ensures the maps exist, then copies matching members, nested addresses included.
        /// </summary>
        public static PersonEntity FromDto(PersonDto personDto)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<PersonDto, PersonEntity>(personDto);
        }

        public static PersonDto ToDto(PersonEntity person)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<PersonEntity, PersonDto>(person);
        }

        /// <summary>
        /// Builds a new list, one entity per DTO in the same order; empty input gives an empty list
        /// and a null list throws in the foreach.
        /// </summary>
        public static List<PersonEntity> FromDto(List<PersonDto> personDtoList)
        {
            var listPersonEntity = new List<PersonEntity>();
            foreach (var personDto in personDtoList)
            {
                listPersonEntity.Add(FromDto(personDto));
            }
            return listPersonEntity;
        }

        /// <summary>
        /// Reverse of the list FromDto, converting each person through ToDto.
        /// </summary>
        public static List<PersonDto> ToDto(List<PersonEntity> personList)
        {
            var listPersonDto = new List<PersonDto>();
            foreach (var person in personList)
            {
                listPersonDto.Add(ToDto(person));
            }
            return listPersonDto;
        }

    }
}
