namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;

    /// <summary>
    /// Status entity
    /// </summary>
    public class StatusEntity : BaseEntity
    {
        #region Constructors

        /// <summary>
        /// Initializes static members of the <see cref="StatusEntity"/> class
        /// </summary>
        static StatusEntity()
        {
            // Makes sure the StatusDto maps exist before any StatusEntity is mapped.
            MapperConfiguration.InitializeMappings();
        }

        #endregion
        #region Getters and setters

        /// <summary>
        /// Gets or sets Code
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Description
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Explanation
        /// </summary>
        public string Explanation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets SequenceNumber
        /// </summary>
        public int SequenceNumber
        {
            // This is non-nullable, so it is 0 when the source gives no value.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether LastStatus
        /// </summary>
        public bool LastStatus
        {
            // This is non-nullable, so it is false when the source gives no value.
            get;
            set;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts Connect Status Dto to Entity
        /// </summary>
        /// <param name="statusDto">Connect Status Dto</param>
        /// <returns>Converted StatusEntity</returns>
        public static StatusEntity FromDto(StatusDto statusDto)
        {
            // A null DTO gives an empty entity instead of null.
            StatusEntity status = new StatusEntity();

            if (statusDto != null)
            {
                status = Mapper.Map<StatusDto, StatusEntity>(statusDto);
            }

            return status;
        }

        /// <summary>
        /// Converts Status Entity to Connect StatusDto
        /// </summary>
        /// <param name="status">Status Entity</param>
        /// <returns>Converted Status Dto</returns>
        public static StatusDto ToDto(StatusEntity status)
        {
            // A null entity gives an empty DTO instead of null.
            StatusDto statusDto = new StatusDto();

            if (status != null)
            {
                statusDto = Mapper.Map<StatusEntity, StatusDto>(status);
            }

            return statusDto;
        }
        #endregion
    }
}
