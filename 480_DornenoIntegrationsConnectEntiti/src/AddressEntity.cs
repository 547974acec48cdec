namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;
    using log4net;

    /// <summary>
    /// Entity for Domain Address information
    /// </summary>
    public class AddressEntity : BaseEntity
    {
        #region Private fields
        /// <summary>
        /// Postcode private field
        /// </summary>
        private string postCode;

        /// <summary>
        /// Contains the ILog object to handle logging
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AddressEntity));

        #endregion
        #region Constructor
        /// <summary>
        /// Initializes static members of the <see cref="AddressEntity"/> class
        /// </summary>
        static AddressEntity()
        {
            // Every entity's static constructor calls this, so the shared AutoMapper maps exist
            // before the first FromDto or ToDto on any entity type.
            MapperConfiguration.InitializeMappings();
        }
        #endregion
        #region Getters & Setters

        /// <summary>
        /// Gets or sets the Postcode to validate
        /// </summary>
        public string PostCode
        {
            get
            {
                return this.postCode;
            }

            set
            {
                // The stored value is always normalised: upper case, no space, or empty when the
                // input is null, blank or not a valid postcode. A rejected value is not kept, and
                // the error is only logged.
                this.postCode = ConvertToValidZipCode(value);
            }
        }

        /// <summary>
        /// Gets the PostCodeWithSpace attribute
        /// </summary>
        public string PostCodeWithSpace
        {
            get
            {
                // Built from the stored form, which never holds a space. For example "1234AB"
                // becomes "1234 AB".
                string returnPostCode = this.postCode;
                // Only values longer than four characters get the space. A digits-only postcode
                // such as "1234" is returned unchanged, and an empty value stays empty.
                if (!string.IsNullOrWhiteSpace(returnPostCode) && (returnPostCode.Length > 4))
                {
                    returnPostCode = returnPostCode.Insert(4, " ");
                }

                Logger.DebugFormat("PostCode with Space = {0}", returnPostCode);
                return returnPostCode;
            }
        }

        /// <summary>
        /// Gets or sets City attribute
        /// </summary>
        public string City
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Street attribute
        /// </summary>
        public string Street
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets HouseNumber attribute
        /// </summary>
        public string HouseNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets HouseLetter attribute
        /// </summary>
        public string HouseLetter
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets HouseNumberAddon attribute
        /// </summary>
        public string HouseNumberAddon
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets HouseNumberIndication attribute
        /// </summary>
        public string HouseNumberIndication
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets MailAddress attribute
        /// </summary>
        public string MailAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ForeignAddress attribute
        /// </summary>
        public string ForeignAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets LocationAddressNumber attribute
        /// </summary>
        public string LocationAddressNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets LocationDescription attribute
        /// </summary>
        public string LocationDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets MunicipalityCode attribute
        /// </summary>
        public string MunicipalityCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ForeignAddress1 attribute
        /// </summary>
        public string ForeignAddress1
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ForeignAddress2 attribute
        /// </summary>
        public string ForeignAddress2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ForeignAddress3 attribute
        /// </summary>
        public string ForeignAddress3
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets POBox attribute
        /// </summary>
        public string POBox
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets FreePostNumber attribute
        /// </summary>
        public string FreePostNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets CountryCode attribute
        /// </summary>
        public string CountryCode
        {
            get;
            set;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts Connect Address Dto to Entity
        /// </summary>
        /// <param name="addressDto">Connect Address Dto</param>
        /// <returns>Converted Address Entity</returns>
        public static AddressEntity FromDto(AddressDto addressDto)
        {
            // Relies on the AddressDto to AddressEntity map, which is registered in
            // MapperConfiguration.
            return Mapper.Map<AddressDto, AddressEntity>(addressDto);
        }

        /// <summary>
        /// Converts Address Entity to Connect Dto
        /// </summary>
        /// <param name="address">Address Entity</param>
        /// <returns>Converted Connect Address Dto</returns>
        public static AddressDto ToDto(AddressEntity address)
        {
            // Relies on the AddressEntity to AddressDto map, which is registered in
            // MapperConfiguration.
            return Mapper.Map<AddressEntity, AddressDto>(address);
        }
        #endregion
    }
}
