namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;

    /// <summary>
    /// Entity POCO for Dorneno Connect CaseType information
    /// </summary>
    public class CaseTypeEntity : BaseEntity
    {
        #region Private fields
        /// <summary>
        /// Code private field
        /// </summary>
        private string code;

        /// <summary>
        /// Description private field
        /// </summary>
        private string description;

        /// <summary>
        /// Anonymous private field
        /// </summary>
        private bool anonymous;

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes static members of the <see cref="CaseTypeEntity"/> class
        /// </summary>
        static CaseTypeEntity()
        {
            // Makes sure the CaseTypeDto maps exist before any CaseTypeEntity is mapped.
            MapperConfiguration.InitializeMappings();
        }
        #endregion

        #region Getters & setters

        /// <summary>
        /// Gets or sets Code attribute
        /// </summary>
        public string Code
        {
            get
            {
                return this.code;
            }

            set
            {
                // The value is stored unchanged. Unlike the postcode setters, no normalisation
                // happens here.
                this.code = value;
            }
        }

        /// <summary>
        /// Gets or sets Description attribute
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }

            set
            {
                // The value is stored unchanged.
                this.description = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Anonymous attribute
        /// </summary>
        public bool Anonymous
        {
            get
            {
                return this.anonymous;
            }

            set
            {
                // This is a plain flag. The default is false when the source gives no value.
                this.anonymous = value;
            }
        }

        /// <summary>
        /// Gets or sets Initiators attribute
        /// </summary>
        public string Initiators
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Subscribers attribute
        /// </summary>
        public string Subscribers
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Confidentiality attribute
        /// </summary>
        public string Confidentiality
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Results attribute
        /// </summary>
        public string[] Results
        {
            // The array is taken over as mapped. It may be null when the DTO has none.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Statusses attribute
        /// </summary>
        public string[] Statusses
        {
            // The array is taken over as mapped. It may be null when the DTO has none.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ZtcVersionId
        /// </summary>
        public string ZtcVersionId
        {
            get;
            set;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts Connect CaseType Dto to Entity
        /// </summary>
        /// <param name="dto">Connect CaseType Dto</param>
        /// <returns>Converted CaseType Entity</returns>
        public static CaseTypeEntity FromDto(CaseTypeDto dto)
        {
            // Relies on the CaseTypeDto to CaseTypeEntity map being registered.
            return Mapper.Map<CaseTypeDto, CaseTypeEntity>(dto);
        }

        /// <summary>
        /// Converts CaseType Entity to Connect Dto
        /// </summary>
        /// <param name="entity">CaseType Entity</param>
        /// <returns>Converted Connect CaseType Dto</returns>
        public static CaseTypeDto ToDto(CaseTypeEntity entity)
        {
            // Relies on the CaseTypeEntity to CaseTypeDto map being registered.
            return Mapper.Map<CaseTypeEntity, CaseTypeDto>(entity);
        }
        #endregion
    }
}
