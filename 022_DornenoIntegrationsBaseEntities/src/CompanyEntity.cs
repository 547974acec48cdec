/*
 * Represents a company with its registration numbers, names, dates, contact details and two
 * addresses, and converts it to and from CompanyDto. The single-item converters call
 * MapperConfiguration.InitializeMappings before Mapper.Map, and AutoMapper fills AdrCor and AdrVbl
 * through the registered AddressDto map, so a company and its addresses convert in one call. The
 * list converters loop over the single-item converters and keep input order. CaseEntity holds a
 * list of these, so a case mapping reaches this type too.
 */
using Dorneno.Integrations.Base.Dtos;
using System;
using System.Collections.Generic;
using AutoMapper;

namespace Dorneno.Integrations.Base.Entities
{
    public class CompanyEntity : BaseEntity
    {
        #region Getters and Setters
        /// <summary>
        /// SofiNumber and the trade registration values are int, so an unset one reads 0, a number
        /// with leading zeros such as 0123 is held as 123, and nothing above int.MaxValue
        /// (2147483647) fits.
        /// </summary>
        private int sofiNumber;
        private int sofiNumberAddon;
        private string tax;
        private string tradeName;
        private int tradeRegistrationNumber;
        private int tradeRegistrationNumberIndex;
        private string statutoryName;
        private string companyName;
        private string name;
        /// <summary>
        /// These dates are non-nullable, so a company that was never dissolved or annulled still
        /// has DateTime.MinValue in those fields rather than null.
        /// </summary>
        private DateTime dateEstablishment;
        private DateTime dateEndEstablishment;
        private DateTime dateDissolutionCompany;
        private DateTime dateAnnulment;
        private string emailAddress;
        private string phoneNumber;
        private string faxNumber;
        private string keySender;

        /// <summary>
        /// Two separate address slots, each a full AddressEntity converted through the AddressDto
        /// map; each is null unless assigned or filled by the mapper.
        /// </summary>
        public AddressEntity AdrCor { get; set; }
        public AddressEntity AdrVbl { get; set; }

        public int SofiNumber
        {
            get { return sofiNumber; }
            set { sofiNumber = value; }
        }

        public int SofiNumberAddon
        {
            get { return sofiNumberAddon; }
            set { sofiNumberAddon = value; }
        }

        public string Tax
        {
            get { return tax; }
            set { tax = value; }
        }

        public string TradeName
        {
            get { return tradeName; }
            set { tradeName = value; }
        }
        public int TradeRegistrationNumber
        {
            get { return tradeRegistrationNumber; }
            set { tradeRegistrationNumber = value; }
        }

        public int TradeRegistrationNumberIndex
        {
            get { return tradeRegistrationNumberIndex; }
            set { tradeRegistrationNumberIndex = value; }
        }

        public string StatutoryName
        {
            get { return statutoryName; }
            set { statutoryName = value; }
        }
        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }
        /// <summary>
        /// Name sits beside TradeName, StatutoryName and CompanyName with no code linking them;
        /// each is copied on its own by member name, and setting one does not change the others.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public DateTime DateEstablishment
        {
            get { return dateEstablishment; }
            set { dateEstablishment = value; }
        }

        public DateTime DateEndEstablishment
        {
            get { return dateEndEstablishment; }
            set { dateEndEstablishment = value; }
        }

        public DateTime DateDissolutionCompany
        {
            get { return dateDissolutionCompany; }
            set { dateDissolutionCompany = value; }
        }

        public DateTime DateAnnulment
        {
            get { return dateAnnulment; }
            set { dateAnnulment = value; }
        }

        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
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

        /// <summary>
        /// KeySender is stored as given; PersonEntity has a member of the same name, copied the
        /// same way.
        /// </summary>
        public string KeySender
        {
            get { return keySender; }
            set { keySender = value; }
        }

        #endregion

        /// <summary>
        /// Ensures the maps exist, then copies matching members, nested addresses included.
        /// </summary>
        public static CompanyEntity FromDto(CompanyDto companyDto)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<CompanyDto, CompanyEntity>(companyDto);
        }

        public static CompanyDto ToDto(CompanyEntity company)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<CompanyEntity, CompanyDto>(company);
        }
        /// <summary>
        /// Builds a new list, one entity per DTO in the same order; empty input gives an empty list
        /// and a null list throws in the foreach.
        /// </summary>
        public static List<CompanyEntity> FromDto(List<CompanyDto> companyDtoList)
        {
            var listCompanyEntity = new List<CompanyEntity>();
            foreach (var companyDto in companyDtoList)
            {
                listCompanyEntity.Add(FromDto(companyDto));
            }
            return listCompanyEntity;
        }

        /// <summary>
        /// Reverse of the list FromDto, converting each company through ToDto.
        /// </summary>
        public static List<CompanyDto> ToDto(List<CompanyEntity> companyList)
        {
            var listCompanyDto = new List<CompanyDto>();
            foreach (var company in companyList)
            {
                listCompanyDto.Add(ToDto(company));
            }
            return listCompanyDto;
        }
    }
}
