/*
 * Holds one postal or foreign address as plain settable strings and converts it to and from
 * AddressDto through the shared AutoMapper configuration. Each single-item converter first calls
 * MapperConfiguration.InitializeMappings so the maps exist before Mapper.Map runs, and the list
 * converters loop over the single-item ones. PersonEntity and CompanyEntity hold AddressEntity
 * values in their AdrVbl, AdrCor and AdrIns members, so when those owners are mapped, AutoMapper
 * reaches this type through the same registered AddressDto map.
 */
using Dorneno.Integrations.Base.Dtos;
using System.Collections.Generic;
using AutoMapper;

namespace Dorneno.Integrations.Base.Entities
{
    public class AddressEntity : BaseEntity
    {

        #region Getters and Setters
        /// <summary>
        /// Every part of the address is a string with no checks or trimming, so an unset part stays
        /// null and postal codes or house numbers keep whatever text the source supplied.
        /// </summary>
        private string postCode;
        private string city;
        private string street;
        private string houseNumber;
        private string houseLetter;
        private string houseNumberAddon;
        private string houseNumberIndication;
        private string mailAddress;
        private string foreignAddress;
        private string locationAddressNumber;
        private string locationDescription;
        private string municipalityCode;
        private string foreignAddress1;
        private string foreignAddress2;
        private string foreignAddress3;
        private string pOBox;
        private string freePostNumber;
        private string countryCode;
        public string PostCode
        {
            get { return postCode; }
            set { postCode = value; }
        }
        public string City
        {
            get { return city; }
            set { city = value; }
        }
        public string Street
        {
            get { return street; }
            set { street = value; }
        }
        public string HouseNumber
        {
            get { return houseNumber; }
            set { houseNumber = value; }
        }
        public string HouseLetter
        {
            get { return houseLetter; }
            set { houseLetter = value; }
        }
        public string HouseNumberAddon
        {
            get { return houseNumberAddon; }
            set { houseNumberAddon = value; }
        }
        public string HouseNumberIndication
        {
            get { return houseNumberIndication; }
            set { houseNumberIndication = value; }
        }
        public string MailAddress
        {
            get { return mailAddress; }
            set { mailAddress = value; }
        }
        public string ForeignAddress
        {
            get { return foreignAddress; }
            set { foreignAddress = value; }
        }
        public string LocationAddressNumber
        {
            get { return locationAddressNumber; }
            set { locationAddressNumber = value; }
        }
        public string LocationDescription
        {
            get { return locationDescription; }
            set { locationDescription = value; }
        }
        public string MunicipalityCode
        {
            get { return municipalityCode; }
            set { municipalityCode = value; }
        }
        public string ForeignAddress1
        {
            get { return foreignAddress1; }
            set { foreignAddress1 = value; }
        }
        public string ForeignAddress2
        {
            get { return foreignAddress2; }
            set { foreignAddress2 = value; }
        }
        public string ForeignAddress3
        {
            get { return foreignAddress3; }
            set { foreignAddress3 = value; }
        }
        /// <summary>
        /// AutoMapper pairs members by name, so renaming POBox or any other public property here
        /// changes which AddressDto member feeds it; the private field names play no part in
        /// mapping.
        /// </summary>
        public string POBox
        {
            get { return pOBox; }
            set { pOBox = value; }
        }
        public string FreePostNumber
        {
            get { return freePostNumber; }
            set { freePostNumber = value; }
        }
        public string CountryCode
        {
            get { return countryCode; }
            set { countryCode = value; }
        }
        #endregion

        /// <summary>
        /// InitializeMappings runs on every conversion; after the first call it only takes the lock
        /// and sees the flag set, but without it a first conversion in the process would reach
        /// Mapper.Map with no map registered and fail.
        /// </summary>
        public static AddressEntity FromDto(AddressDto addressDto)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<AddressDto, AddressEntity>(addressDto);
        }

        public static AddressDto ToDto(AddressEntity address)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<AddressEntity, AddressDto>(address);
        }
        /// <summary>
        /// Builds a new list in input order with one mapped entity per DTO, so an empty input gives
        /// an empty list; a null list makes the foreach throw a NullReferenceException, unlike the
        /// guarded list converters in ResultEntity.
        /// </summary>
        public static List<AddressEntity> FromDto(List<AddressDto> addressDtoList)
        {
            var listAddressEntity = new List<AddressEntity>();
            foreach (var addressDto in addressDtoList)
            {
                listAddressEntity.Add(FromDto(addressDto));
            }
            return listAddressEntity;
        }

        /// <summary>
        /// Mirrors the list FromDto: each entity goes through ToDto, which re-enters
        /// InitializeMappings per item, so three addresses mean three lock acquisitions.
        /// </summary>
        public static List<AddressDto> ToDto(List<AddressEntity> addressList)
        {
            var listAddressDto = new List<AddressDto>();
            foreach (var address in addressList)
            {
                listAddressDto.Add(ToDto(address));
            }
            return listAddressDto;
        }
    }
}
