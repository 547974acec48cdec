namespace Dorneno.Integrations.Connect.Entities
{
    /// <summary>
    /// Entity POCO for Dorneno Connect BAG information
    /// </summary>
    public class BAGEntity : BaseEntity
    {
        #region Fields
        /// <summary>
        /// Postcode private field
        /// </summary>
        private string zipCode;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes static members of the <see cref="BAGEntity"/> class
        /// </summary>
        static BAGEntity()
        {
            // Makes sure the BAGDto maps exist before any BAGEntity is mapped.
            MapperConfiguration.InitializeMappings();
        }
        #endregion

        #region Getters & setters

        /// <summary>
        /// Gets or sets Zipcode attribute
        /// </summary>
        public string Zipcode
        {
            get
            {
                return this.zipCode;
            }

            set
            {
                // Uses the same normalisation as AddressEntity.PostCode. A value that fails the
                // postcode pattern is stored as empty, so the original input is lost.
                this.zipCode = ConvertToValidZipCode(value);
            }
        }

        /// <summary>
        /// Gets or sets UniqueId attribute
        /// </summary>
        public string UniqueId
        {
            get;
            set;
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
        /// Gets or sets Description attribute
        /// </summary>
        public string Description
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
        /// Gets or sets HouseNumber attribute
        /// </summary>
        public string HouseNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets HouseNumberAddition attribute
        /// </summary>
        public string HouseNumberAddition
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Identification attribute
        /// </summary>
        public string Identification
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets LocationLatLong attribute
        /// </summary>
        public string LocationLatLong
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets LocationRijksdriehoekCoordinates attribute
        /// </summary>
        public string LocationRijksdriehoekCoordinates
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
        /// Gets or sets ObjectType attribute
        /// </summary>
        public string ObjectType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Status attribute
        /// </summary>
        public string Status
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets StreetName attribute
        /// </summary>
        public string StreetName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets bouwjaar attribute
        /// </summary>
        public int bouwjaar
        {
            // This is a non-nullable int. When the source gives no value it stays 0, so 0 cannot
            // be told apart from "unknown".
            get;
            set;
        }
        /// <summary>
        /// Gets or sets gebruiksdoelenVerblijfsobject attribute
        /// </summary>
        public string gebruiksdoelenVerblijfsobject
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets oppervlakteVerblijfsobject attribute
        /// </summary>
        public int oppervlakteVerblijfsobject
        {
            // This is a non-nullable int, so a missing value reads as 0.
            get;
            set;
        }

        #endregion
    }
}
