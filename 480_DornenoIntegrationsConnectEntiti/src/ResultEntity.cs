namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;

    /// <summary>
    /// Result entity
    /// </summary>
    public class ResultEntity : BaseEntity
    {
        #region Constructors

        /// <summary>
        /// Initializes static members of the <see cref="ResultEntity"/> class
        /// </summary>
        static ResultEntity()
        {
            // Makes sure the ResultDto maps exist before any ResultEntity is mapped.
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
        #endregion
        #region Methods

        /// <summary>
        /// Converts Connect Result Dto to Entity
        /// </summary>
        /// <param name="resultDto">Connect Result Dto</param>
        /// <returns>Converted ResultEntity</returns>
        public static ResultEntity FromDto(ResultDto resultDto)
        {
            // A null DTO gives an empty entity instead of null, so callers always get an object
            // back.
            ResultEntity result = new ResultEntity();

            if (resultDto != null)
            {
                result = Mapper.Map<ResultDto, ResultEntity>(resultDto);
            }

            return result;
        }

        /// <summary>
        /// Converts Result Entity to Connect ResultDto
        /// </summary>
        /// <param name="result">ResultEntity</param>
        /// <returns>Converted Result Dto</returns>
        public static ResultDto ToDto(ResultEntity result)
        {
            // A null entity gives an empty DTO instead of null.
            ResultDto resultDto = new ResultDto();

            if (result != null)
            {
                // This repeats the static-constructor call. It does nothing once the flag is set.
                MapperConfiguration.InitializeMappings();
                resultDto = Mapper.Map<ResultEntity, ResultDto>(result);
            }

            return resultDto;
        }
        #endregion
    }
}
